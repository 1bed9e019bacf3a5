/*
 * Renders map item data: an optional display compound holding LocName and Mapcolor, and a
 * Decorations list. With neither part set, the result is an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Other.Function;

using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncMap
    {
        /// <summary>
        /// 生成Json文本
        /// </summary>
        /// <param name="map"></param>
        /// <returns></returns>
        public static string Map(MinecraftCommandHelper3Core.Base.Map map)
        {
            var Maps = new List<string>();
            if (map.Display != null)
            {
                var display = new List<string>();
                if (map.Display.Name != null)
                {
                    // The name is rendered as JSON text, then quoted and escaped by
                    // JsonConvert.ToString to sit as one string value.
                    display.Add($"LocName:{JsonConvert.ToString(FuncTellrawString.Tellraw(map.Display.Name))}");
                }
                if (map.Display.Mapcolor != null)
                {
                    display.Add($"Mapcolor:{map.Display.Mapcolor}");
                }
                Maps.Add($"display:{{{string.Join(",", display)}}}");
            }

            if (map.Decorations != null)
            {
                Maps.Add($"Decorations:[{string.Join(",", map.Decorations.Select(MapDecoration).ToList())}]");
            }
            return string.Join(",", Maps);
        }

        private static string MapDecoration(MapDecoration decoration)
        {
            // Every decoration writes all five fields. Rotation and coordinates are rounded to one
            // decimal with a d suffix, and type is the enum's integer with a b suffix, so an x of
            // 12.34 is written x:12.3d.
            var Maps = new List<string>() { $"id:\"{decoration.Id}\"", $"rot:{Math.Round(decoration.Rot, 1)}d", $"type:{(int)decoration.Type}b", $"x:{Math.Round(decoration.X, 1)}d", $"z:{Math.Round(decoration.Z, 1)}d" };

            return $"{{{string.Join(",", Maps)}}}";
        }
    }
}
