/*
 * Writes loot table JSON with exactly one pool that holds Rolls and one minecraft:item entry per
 * LootTableEntry, each with an optional weight and count.
 */
using System.Collections.Generic;
using System.Linq;

using MinecraftCommandHelper3Core.Base;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncLootTable
    {
        public static string LootTable(Base.LootTable lootTable)
        {
            var entries = lootTable.Entries.Select(Entry);
            return $"{{\"pools\":[{{\"rolls\":{lootTable.Rolls},\"entries\":[{string.Join(",", entries)}]}}]}}";
        }

        private static string Entry(LootTableEntry entry)
        {
            var codes = new List<string> { "\"type\":\"minecraft:item\"", $"\"name\":\"minecraft:{entry.Item}\"" };
            if (entry.Weight != null) codes.Add($"\"weight\":{entry.Weight}");
            // A set_count function is added when either bound is set; its count text comes from
            // FuncJsonMinMax.Generate.
            if (entry.CountMin != null || entry.CountMax != null)
            {
                codes.Add($"\"functions\":[{{\"function\":\"minecraft:set_count\",{new FuncJsonMinMax().Generate("count", entry.CountMin, entry.CountMax)}}}]");
            }

            return $"{{{string.Join(",", codes)}}}";
        }
    }
}
