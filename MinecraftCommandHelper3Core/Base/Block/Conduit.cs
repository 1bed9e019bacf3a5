/*
 * Conduit block data whose only field, Target, decides IsEmpty.
 */
namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class Conduit
	{
		public UuidLeastMost Target { get; set; } = null;

		public bool IsEmpty() => this.Target == null;
	}
}
