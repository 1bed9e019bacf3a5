/*
 * Comparator data; IsEmpty is true only while OutputSignal is null.
 */
namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class Comparator
	{
		public int? OutputSignal { get; set; } = null;

		public bool IsEmpty() => this.OutputSignal == null;
	}
}
