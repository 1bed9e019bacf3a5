/*
 * Lectern block data; IsEmpty is true only when Book and Page are both null.
 */
namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class Lectern
	{
		public ItemSlot Book { get; set; } = null;

		public int? Page { get; set; } = null;

		public bool IsEmpty() => this.Book == null && this.Page == null;
	}
}
