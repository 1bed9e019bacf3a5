/*
 * Eight rotations in 45-degree steps; each value times 45 gives the angle in its name.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumItemFrameRotation
    {
        R0,
        R45,
        R90,
        R135,
        R180,
        R225,
        R270,
        R315
    }
}
