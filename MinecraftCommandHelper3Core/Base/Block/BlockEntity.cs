/*
 * Block entity data with an item id and X, Y, Z coordinates, all nullable; IsEmpty is true only
 * when all four are null.
 */
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class BlockEntity
	{
		public EnumItems? Id { get; set; } = null;

		public int? X { get; set; } = null;

		public int? Y { get; set; } = null;

		public int? Z { get; set; } = null;

		public bool IsEmpty() => this.Id == null && this.X == null && this.Y == null && this.Z == null;
	}
}
