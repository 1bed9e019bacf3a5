/*
 * Eleven cat types, Tabby = 0 through Black = 10, by declared order.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumCat
    {
        Tabby,
        Tuxedo,
        Red,
        Siamese,
        British_Shorthair,
        Calico,
        Persian,
        Ragdoll,
        White,
        Jellie,
        Black
    }
}
