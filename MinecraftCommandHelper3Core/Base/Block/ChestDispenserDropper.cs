/*
 * Container fields for chest, dispenser and dropper, each null when unset, with Hopper adding
 * TransferCooldown. IsEmpty treats whitespace-only Lock and LootTable as unset.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Other.Base;

namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class ChestDispenserDropper
	{
		public List<TellrawString> CustomName { get; set; } = null;

		public string Lock { get; set; } = null;

		public List<ItemSlot> Items { get; set; } = null;

		public string LootTable { get; set; } = null;

		public long? LootTableSeed { get; set; } = null;

		public bool IsEmpty() => this.CustomName == null && string.IsNullOrWhiteSpace(this.Lock) && this.Items == null && string.IsNullOrWhiteSpace(this.LootTable) && this.LootTableSeed == null;
	}

	[System.Serializable]
	public class Hopper : ChestDispenserDropper
	{
		public int? TransferCooldown { get; set; } = null;

		/// <summary>
		/// Because new hides rather than overrides, a Hopper used through a ChestDispenserDropper
		/// reference runs the base check and ignores TransferCooldown.
		/// </summary>
		public new bool IsEmpty() => base.IsEmpty() && this.TransferCooldown == null;
	}
}
