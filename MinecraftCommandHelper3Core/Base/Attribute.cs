using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 属性
    /// </summary>
    [Serializable]
    public class Attribute
    {
        /// <summary>
        /// 属性名
        /// </summary>
        public EnumAttribute AttributeName { get; set; }
        /// <summary>
        /// 基础值
        /// </summary>
        public int Base { get; set; }
        /// <summary>
        /// 属性修饰符
        /// </summary>
        public List<AttributeModifier> AttributeModifiers { get; set; }
    }

    /// <summary>
    /// 属性修饰符
    /// </summary>
    [Serializable]
    public class AttributeModifier
    {
        /// <summary>
        /// 属性名称
        /// </summary>
        public EnumAttribute AttributeName { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public double Amount { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        public EnumAttributeOperation Operation { get; set; }
        /// <summary>
        /// 槽位
        /// </summary>
        public EnumAttributeSlot? Slot { get; set; }
        /// <summary>
        /// 唯一ID
        /// </summary>
        public UuidLeastMost UuidLeastMost { get; set; }
    }
}
