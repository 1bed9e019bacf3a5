/*
 * Serializable beacon block data where every field is optional and null means unset.
 */
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class Beacon
	{
		public string Lock { get; set; } = null;

		public int? Levels { get; set; } = null;

		public EnumPotionEffects? Primary { get; set; } = null;

		public EnumPotionEffects? Secondary { get; set; } = null;

		/// <summary>
		/// A whitespace-only Lock counts as unset, the same as null.
		/// </summary>
		public bool IsEmpty() => string.IsNullOrWhiteSpace(this.Lock) && 
			this.Levels == null && this.Primary == null && this.Secondary == null;
	}
}
