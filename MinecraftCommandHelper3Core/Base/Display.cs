using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Other.Base;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 显示属性
    /// </summary>
    [Serializable]
    public class Display
    {
        /// <summary>
        /// 物品名称
        /// </summary>
        public List<TellrawString> Name { get; set; }
        /// <summary>
        /// 物品注释
        /// </summary>
        public List<string> Lore { get; set; }
        /// <summary>
        /// 物品颜色
        /// </summary>
        public int? Color { get; set; }

        /// <summary>
        /// 检查当前属性是否为空
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // Only null counts as unset. An empty Lore or Name list, or a Color of 0, still makes
            // the display non-empty.
            return Name == null && Lore == null && Color == null;
        }
    }
}
