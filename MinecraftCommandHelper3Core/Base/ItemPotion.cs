using MinecraftCommandHelper3Core.Enum;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 药水专用
    /// </summary>
    [Serializable]
    public class ItemPotion
    {
        /// <summary>
        /// 药水效果
        /// </summary>
        public List<PotionEffects> CustomPotionEffects { set; get; }
        /// <summary>
        /// 药水
        /// </summary>
        public EnumPotion? Potion { get; set; }
        /// <summary>
        /// 自定义颜色
        /// </summary>
        public int? CustomPotionColor { get; set; }
        /// <summary>
        /// 药箭颜色
        /// </summary>
        public int? ArrowUsedColor { get; set; }
        /// <summary>
        /// 迷之炖菜效果备份
        /// </summary>
        public List<SuspiciousStewEffect> StewBackup { get; set; }
    }

    /// <summary>
    /// 药水物品槽
    /// </summary>
    [Serializable]
    public class PotionSlot : ItemSlot
    {
        /// <summary>
        /// 药水数据
        /// </summary>
        public ItemPotion Tag { get; set; }
    } 
}
