/*
 * Explicit values north = 2 through east = 5; no member has 0 or 1.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumFacing4_2
    {
        north = 2,
        south = 3,
        west = 4,
        east = 5
    }
}
