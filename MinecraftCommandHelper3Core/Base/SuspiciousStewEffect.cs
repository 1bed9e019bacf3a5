using System;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 迷之炖菜效果
    /// </summary>
    [Serializable]
    public class SuspiciousStewEffect
    {
        /// <summary>
        /// 效果类型
        /// </summary>
        public EnumPotionEffects? EffectId { get; set; }
        /// <summary>
        /// 持续时间
        /// </summary>
        public int? EffectDuration { get; set; }

        /// <summary>
        /// 当前对象是否为空
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // An effect with only a duration, or only an id, is non-empty. EffectDuration = 0 also
            // counts as set.
            return !this.EffectId.HasValue &&
                   !this.EffectDuration.HasValue;
        }
    }
}
