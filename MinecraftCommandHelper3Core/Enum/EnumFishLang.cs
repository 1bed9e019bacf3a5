/*
 * Returns a new list that pairs a Chinese label with each of three puff states, ordered from
 * deflated through halfway to fully puffed up.
 */
using MinecraftCommandHelper3Core.Util;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumFishLang
    {
        public static List<ObjList> GetName()
        {
            return new List<ObjList>
            {
                new ObjList("干瘪", EnumFish.deflated),
                new ObjList("还在喘气", EnumFish.halfway_puffed_up),
                new ObjList("刚脱水的", EnumFish.fully_puffed_up),
            };
        }
    }
}
