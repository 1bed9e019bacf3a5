/*
 * Three puff states: deflated = 0, halfway_puffed_up = 1, fully_puffed_up = 2.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumFish
    {
        deflated,
        halfway_puffed_up,
        fully_puffed_up
    }
}
