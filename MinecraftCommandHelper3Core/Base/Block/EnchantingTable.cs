/*
 * Enchanting table data holding only a custom name; IsEmpty is true while that list is null.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Other.Base;

namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class EnchantingTable
	{
		public List<TellrawString> CustomName { get; set; } = null;

		public bool IsEmpty() => this.CustomName == null;
	}
}
