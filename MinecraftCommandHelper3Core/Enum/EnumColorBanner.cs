/*
 * Sixteen colors from Black = 0 to White = 15; the declared order sets each numeric value.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumColorBanner
    {
        Black,
        Red,
        Green,
        Brown,
        Blue,
        Purple,
        Cyan,
        LightGrey,
        DarkGrey,
        Pink,
        LightGreen,
        Yellow,
        LightBlue,
        Magenta,
        Orange,
        White
    }
}
