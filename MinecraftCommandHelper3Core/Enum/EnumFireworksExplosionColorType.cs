/*
 * Three one-letter members, I, B and L, numbered 0 to 2.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumFireworksExplosionColorType
    {
        I,
        B,
        L
    }
}
