/*
 * Moving piston fields: the carried block state, facing, progress and the extending and source
 * flags, each nullable. IsEmpty is true only when all five are null.
 */
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class Piston
	{
		public BlockState BlockState { get; set; } = null;

		public EnumFacing6? Facing { get; set; } = null;

		public float? Progress { get; set; } = null;

		public bool? Extending { get; set; } = null;

		public bool? Source { get; set; } = null;

		public bool IsEmpty() => this.BlockState == null && this.Facing == null && this.Progress == null && this.Extending == null && this.Source == null;
	}
}
