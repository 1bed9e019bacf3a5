/*
 * Three operations: Additive = 0, Multiplicative = 1, Multiplicative2 = 2.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumAttributeOperation
    {
        Additive,
        Multiplicative,
        Multiplicative2
    }
}
