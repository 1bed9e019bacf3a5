using System;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 拴绳设定
    /// </summary>
    [Serializable]
    public class Leash
    {
        /// <summary>
        /// 拴绳目标的UUID
        /// </summary>
        public UuidLeastMost UuidLeastMost { get; set; }
        /// <summary>
        /// 拴绳目标的X坐标(如果拴着拴绳柱时才存在)
        /// </summary>
        public int? X { get; set; }
        /// <summary>
        /// 拴绳目标的Y坐标(同上)
        /// </summary>
        public int? Y { get; set; }
        /// <summary>
        /// 拴绳目标的Z坐标(同上)
        /// </summary>
        public int? Z { get; set; }
    }
}
