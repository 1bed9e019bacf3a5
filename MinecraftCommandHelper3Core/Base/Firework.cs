using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 烟花火箭和烟火之星
    /// </summary>
    [Serializable]
    public class Firework
    {
        /// <summary>
        /// 火箭时长
        /// </summary>
        public byte? Flight { get; set; } = null;
        /// <summary>
        /// 爆炸属性
        /// </summary>
        public List<FireworksExplosion> Explosions { get; set; } = null;
    }

    /// <summary>
    /// 爆炸属性
    /// </summary>
    [Serializable]
    public class FireworksExplosion
    {
        /// <summary>
        /// 闪烁
        /// </summary>
        public bool? Flicker { get; set; }
        /// <summary>
        /// 爆炸拖尾
        /// </summary>
        public bool? Trail { get; set; }
        /// <summary>
        /// 爆炸类型
        /// </summary>
        public EnumFireworksExplosionType? Type { get; set; }
        /// <summary>
        /// 颜色
        /// </summary>
        public FireworksExplosionColor Colors { get; set; }
        /// <summary>
        /// 淡化颜色
        /// </summary>
        public FireworksExplosionColor FadeColors { get; set; }
    }

    /// <summary>
    /// 颜色对象
    /// </summary>
    [Serializable]
    public class FireworksExplosionColor
    {
        /// <summary>
        /// 类型
        /// </summary>
        public EnumFireworksExplosionColorType Type { get; set; } =
            EnumFireworksExplosionColorType.I;
        /// <summary>
        /// 字节颜色值数组
        /// </summary>
        public List<byte> ColorsByte { get; set; } = new List<byte>();
        /// <summary>
        /// 整数颜色值数组
        /// </summary>
        public List<int> ColorsInt { get; set; } = new List<int>();

        /// <summary>
        /// 长整数颜色值数组
        /// </summary>
        public List<long> ColorsLong { get; set; } = new List<long>();
    }
}
