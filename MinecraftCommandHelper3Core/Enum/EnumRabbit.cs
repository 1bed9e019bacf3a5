/*
 * Maps the seven rabbit variants of EnumRabbitType to Chinese display labels through ObjList, in a
 * list that GetName builds anew on every call.
 */
using MinecraftCommandHelper3Core.Util;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumRabbitLang
    {
        /// <summary>
        /// Labels here are Chinese only, without the English part that the potion tables carry.
        /// </summary>
        public static List<ObjList> GetName()
        {
            return new List<ObjList>()
            {
                new ObjList("棕色",EnumRabbitType.Brown),
                new ObjList("白色",EnumRabbitType.White),
                new ObjList("黑色",EnumRabbitType.Black),
                new ObjList("黑白相间",EnumRabbitType.BlackAndWhite),
                new ObjList("金色",EnumRabbitType.Gold),
                new ObjList("胡椒盐色",EnumRabbitType.SaltAndPepper),
                new ObjList("杀手兔",EnumRabbitType.TheKillerBunny)
            };
        }
        
    }
}
