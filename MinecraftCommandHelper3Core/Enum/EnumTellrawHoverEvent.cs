using System;

namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// show_text = 0 and show_item = 1; ToString() yields these lowercase names unchanged.
    /// </summary>
    [Serializable]
    public enum EnumTellrawHoverEvent
    {
        /// <summary>
        /// 显示文本
        /// </summary>
        show_text,
        /// <summary>
        /// 显示物品
        /// </summary>
        show_item
    }
}
