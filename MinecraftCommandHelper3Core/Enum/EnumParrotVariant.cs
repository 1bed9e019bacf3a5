/*
 * Five variants, Red = 0 through Silver = 4, by declared order.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumParrotVariant
    {
        Red,
        Blue,
        Green,
        Cyan,
        Silver
    }
}
