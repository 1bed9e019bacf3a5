namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// 村民的交易等级
    /// </summary>
    [System.Serializable]
    public enum EnumVillagerLevel
    {
        /// <summary>
        /// 新手
        /// </summary>
        Novice = 1,
        /// <summary>
        /// 学徒
        /// </summary>
        Apprentice = 2,
        /// <summary>
        /// 熟练工
        /// </summary>
        Journeyman = 3,
        /// <summary>
        /// 专家
        /// </summary>
        Expert = 4,
        /// <summary>
        /// 大师
        /// </summary>
        Master = 5
    }
}
