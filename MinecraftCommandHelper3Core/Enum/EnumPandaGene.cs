/*
 * Seven genes, normal = 0 through brown = 6, by declared order.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumPandaGene
    {
        normal,
        aggressive,
        lazy,
        worried,
        playful,
        weak,
        brown
    }
}
