using System;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 附魔
    /// </summary>
    [Serializable]
    public class Enchantment
    {
        /// <summary>
        /// ID
        /// </summary>
        public EnumEnchantment Id { get; set; }
        /// <summary>
        /// 等级
        /// </summary>
        public short Lvl { get; set; }
    }
}
