/*
 * Sixteen lowercase color names plus reset, so white = 0 and reset = 16.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumColorTellraw
    {
        white,
        black,
        blue,
        dark_blue,
        green,
        dark_green,
        aqua,
        dark_aqua,
        red,
        dark_red,
        light_purple,
        dark_purple,
        yellow,
        gold,
        gray,
        dark_gray,
        reset
    }
}
