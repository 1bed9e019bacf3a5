/*
 * Serializable banner block data: optional custom name, base colour and optional pattern list.
 */
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Base;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class Banner
	{
		public List<TellrawString> CustomName { get; set; } = null;

		public EnumColorBanner Base { get; set; } = EnumColorBanner.White;

		public List<BannerPattern> Patterns { get; set; } = null;

		/// <summary>
		/// Base always has a value, so only the two nullable lists decide emptiness.
		/// </summary>
		public bool IsEmpty() => this.CustomName == null && this.Patterns == null;
	}
}
