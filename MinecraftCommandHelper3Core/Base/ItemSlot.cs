using System;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// ItemSlot通用结构
    /// </summary>
    [Serializable]
    public class ItemSlot
    {
        /// <summary>
        /// 物品数量(可为空)
        /// </summary>
        public byte? Count { get; set; }
        /// <summary>
        /// 物品槽位(可为空，比如展示框就无这个属性)
        /// </summary>
        public byte? Slot { get; set; }
        /// <summary>
        /// 物品ID
        /// </summary>
        public EnumItems Id { get; set; }
        /// <summary>
        /// 物品标签
        /// </summary>
        public Item Tag { get; set; }
    }
}
