/*
 * Writes a mob spawner's NBT body: a SpawnPotentials list rendered by SpawnerPotential, a
 * SpawnData entity compound from FuncEntity.Entity, and the numeric spawn settings with the short
 * suffix. SpawnerPotential handles one weighted entry and is called only from Spawner.
 */
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Function.Entity;

using System.Collections.Generic;
using System.Linq;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncSpawner
    {
        public static string Spawner(Spawner spawner)
        {
            List<string> codes = new List<string>();

            // A potential without an entity renders as {}, but it is still added to the list.
            if (spawner.SpawnPotentials != null) codes.Add("SpawnPotentials:[" + string.Join(",", spawner.SpawnPotentials.Select(t => "{" + SpawnerPotential(t) + "}").ToList()) + "]");
            if (spawner.SpawnData != null) codes.Add("SpawnData:{" + FuncEntity.Entity(spawner.SpawnData) + "}");
            // All these counts, ranges and delays take the s suffix.
            if (spawner.SpawnCount != null) codes.Add(string.Format("SpawnCount:{0}s", spawner.SpawnCount));
            if (spawner.SpawnRange != null) codes.Add(string.Format("SpawnRange:{0}s", spawner.SpawnRange));
            if (spawner.Delay != null) codes.Add(string.Format("Delay:{0}s", spawner.Delay));
            if (spawner.MinSpawnDelay != null) codes.Add(string.Format("MinSpawnDelay:{0}s", spawner.MinSpawnDelay));
            if (spawner.MaxSpawnDelay != null) codes.Add(string.Format("MaxSpawnDelay:{0}s", spawner.MaxSpawnDelay));
            if (spawner.MaxNearbyEntities != null) codes.Add(string.Format("MaxNearbyEntities:{0}s", spawner.MaxNearbyEntities));
            if (spawner.RequiredPlayerRange != null) codes.Add(string.Format("RequiredPlayerRange:{0}s", spawner.RequiredPlayerRange));

            return string.Join(",", codes);
        }

        private static string SpawnerPotential(SpawnPotential spawnPotential)
        {
            List<string> codes = new List<string>();

            // Without an entity the entry comes back empty, Weight included, so Weight is never
            // written on its own.
            if (spawnPotential.Entity == null) return string.Join(",", codes);
            codes.Add("Entity:{" + FuncEntity.Entity(spawnPotential.Entity) + "}");
            // Weight is written with no type suffix.
            codes.Add(string.Format("Weight:{0}", spawnPotential.Weight));

            return string.Join(",", codes);
        }
    }
}
