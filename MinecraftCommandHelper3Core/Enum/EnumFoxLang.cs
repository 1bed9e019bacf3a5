/*
 * Returns a new list of two entries, pairing a Chinese label with the red fox variant and with the
 * snow fox variant.
 */
using MinecraftCommandHelper3Core.Util;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumFoxLang
    {
        public static List<ObjList> GetName()
        {
            return new List<ObjList>
            {
                new ObjList("红色", EnumFox.red),
                new ObjList("雪白", EnumFox.snow),
            };
        }
    }
}
