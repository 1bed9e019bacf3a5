/*
 * Bed block data holding one optional wool colour; null means unset.
 */
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class Bed
	{
		public EnumColorWool? Color { get; set; } = null;

		public bool IsEmpty() => this.Color == null;
	}
}
