/*
 * Two modes, normal = 0 and force = 1.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumParticleMode
    {
        normal,
        force
    }
}
