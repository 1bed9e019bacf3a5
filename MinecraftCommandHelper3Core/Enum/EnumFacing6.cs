/*
 * Six directions: down = 0, up = 1, then north to east as 2 to 5, matching EnumFacing4_2.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumFacing6
    {
        down,
        up,
        north,
        south,
        west,
        east
    }
}
