/*
 * Six types numbered 0 to 5, with TheKillerBunny set apart at 99.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumRabbitType
    {
        Brown,
        White,
        Black,
        BlackAndWhite,
        Gold,
        SaltAndPepper,
        TheKillerBunny = 99
    }
}
