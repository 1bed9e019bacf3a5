using System;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 隐藏区
    /// </summary>
    [Serializable]
    public class HideFlags
    {
        /// <summary>
        /// 隐藏附魔
        /// </summary>
        public bool HideEnchantment { get; set; }
        /// <summary>
        /// 隐藏属性
        /// </summary>
        public bool HideAttribute { get; set; }
        /// <summary>
        /// 隐藏不可破坏
        /// </summary>
        public bool HideUnbreakable { get; set; }
        /// <summary>
        /// 隐藏破坏方块
        /// </summary>
        public bool HideCanDestroy { get; set; }
        /// <summary>
        /// 隐藏放置在...上
        /// </summary>
        public bool HideCanPlaceOn { get; set; }
        /// <summary>
        /// 隐藏其他信息
        /// </summary>
        public bool HideAlmostInfo { get; set; }

        /// <summary>
        /// 当前对象是否为空
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // The flags are plain bools, so an unset flag and false cannot be told apart. The
            // object is empty exactly when no flag is true, and clearing every flag makes it empty
            // again.
            return !this.HideEnchantment
                   && !this.HideAttribute
                   && !this.HideUnbreakable
                   && !this.HideCanDestroy
                   && !this.HideCanPlaceOn
                   && !this.HideAlmostInfo;
        }
    }
}
