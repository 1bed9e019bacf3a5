using System;

namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// ToString() gives "Tellraw", not the lowercase form in the summary; Tellraw = 0 and Actionbar
    /// = 3.
    /// </summary>
    [Serializable]
    public enum EnumTellrawType
    {
        /// <summary>
        /// tellraw
        /// </summary>
        Tellraw,
        /// <summary>
        /// title
        /// </summary>
        Title,
        /// <summary>
        /// subtitle
        /// </summary>
        Subtitle,
        /// <summary>
        /// actionbar
        /// </summary>
        Actionbar
    }
}
