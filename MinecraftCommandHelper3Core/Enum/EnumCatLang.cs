/*
 * Gives the eleven cat variants as ObjList pairs of a label and an EnumCat value, built fresh on
 * every call with no shared state.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;
namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumCatLang
    {
        /// <summary>
        /// Labels put the Chinese name first and the English variant name in parentheses, matching
        /// the enum member with its underscore written as a space, as in "(British Shorthair)" for
        /// EnumCat.British_Shorthair.
        /// </summary>
        public static List<ObjList> GetName()
        {
            return new List<ObjList>()
            {
                new ObjList("虎斑猫 (Tabby)", EnumCat.Tabby),
                new ObjList("西服猫 (Tuxedo)", EnumCat.Tuxedo),
                new ObjList("红虎斑猫 (Red)", EnumCat.Red),
                new ObjList("暹罗猫 (Siamese)", EnumCat.Siamese),
                new ObjList("英国短毛猫 (British Shorthair)", EnumCat.British_Shorthair),
                new ObjList("花猫 (Calico)", EnumCat.Calico),
                new ObjList("波斯猫 (Persian)", EnumCat.Persian),
                new ObjList("布偶猫 (Ragdoll)", EnumCat.Ragdoll),
                new ObjList("白猫 (White)", EnumCat.White),
                new ObjList(" (Jellie)", EnumCat.Jellie),
                new ObjList("黑猫 (Black)", EnumCat.Black)
            };
        }
    }
}
