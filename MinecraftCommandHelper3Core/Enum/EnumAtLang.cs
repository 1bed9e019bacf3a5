/*
 * Supplies the labelled choices for target selectors: the selector variable, the sort order and
 * the game mode filter. Each comes as a fresh ObjList list from its own static method, with no
 * state shared between them.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;
namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumAtLang
    {
        public static List<ObjList> GetAtName()
        {
            return new List<ObjList>()
            {
                new ObjList("@p 选择最近", EnumAt.p),
                new ObjList("@r 选择随机", EnumAt.r),
                new ObjList("@a 所有玩家", EnumAt.a),
                new ObjList("@e 选择实体", EnumAt.e),
                new ObjList("@s 命令发起者", EnumAt.s)
            };
        }
        public static List<ObjList> GetSortName()
        {
            return new List<ObjList>()
            {
               new ObjList("距离排序", EnumAtSort.nearest),
               new ObjList("最远排序", EnumAtSort.furthest),
               new ObjList("随机排序", EnumAtSort.random),
               new ObjList("无排序", EnumAtSort.arbitrary)
            };
        }
        /// <summary>
        /// These values come from EnumAtGamemode, a different enum from EnumAt and EnumAtSort, yet
        /// they go into the same ObjList pair type.
        /// </summary>
        public static List<ObjList> GetGamemodeName()
        {
            return new List<ObjList>()
            {
               new ObjList("生存模式",EnumAtGamemode.survival),
               new ObjList("创造模式",EnumAtGamemode.creative),
               new ObjList("冒险模式",EnumAtGamemode.adventure),
               new ObjList("观察模式",EnumAtGamemode.spectator)
            };
        }
    }
}
