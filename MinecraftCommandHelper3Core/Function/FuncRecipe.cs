/*
 * Builds shaped crafting recipe JSON. Ingredients are read row by row as a 3×3 grid, and each
 * distinct item is lettered from A in first-seen order.
 */
using System.Collections.Generic;
using System.Linq;

using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncRecipe
    {
        public static string Shaped(RecipeShaped recipe)
        {
            var keys = new List<EnumItems>();
            var pattern = "";
            foreach (var item in recipe.Ingredients)
            {
                if (item == EnumItems.NeedAnItemName)
                {
                    pattern += " ";
                    continue;
                }
                if (!keys.Contains(item)) keys.Add(item);
                pattern += (char)('A' + keys.IndexOf(item));
            }

            // Example: stone, NeedAnItemName, stone, then six sticks gives rows "A A", "BBB",
            // "BBB", with keys A = stone and B = stick. Fewer than nine ingredients make Substring
            // throw.
            var rows = Enumerable.Range(0, 3).Select(t => $"\"{pattern.Substring(t * 3, 3)}\"");
            var key = keys.Select((t, i) => $"\"{(char)('A' + i)}\":{{\"item\":\"minecraft:{t}\"}}");
            var result = $"\"item\":\"minecraft:{recipe.Result}\"" + (recipe.Count != null ? $",\"count\":{recipe.Count}" : "");

            return $"{{\"type\":\"minecraft:crafting_shaped\",\"pattern\":[{string.Join(",", rows)}],\"key\":{{{string.Join(",", key)}}},\"result\":{{{result}}}}}";
        }
    }
}
