/*
 * Five markings, None = 0 through BlackDots = 4.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumHorseMarking
    {
        None,
        White,
        WhiteField,
        WhiteDots,
        BlackDots
    }
}
