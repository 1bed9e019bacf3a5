/*
 * Six equipment slots, mainhand = 0 through feet = 5.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumAttributeSlot
    {
        mainhand,
        offhand,
        head,
        chest,
        legs,
        feet
    }
}
