/*
 * Turns every EnumItems value into an ObjList whose Description is the member name. Items come in
 * the order Enum.GetValues returns, which is sorted by underlying value.
 */
using System.Collections.Generic;
using System.Linq;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumItemsLang
    {
        /// <summary>
        /// 所有物品(按枚举顺序，以ID为名称)
        /// </summary>
        public static List<ObjList> GetName()
        {
            return System.Enum.GetValues(typeof(EnumItems)).Cast<EnumItems>()
                .Select(item => new ObjList(item.ToString(), item)).ToList();
        }
    }
}
