/*
 * Two choices, CB = 0 and Sign = 1; CB matches the default ColorfulFontsUse setting.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumSettingColorfulFontsUse
    {
        CB,
        Sign
    }
}
