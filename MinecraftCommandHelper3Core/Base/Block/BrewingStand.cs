/*
 * Brewing stand fields, each null when unset, with the item slots and custom name held as lists.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Other.Base;

namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class BrewingStand
	{
		public List<TellrawString> CustomName { get; set; } = null;

		public string Lock { get; set; } = null;

		public List<ItemSlot> Items { get; set; } = null;

		public int? BrewTime { get; set; } = null;

		public byte? Fuel { get; set; } = null;

		/// <summary>
		/// A whitespace-only Lock counts as unset, but any non-null list, even an empty one, counts
		/// as set.
		/// </summary>
		public bool IsEmpty() => this.CustomName == null && string.IsNullOrWhiteSpace(this.Lock) && this.Items == null && this.BrewTime == null && this.Fuel == null;
	}
}
