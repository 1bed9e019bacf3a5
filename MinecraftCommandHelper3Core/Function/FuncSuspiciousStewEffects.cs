/*
 * Renders suspicious stew effects as an Effects list with one compound per effect, each holding
 * only the fields that are set.
 */
using System.Collections.Generic;
using System.Linq;
using MinecraftCommandHelper3Core.Base;

namespace MinecraftCommandHelper3Core.Function
{
    /// <summary>
    /// 物品特效药水效果
    /// </summary>
    public static class FuncSuspiciousStewEffects
    {
        /// <summary>
        /// 物品特效药水
        /// </summary>
        public static string Stew(List<SuspiciousStewEffect> effects)
        {
            // Each effect is wrapped in braces; an empty list gives Effects:[], and an effect with
            // no fields gives {}.
            return "Effects:[" + string.Join(",", effects.Select(t => "{" + SuspiciousStewEffects(t) + "}").ToList()) + "]";
        }

        /// <summary>
        /// 物品特效药水效果
        /// </summary>
        public static string SuspiciousStewEffects(SuspiciousStewEffect effect)
        {
            var l = new List<string>();
            if (effect.EffectId.HasValue)
            {
                // The effect enum is cast to its integer value and written as a byte with a b
                // suffix; the duration has no suffix.
                l.Add($"EffectId:{(int)effect.EffectId.Value}b");
            }
            if (effect.EffectDuration.HasValue)
            {
                l.Add($"EffectDuration:{effect.EffectDuration.Value}");
            }
            return string.Join(",", l);
        }
    }
}
