using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 战利品表（单个随机池）
    /// </summary>
    [Serializable]
    public class LootTable
    {
        /// <summary>
        /// 抽取次数
        /// </summary>
        public int Rolls { get; set; }
        /// <summary>
        /// 项目
        /// </summary>
        public List<LootTableEntry> Entries { get; set; } = new List<LootTableEntry>();
    }

    /// <summary>
    /// 战利品表项目
    /// </summary>
    [Serializable]
    public class LootTableEntry
    {
        /// <summary>
        /// 物品
        /// </summary>
        public EnumItems Item { get; set; }
        /// <summary>
        /// 权重
        /// </summary>
        public int? Weight { get; set; }
        /// <summary>
        /// 最小数量
        /// </summary>
        public int? CountMin { get; set; }
        /// <summary>
        /// 最大数量
        /// </summary>
        public int? CountMax { get; set; }
    }
}
