/*
 * Sign data: four text lines, each a list of tellraw pieces, plus an optional text color. IsEmpty
 * is true only when all four lines and the color are null.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Base;

namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class Sign
	{
		public List<TellrawString> Text1 { get; set; } = null;

		public List<TellrawString> Text2 { get; set; } = null;

		public List<TellrawString> Text3 { get; set; } = null;

		public List<TellrawString> Text4 { get; set; } = null;

		public EnumColorTellraw? Color { get; set; } = null;

		public bool IsEmpty() => this.Text1 == null && this.Text2 == null && this.Text3 == null && this.Text4 == null && this.Color == null;
	}
}
