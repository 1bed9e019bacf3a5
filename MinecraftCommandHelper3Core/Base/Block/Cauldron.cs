/*
 * Cauldron fields, all nullable and defaulting to null; this class defines no IsEmpty check.
 */
namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class Cauldron
	{
		public int? CustomColor { get; set; } = null;

		public ItemSlot Items { get; set; } = null;

		public short? PotionId { get; set; } = null;

		public bool? SplashPotion { get; set; } = null;

		public bool? IsMovable { get; set; } = null;
	}
}
