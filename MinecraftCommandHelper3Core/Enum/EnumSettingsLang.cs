/*
 * Provides the two choices for the colorful-font setting, each pairing a Chinese label with an
 * EnumSettingColorfulFontsUse member through ObjList, in a list built anew per call.
 */
using MinecraftCommandHelper3Core.Util;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumSettingsLang
    {
        public static List<ObjList> GetColorfulFontsUseName()
        {
            return new List<ObjList>()
            {
                new ObjList("修改命令方块以修复色彩文本",EnumSettingColorfulFontsUse.CB),
                new ObjList("修改告示牌以修复色彩文本",EnumSettingColorfulFontsUse.Sign)
            };
        }
    }
}
