using System;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 有序合成表
    /// </summary>
    [Serializable]
    public class RecipeShaped
    {
        /// <summary>
        /// 九个材料格（从左到右、从上到下），NeedAnItemName为空格
        /// </summary>
        public EnumItems[] Ingredients { get; set; } = new EnumItems[9];
        /// <summary>
        /// 结果物品
        /// </summary>
        public EnumItems Result { get; set; }
        /// <summary>
        /// 结果数量
        /// </summary>
        public int? Count { get; set; }
    }
}
