/*
 * Four sort orders, nearest = 0 through arbitrary = 3, lowercase as written.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumAtSort
    {
        nearest,
        furthest,
        random,
        arbitrary
    }
}
