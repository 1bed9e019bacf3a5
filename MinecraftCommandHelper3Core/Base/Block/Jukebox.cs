/*
 * Jukebox data: a numeric record and a record item; IsEmpty is true when both are null.
 */
namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class Jukebox
	{
		public int? Record { get; set; } = null;

		public ItemSlot RecordItem { get; set; } = null;

		public bool IsEmpty() => this.Record == null && this.RecordItem == null;
	}
}
