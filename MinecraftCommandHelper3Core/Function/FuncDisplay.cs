/*
 * Builds the item display compound from an optional name, lore and color, and always returns
 * display:{...}, which becomes display:{} when nothing is set.
 */
using System.Collections.Generic;
using System.Linq;

using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Other.Function;

using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncDisplay
    {
        public static string Display(Display display)
        {
            var ds = new List<string>();
            if (display.Name != null)
            {
                // The name is first rendered as JSON text, then JsonConvert.ToString quotes and
                // escapes it so it sits as a single string value.
                ds.Add($"Name:{JsonConvert.ToString(FuncTellrawString.Tellraw(display.Name))}");
            }

            if (display.Lore != null)
            {
                ds.Add($"Lore:[{string.Join(",", display.Lore.Select(t => $"\"{t}\"").ToList())}]");
            }

            if (display.Color != null)
            {
                ds.Add($"color:{display.Color}");
            }

            return $"display:{{{string.Join(",", ds)}}}";
        }
    }
}
