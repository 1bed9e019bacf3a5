/*
 * Five explosion shapes, SmallBall = 0 through Burst = 4, by declared order.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumFireworksExplosionType
    {
        SmallBall,
        LargeBall,
        StarShaped,
        CreeperShaped,
        Burst
    }
}
