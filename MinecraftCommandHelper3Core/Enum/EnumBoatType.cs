/*
 * Six wood types, oak = 0 through dark_oak = 5.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumBoatType
    {
        oak,
        spruce,
        birch,
        jungle,
        acacia,
        dark_oak
    }
}
