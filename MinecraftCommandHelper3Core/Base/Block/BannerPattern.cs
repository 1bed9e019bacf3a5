/*
 * One banner layer, pairing a colour with a pattern that defaults to sku.
 */
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class BannerPattern
	{
		public EnumColorBanner Color { get; set; }

		public EnumPatterns Pattern { get; set; } = EnumPatterns.sku;
	}
}
