/*
 * Writes an enchanting table's only field, CustomName, as the Tellraw text escaped into a quoted
 * string by JsonConvert.ToString; when the name is unset the result is an empty string.
 */
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Other.Function;

using System.Collections.Generic;

using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncEnchantingTable
    {
        public static string EnchantingTable(EnchantingTable enchantingTable)
        {
            List<string> codes = new List<string>();

            if (enchantingTable.CustomName != null) codes.Add("CustomName:" + JsonConvert.ToString(FuncTellrawString.Tellraw(enchantingTable.CustomName)));

            return string.Join(",", codes);
        }
    }
}
