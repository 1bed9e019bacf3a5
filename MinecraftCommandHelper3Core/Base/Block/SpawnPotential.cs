/*
 * One weighted spawner entry; Weight is not nullable, so it defaults to 0.
 */
namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class SpawnPotential
	{
		public Entity.Entity Entity { get; set; } = null;

		public int Weight { get; set; }
	}
}
