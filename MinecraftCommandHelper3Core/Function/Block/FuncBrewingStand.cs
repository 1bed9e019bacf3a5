/*
 * Writes a brewing stand's NBT body: a JSON-quoted CustomName, a Lock, an Items list whose slots
 * FuncItemSlot.ItemSlot renders and braces wrap, plus BrewTime and Fuel.
 */
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Other.Function;

using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncBrewingStand
    {
        public static string BrewingStand(BrewingStand brewingStand)
        {
            List<string> codes = new List<string>();

            if (brewingStand.CustomName != null) codes.Add("CustomName:" + JsonConvert.ToString(FuncTellrawString.Tellraw(brewingStand.CustomName)));
            // Whitespace-only locks are dropped.
            if (!string.IsNullOrWhiteSpace(brewingStand.Lock)) codes.Add("Lock:\"" + brewingStand.Lock + "\"");
            // An empty Items list still gives Items:[].
            if (brewingStand.Items != null) codes.Add("Items:[" + string.Join(",", brewingStand.Items.Select(t => "{" + FuncItemSlot.ItemSlot(t) + "}").ToList()) + "]");
            if (brewingStand.BrewTime != null) codes.Add(string.Format("BrewTime:{0}", brewingStand.BrewTime));
            // Fuel carries the b suffix so it is stored as a byte; BrewTime has no suffix.
            if (brewingStand.Fuel != null) codes.Add(string.Format("Fuel:{0}b", brewingStand.Fuel));

            return string.Join(",", codes);
        }
    }
}
