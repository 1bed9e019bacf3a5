using System;

namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// The underlying value times 90 gives the clockwise turn: COUNTERCLOCKWISE_90 = 3, and 3 × 90
    /// = 270°.
    /// </summary>
    [Serializable]
    public enum EnumStructureBlockRotation
    {
        /// <summary>
        /// 不旋转
        /// </summary>
        NONE,
        /// <summary>
        /// 顺时针90°
        /// </summary>
        CLOCKWISE_90,
        /// <summary>
        /// 顺时针180°
        /// </summary>
        CLOCKWISE_180,
        /// <summary>
        /// 逆时针90°
        /// </summary>
        COUNTERCLOCKWISE_90
    }
}
