using System;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 进度
    /// </summary>
    [Serializable]
    public class Advancement
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 图标物品
        /// </summary>
        public EnumItems Icon { get; set; }
        /// <summary>
        /// 父进度ID
        /// </summary>
        public string Parent { get; set; }
        /// <summary>
        /// 准则名称
        /// </summary>
        public string CriterionName { get; set; }
        /// <summary>
        /// 准则触发器
        /// </summary>
        public EnumAdvancementTrigger Trigger { get; set; }
    }
}
