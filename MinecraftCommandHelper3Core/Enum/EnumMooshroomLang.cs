/*
 * Pairs the captions 红色 (red) and 棕色 (brown) with the two EnumMooshroomType members. GetName
 * builds a new list per call.
 */
using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumMooshroomLang
    {
        public static List<ObjList> GetName()
        {
            return new List<ObjList>
            {
                new ObjList("红色", EnumMooshroomType.red),
                new ObjList("棕色", EnumMooshroomType.brown)
            };
        }
    }
}
