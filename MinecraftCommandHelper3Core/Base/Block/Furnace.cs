/*
 * Furnace fields, each null when unset, plus FurnaceRecipe entries that pair a recipe location
 * with an amount. Furnace.IsEmpty requires all eight fields unset and counts a whitespace-only
 * Lock as unset.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Other.Base;

namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class Furnace
	{
		public List<TellrawString> CustomName { get; set; } = null;

		public string Lock { get; set; } = null;

		public List<ItemSlot> Items { get; set; } = null;

		public short? BurnTime { get; set; } = null;

		public short? CookTime { get; set; } = null;

		public short? CookTimeTotal { get; set; } = null;

		public short? RecipeUsedSize { get; set; } = null;

		public List<FurnaceRecipe> Recipes { get; set; } = null;

		public bool IsEmpty() => this.CustomName == null && string.IsNullOrWhiteSpace(this.Lock) && this.Items == null && this.BurnTime == null && this.CookTime == null && this.CookTimeTotal == null && this.RecipeUsedSize == null && this.Recipes == null;
	}

	/// <summary>
	/// Has no emptiness check, so a non-null Recipes list counts as set even when its entries hold
	/// only nulls.
	/// </summary>
	[System.Serializable]
	public class FurnaceRecipe
	{
		public string RecipeLocationN { get; set; } = null;

		public int? RecipeAmountN { get; set; } = null;
	}
}
