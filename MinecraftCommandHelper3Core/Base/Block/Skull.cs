/*
 * Skull data wrapping one SkullOwner; it is empty while that owner is null.
 */
namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class Skull
	{
		public SkullOwner SkullOwner { get; set; } = null;

		public bool IsEmpty() => this.SkullOwner == null;
	}
}
