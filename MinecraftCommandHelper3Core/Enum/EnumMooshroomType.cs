/*
 * Two types, red = 0 and brown = 1, lowercase as written.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumMooshroomType
    {
        red,
        brown
    }
}
