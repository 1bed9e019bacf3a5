/*
 * Pairs display text with an arbitrary value for list items. ToString shows the text, and Search
 * matches either part.
 */
using System;

namespace MinecraftCommandHelper3Core.Util
{
    /// <summary>
    /// 列表项(显示名称与枚举值)
    /// </summary>
    [Serializable]
    public class ObjList
    {
        public ObjList(string description, object enumValue)
        {
            Description = description;
            EnumValue = enumValue;
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 枚举值
        /// </summary>
        public object EnumValue { get; set; }

        /// <summary>
        /// 名称或枚举值是否包含搜索文本(不区分大小写)
        /// </summary>
        public bool Search(string text)
        {
            // Null parts count as empty. An empty search text matches every item because IndexOf
            // of "" is 0, while a null text throws.
            return (Description ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0 ||
                   (EnumValue?.ToString() ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
