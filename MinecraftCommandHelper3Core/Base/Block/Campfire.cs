/*
 * Campfire block data: an optional item list and two optional integer lists.
 */
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class Campfire
	{
		public List<ItemSlot> Items { get; set; } = null;

		public List<int> CookingTimes { get; set; } = null;

		public List<int> CookingTotalTimes { get; set; } = null;

		/// <summary>
		/// An empty but non-null list still makes the campfire non-empty.
		/// </summary>
		public bool IsEmpty() => this.Items == null && this.CookingTimes == null && 
			this.CookingTotalTimes == null;
	}
}
