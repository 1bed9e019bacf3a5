using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Base;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 成书
    /// </summary>
    [Serializable]
    public class WrittenBook
    {
        /// <summary>
        /// 是否已解析
        /// </summary>
        public byte? Resolved { get; set; }
        /// <summary>
        /// 原件类型
        /// </summary>
        public EnumBook? Generation { get; set; }
        /// <summary>
        /// 作者
        /// </summary>
        public string Author { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 书页
        /// </summary>
        public List<List<TellrawString>> Pages { get; set; }
    }
}
