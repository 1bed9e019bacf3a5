/*
 * Two fox types, red = 0 and snow = 1.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumFox
    {
        red,
        snow
    }
}
