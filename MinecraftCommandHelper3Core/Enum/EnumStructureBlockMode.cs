using System;

namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// By declaration order SAVE = 0 through DATA = 3, so add new modes only at the end.
    /// </summary>
    [Serializable]
    public enum EnumStructureBlockMode
    {
        /// <summary>
        /// 保存
        /// </summary>
        SAVE,
        /// <summary>
        /// 加载
        /// </summary>
        LOAD,
        /// <summary>
        /// 角
        /// </summary>
        CORNER,
        /// <summary>
        /// 数据
        /// </summary>
        DATA
    }
}
