namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// 村民供给表达带给村民的声望变化类型。
    /// </summary>
    [System.Serializable]
    public enum EnumVillagerGossip
    {
        /// <summary>
        /// 重大负面
        /// </summary>
        major_negative,
        /// <summary>
        /// 轻微负面
        /// </summary>
        minor_negative,
        /// <summary>
        /// 重大正面
        /// </summary>
        major_positive,
        /// <summary>
        /// 轻微正面
        /// </summary>
        minor_positive,
        /// <summary>
        /// 交易
        /// </summary>
        trading
    }
}
