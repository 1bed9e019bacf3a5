/*
 * Renders firework data as SNBT-style text. Firework wraps Flight and an Explosions list inside
 * Fireworks:{...}, and each explosion becomes a compound holding only the fields that are set.
 * Colors and FadeColors are written as typed arrays whose prefix is the color Type's enum name and
 * whose element suffix depends on that type. FireworkExplosions is public and renders an explosion
 * list without the Fireworks wrapper.
 */
using System.Collections.Generic;
using System.Linq;

using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncFirework
    {
        /// <summary>
        /// 生成Json文本
        /// </summary>
        /// <param name="firework"></param>
        /// <returns></returns>
        public static string Firework(MinecraftCommandHelper3Core.Base.Firework firework)
        {
            var fireworks = new List<string>();
            var fireworksSon = new List<string>();
            if (firework.Flight != null)
            {
                // Flight gets a b suffix, so a Flight of 2 is written Flight:2b.
                fireworksSon.Add($"Flight:{firework.Flight}b");
            }
            if (firework.Explosions != null)
            {
                fireworksSon.Add(FireworkExplosions(firework.Explosions));
            }
            // When neither Flight nor Explosions is set, the result is an empty string rather than
            // Fireworks:{}.
            if (fireworksSon.Count > 0)
            {
                fireworks.Add($"Fireworks:{{{string.Join(",", fireworksSon)}}}");
            }
            return string.Join(",", fireworks);
        }

        public static string FireworkExplosions(IEnumerable<FireworksExplosion> fireworksExplosions)
        {
            return $"Explosions:[{string.Join(",", fireworksExplosions.Select(FireworkExplosion).ToList())}]";
        }

        private static string FireworkExplosion(FireworksExplosion fireworksExplosion)
        {
            var block = new List<string>();
            if (fireworksExplosion.Flicker != null)
            {
                // Booleans are written as 1 or 0, and an unset value leaves the key out.
                block.Add(fireworksExplosion.Flicker.Value ? "Flicker:1" : "Flicker:0");
            }

            if (fireworksExplosion.Trail != null)
            {
                block.Add(fireworksExplosion.Trail.Value ? "Trail:1" : "Trail:0");
            }

            if (fireworksExplosion.Type != null)
            {
                block.Add($"Type:{(int)fireworksExplosion.Type}");
            }

            if (fireworksExplosion.Colors != null)
            {
                var bz = new List<string>();
                // The array type picks which source list is read. B reads ColorsByte and suffixes
                // each value with b, L reads ColorsLong with an L suffix, and any other type reads
                // ColorsInt and writes the values bare.
                switch (fireworksExplosion.Colors.Type)
                {
                    case EnumFireworksExplosionColorType.B:
                        bz.Add(string.Join(",", fireworksExplosion.Colors.ColorsByte.Select(t => $"{t}b")
                            .ToList()));
                        break;

                    case EnumFireworksExplosionColorType.L:
                        bz.Add(string.Join(",", fireworksExplosion.Colors.ColorsLong.Select(t => $"{t}L")
                            .ToList()));
                        break;

                    default:
                        bz.Add(string.Join(",", fireworksExplosion.Colors.ColorsInt));
                        break;
                }
                // The prefix is the Type name itself, so a B-typed list of 1 and 2 becomes
                // Colors:[B;1b,2b].
                block.Add("Colors:[" + fireworksExplosion.Colors.Type.ToString() + ";" + string.Join(",", bz) + "]");
            }

            // FadeColors follows the same type rules as Colors, under its own key.
            if (fireworksExplosion.FadeColors != null)
            {
                var bz = new List<string>();
                switch (fireworksExplosion.FadeColors.Type)
                {
                    case EnumFireworksExplosionColorType.B:
                        bz.Add(string.Join(",", fireworksExplosion.FadeColors.ColorsByte.Select(t => $"{t}b")
                            .ToList()));
                        break;

                    case EnumFireworksExplosionColorType.L:
                        bz.Add(string.Join(",", fireworksExplosion.FadeColors.ColorsLong.Select(t => $"{t}L")
                            .ToList()));
                        break;

                    default:
                        bz.Add(string.Join(",", fireworksExplosion.FadeColors.ColorsInt));
                        break;
                }
                block.Add("FadeColors:[" + fireworksExplosion.FadeColors.Type.ToString() + ";" + string.Join(",", bz) + "]");
            }

            return $"{{{string.Join(",", block)}}}";
        }
    }
}
