/*
 * Pairs a Chinese colour caption with each EnumLlamaVariant member listed. GetName returns a new
 * list on each call, in written order, with no shared state.
 */
using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumLlamaLang
    {
        public static List<ObjList> GetName()
        {
            return new List<ObjList>
            {
                new ObjList("奶油色", EnumLlamaVariant.Creamy),
                new ObjList("白色", EnumLlamaVariant.White),
                new ObjList("棕色", EnumLlamaVariant.Brown),
                new ObjList("灰色", EnumLlamaVariant.Gray),
            };
        }
    }
}
