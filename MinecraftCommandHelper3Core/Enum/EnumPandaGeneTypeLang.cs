/*
 * Pairs a Chinese caption with each EnumPandaGene member for display. GetName builds a new list
 * per call and keeps no shared state.
 */
using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumPandaGeneTypeLang
    {
        public static List<ObjList> GetName()
        {
            // The last entry, 棕色 (brown), names a colour, unlike the temperament captions before
            // it.
            return new List<ObjList>
            {
                new ObjList("普通", EnumPandaGene.normal),
                new ObjList("好斗", EnumPandaGene.aggressive),
                new ObjList("懒惰", EnumPandaGene.lazy),
                new ObjList("发愁", EnumPandaGene.worried),
                new ObjList("顽皮", EnumPandaGene.playful),
                new ObjList("虚弱", EnumPandaGene.weak),
                new ObjList("棕色", EnumPandaGene.brown),
            };
        }
    }
}
