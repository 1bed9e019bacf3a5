/*
 * Four book states, original = 0 through tattered = 3.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumBook
    {
        original,
        copy_of_original,
        copy_of_copy,
        tattered
    }
}
