/*
 * Renders potion effects. Potion wraps each effect in braces inside CustomPotionEffects:[...].
 * Effect, which FuncItemPotion also calls, writes one effect's keys without braces.
 */
using System.Collections.Generic;
using System.Linq;

using MinecraftCommandHelper3Core.Base;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncPotionEffects
    {
        /// <summary>
        /// 生成Json文本
        /// </summary>
        /// <param name="potions"></param>
        /// <returns></returns>
        public static string Potion(List<PotionEffects> potions)
        {
            return
                $"CustomPotionEffects:[{string.Join(",", potions.Select(t => $"{{{Effect(t)}}}").ToList())}]";
        }

        public static string Effect(PotionEffects effect)
        {
            // Id is always written as the enum's integer value. Duration, Amplifier and Ambient
            // are written only when set.
            var defect = new List<string>() { $"Id:{(int)effect.Id}" };
            if (effect.Duration != null)
            {
                defect.Add($"Duration:{effect.Duration}");
            }
            if (effect.Amplifier != null)
            {
                defect.Add($"Amplifier:{effect.Amplifier}");
            }
            if (effect.Ambient != null)
            {
                defect.Add($"Ambient:{effect.Ambient}");
            }
            // ShowParticles is written only when false, as 0b, so a true value leaves the key out.
            if (!effect.ShowParticles)
            {
                defect.Add("ShowParticles:0b");
            }
            return string.Join(",", defect);
        }
    }
}
