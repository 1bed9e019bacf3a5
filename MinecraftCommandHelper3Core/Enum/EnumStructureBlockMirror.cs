using System;

namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// Values follow declaration order from NONE = 0, so reordering changes serialized values.
    /// </summary>
    [Serializable]
    public enum EnumStructureBlockMirror
    {
        /// <summary>
        /// 不镜像
        /// </summary>
        NONE,
        /// <summary>
        /// 左右镜像
        /// </summary>
        LEFT_RIGHT,
        /// <summary>
        /// 前后镜像
        /// </summary>
        FRONT_BACK
    }
}
