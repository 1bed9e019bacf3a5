/*
 * Five one-letter members, numbered 0 to 4 in declared order.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumAt
    {
        p,
        r,
        a,
        e,
        s
    }
}
