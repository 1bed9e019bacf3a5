/*
 * Four game modes, survival = 0 through spectator = 3.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumAtGamemode
    {
        survival,
        creative,
        adventure,
        spectator
    }
}
