namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// 村民类型，用于显示村民的生物群系外表。
    /// </summary>
    [System.Serializable]
    public enum EnumVillagerType
    {
        /// <summary>
        /// 沙漠
        /// </summary>
        desert,
        /// <summary>
        /// 丛林
        /// </summary>
        jungle,
        /// <summary>
        /// 平原
        /// </summary>
        plains,
        /// <summary>
        /// 热带草原
        /// </summary>
        savanna,
        /// <summary>
        /// 积雪覆盖
        /// </summary>
        snow,
        /// <summary>
        /// 沼泽
        /// </summary>
        swamp,
        /// <summary>
        /// 针叶林
        /// </summary>
        taiga,
    }
}
