/*
 * Spawner fields: a weighted SpawnPotentials list, the SpawnData entity and seven short settings
 * for count, range, delays, the nearby-entity limit and the player range. Each is null when unset,
 * and IsEmpty is true only when all nine are null.
 */
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class Spawner
	{
		public List<SpawnPotential> SpawnPotentials { get; set; } = null;

		public Entity.Entity SpawnData { get; set; } = null;

		public short? SpawnCount { get; set; } = null;

		public short? SpawnRange { get; set; } = null;

		public short? Delay { get; set; } = null;

		public short? MinSpawnDelay { get; set; } = null;

		public short? MaxSpawnDelay { get; set; } = null;

		public short? MaxNearbyEntities { get; set; } = null;

		public short? RequiredPlayerRange { get; set; } = null;

		public bool IsEmpty() => this.SpawnPotentials == null && this.SpawnData == null && this.SpawnCount == null && this.SpawnRange == null && this.Delay == null && this.MinSpawnDelay == null && this.MaxSpawnDelay == null && this.MaxNearbyEntities == null && this.RequiredPlayerRange == null;
	}
}
