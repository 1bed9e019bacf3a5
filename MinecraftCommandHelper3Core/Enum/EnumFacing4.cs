/*
 * Four directions: south = 0, west = 1, north = 2, east = 3.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumFacing4
    {
        south,
        west,
        north,
        east
    }
}
