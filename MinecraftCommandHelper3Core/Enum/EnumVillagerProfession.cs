namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// 村民职业列表。
    /// </summary>
    [System.Serializable]
    public enum EnumVillagerProfession
    {
        /// <summary>
        /// 盔甲匠。
        /// </summary>
        armorer,
        /// <summary>
        /// 屠夫。
        /// </summary>
        butcher,
        /// <summary>
        /// 制图师。
        /// </summary>
        cartographer,
        /// <summary>
        /// 牧师。
        /// </summary>
        cleric,
        /// <summary>
        /// 农民。
        /// </summary>
        farmer,
        /// <summary>
        /// 渔夫。
        /// </summary>
        fisherman,
        /// <summary>
        /// 制箭师。
        /// </summary>
        fletcher,
        /// <summary>
        /// 皮匠。
        /// </summary>
        leatherworker,
        /// <summary>
        /// 图书管理员。
        /// </summary>
        librarian,
        /// <summary>
        /// 无业游民。
        /// </summary>
        nitwit,
        /// <summary>
        /// 无职业（失业）。
        /// </summary>
        none,
        /// <summary>
        /// 石匠。
        /// </summary>
        mason,
        /// <summary>
        /// 牧羊人。
        /// </summary>
        shepherd,
        /// <summary>
        /// 工具匠。
        /// </summary>
        toolsmith,
        /// <summary>
        /// 武器匠。
        /// </summary>
        weaponsmith
    }
}
