/*
 * Writes the container fields shared by chests, dispensers, droppers and, through FuncHopper,
 * hoppers: CustomName, Lock, an Items list, and LootTable with its seed. Unset or blank fields are
 * skipped.
 */
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Other.Function;

using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncChestDispenserDropper
    {
        public static string Chest(ChestDispenserDropper container)
        {
            List<string> codes = new List<string>();

            if (container.CustomName != null) codes.Add("CustomName:" + JsonConvert.ToString(FuncTellrawString.Tellraw(container.CustomName)));
            if (!string.IsNullOrWhiteSpace(container.Lock)) codes.Add("Lock:\"" + container.Lock + "\"");
            if (container.Items != null) codes.Add("Items:[" + string.Join(",", container.Items.Select(t => "{" + FuncItemSlot.ItemSlot(t) + "}").ToList()) + "]");
            // A blank LootTable is dropped, but LootTableSeed is still written on its own whenever
            // it is set.
            if (!string.IsNullOrWhiteSpace(container.LootTable)) codes.Add("LootTable:\"" + container.LootTable + "\"");
            // The L suffix stores the seed as a long.
            if (container.LootTableSeed != null) codes.Add(string.Format("LootTableSeed:{0}L", container.LootTableSeed));

            return string.Join(",", codes);
        }
    }
}
