/*
 * Pairs a Chinese colour caption with each EnumParrotVariant member listed. GetName returns a new
 * list per call.
 */
using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumParrotLang
    {
        public static List<ObjList> GetName()
        {
            // Captions name the shown colour, so 灰色 (gray) pairs with Silver. Look entries up by
            // enum value.
            return new List<ObjList>
            {
                new ObjList("红色", EnumParrotVariant.Red),
                new ObjList("蓝色", EnumParrotVariant.Blue),
                new ObjList("绿色", EnumParrotVariant.Green),
                new ObjList("青色", EnumParrotVariant.Cyan),
                new ObjList("灰色", EnumParrotVariant.Silver),
            };
        }
    }
}
