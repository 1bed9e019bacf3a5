/*
 * Lists the four written-book generations, from original to tattered, each pairing a Chinese label
 * with its EnumBook value in a new list on every call.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumBookLang
    {
        public static List<ObjList> GetName()
        {
            return new List<ObjList>()
            {
                new ObjList("原作",EnumBook.original),
                new ObjList("原作的副本",EnumBook.copy_of_original),
                new ObjList("副本的副本",EnumBook.copy_of_copy),
                new ObjList("破烂不堪",EnumBook.tattered)
            };
        }
    }
}
