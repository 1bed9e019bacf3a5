/*
 * Offers two choices, Item and Entity; an unset value defaults to Item.
 */
namespace MinecraftCommandHelper3Core.Function
{
    public enum FuncAttributeType
    {
        Item,
        Entity
    }
}
