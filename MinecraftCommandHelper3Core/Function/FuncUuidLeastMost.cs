using MinecraftCommandHelper3Core.Base;

namespace MinecraftCommandHelper3Core.Function
{
    /// <summary>
    /// 通用UUID
    /// </summary>
    public static class FuncUuidLeastMost
    {
        /// <summary>
        /// 通用UUID
        /// </summary>
        /// <param name="uuid"></param>
        /// <param name="tag">默认"UUID"</param>
        /// <returns></returns>
        public static string UuidLeastMost(UuidLeastMost uuid, string tag = "UUID")
        {
            // Written as a four-int array in the order Most1, Most2, Least1, Least2. The brain
            // helper reuses it with the tag value.
            return tag + ":[I;" + uuid.Most1 + "," + uuid.Most2 + "," + uuid.Least1 + "," + uuid.Least2 + "]";
        }
    }
}
