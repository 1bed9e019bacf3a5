/*
 * Builds a give command from the target, the namespaced item id with an optional tag in braces
 * from FuncItem.Item, and the count, which is 1 when Count is null.
 */
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Function;
using MinecraftCommandHelper3Core.Other.Base;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Other.Function
{
    public static class FuncCmdItem
    {
        public static string Item(ItemSlot item, At at)
        {
            // The item id's enum name has "minecraftstring" replaced by "string" before the
            // minecraft: prefix is added. A null selector from FuncAt.At becomes an empty token.
            string command = string.Join(" ", new List<string> { "give", FuncAt.At(at) ?? "", 
                item.Tag == null ? "minecraft:" + item.Id.ToString().Replace("minecraftstring", "string") : "minecraft:" + item.Id.ToString().Replace("minecraftstring", "string") + "{" + FuncItem.Item(item.Id, item.Tag) + "}",
                item.Count == null ? "1" : $"{item.Count}"});
            return command;
        }
    }
}
