using System;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base
{

    /// <summary>
    /// 药水效果
    /// </summary>
    [Serializable]
    public class PotionEffects
    {
        /// <summary>
        /// 药水效果类型
        /// </summary>
        public EnumPotionEffects Id { get; set; }
        /// <summary>
        /// 持续时间
        /// </summary>
        public int? Duration { get; set; }
        /// <summary>
        /// 药水效果级数
        /// </summary>
        public byte? Amplifier { get; set; } = 0;
        /// <summary>
        /// 是否显示粒子
        /// </summary>
        public bool ShowParticles { get; set; } = true;
        /// <summary>
        /// 信标效果
        /// </summary>
        public byte? Ambient { get; set; }
    }
}
