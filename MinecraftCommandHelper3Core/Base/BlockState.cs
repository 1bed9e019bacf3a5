using System;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 方块状态
    /// </summary>
    [Serializable]
    public class BlockState
    {
        /// <summary>
        /// 名称
        /// </summary>
        public EnumItems? Name { get; set; }
        /// <summary>
        /// 其他属性
        /// </summary>
        public object Properties { get; set; }
    }
}
