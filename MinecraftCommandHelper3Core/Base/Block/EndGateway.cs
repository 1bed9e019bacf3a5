/*
 * End gateway fields: age, exact-teleport flag and X, Y, Z, each nullable; IsEmpty is true only
 * when all five are null.
 */
namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class EndGateway
	{
		public long? Age { get; set; } = null;

		public bool? ExactTeleport { get; set; } = null;

		public int? X { get; set; } = null;

		public int? Y { get; set; } = null;

		public int? Z { get; set; } = null;

		public bool IsEmpty() => this.Age == null && this.ExactTeleport == null && this.X == null && this.Y == null && this.Z == null;
	}
}
