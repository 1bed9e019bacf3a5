/*
 * Returns the six boat wood types as ObjList pairs of a Chinese wood name and its EnumBoatType
 * value. The list is built anew on every call to GetName, with no shared state.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;
namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumBoatTypeLang
    {
        public static List<ObjList> GetName()
        {
            return new List<ObjList>()
            {
                new ObjList("橡木", EnumBoatType.oak),
                new ObjList("云杉木", EnumBoatType.spruce),
                new ObjList("白桦木", EnumBoatType.birch),
                new ObjList("丛林木", EnumBoatType.jungle),
                new ObjList("金合欢木", EnumBoatType.acacia),
                new ObjList("深色橡木", EnumBoatType.dark_oak)
            };
        }
    }
}
