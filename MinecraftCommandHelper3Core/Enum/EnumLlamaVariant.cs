/*
 * Four variants: Creamy = 0, White = 1, Brown = 2, Gray = 3.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumLlamaVariant
    {
        Creamy,
        White,
        Brown,
        Gray
    }
}
