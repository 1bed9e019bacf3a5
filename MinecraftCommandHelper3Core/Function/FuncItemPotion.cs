/*
 * Builds the tag body for a potion slot from an ItemPotion, skipping null fields and empty effect
 * lists, so an ItemPotion with nothing set yields an empty string. FuncPotionSlot wraps the result
 * in tag:{...}.
 */
using System.Collections.Generic;
using System.Linq;

using MinecraftCommandHelper3Core.Base;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncItemPotion
    {
        /// <summary>
        /// 生成Json文本
        /// </summary>
        /// <param name="itemPotion"></param>
        /// <returns></returns>
        public static string ItemPotion(MinecraftCommandHelper3Core.Base.ItemPotion itemPotion)
        {
            var item = new List<string>();
            if (itemPotion.CustomPotionEffects != null && itemPotion.CustomPotionEffects.Count > 0)
            {
                item.Add(
                    $"CustomPotionEffects:[{string.Join(",", itemPotion.CustomPotionEffects.Select(t => $"{{{FuncPotionEffects.Effect(t)}}}").ToList())}]");
            }

            if (itemPotion.Potion != null)
            {
                // The potion name gets a minecraft: prefix, so a name of swiftness becomes
                // Potion:"minecraft:swiftness".
                item.Add($"Potion:\"minecraft:{itemPotion.Potion}\"");
            }

            if (itemPotion.CustomPotionColor != null)
            {
                item.Add($"CustomPotionColor:{itemPotion.CustomPotionColor}");
            }

            if (itemPotion.ArrowUsedColor != null)
            {
                // The arrow color is written under the Color key.
                item.Add($"Color:{itemPotion.ArrowUsedColor}");
            }

            //药水效果
            if (itemPotion.StewBackup != null && itemPotion.StewBackup.Count > 0)
            {
                item.Add(FuncSuspiciousStewEffects.Stew(itemPotion.StewBackup));
            }

            return string.Join(",", item);
        }
    }
}
