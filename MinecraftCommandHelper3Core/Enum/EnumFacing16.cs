/*
 * Sixteen compass directions in clockwise steps from south = 0, so west = 4, north = 8 and east =
 * 12.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumFacing16
    {
        south,
        south_southwest,
        southwest,
        west_southwest,
        west,
        west_northwest,
        northwest,
        north_northwest,
        north,
        north_northeast,
        northeast,
        east_northeast,
        east,
        east_southeast,
        southeast,
        south_southeast
    }
}
