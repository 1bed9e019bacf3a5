/*
 * Seven base colors, White = 0 through DarkBrown = 6.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumHorseBaseColor
    {
        White,
        Creamy,
        Chestnut,
        Brown,
        Black,
        Gray,
        DarkBrown
    }
}
