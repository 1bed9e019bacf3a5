/*
 * Builds two separate label lists for a horse's look, one for markings and one for base coat
 * colour, each rebuilt on every call from Chinese labels paired with enum values.
 */
using MinecraftCommandHelper3Core.Util;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumHorseLang
    {
        /// <summary>
        /// Puts None first with its own label, so the list offers an explicit no-marking choice
        /// next to the four marking patterns.
        /// </summary>
        public static List<ObjList> GetMarkingName()
        {
            return new List<ObjList>
            {
                new ObjList("无", EnumHorseMarking.None),
                new ObjList("白色", EnumHorseMarking.White),
                new ObjList("白色条纹", EnumHorseMarking.WhiteField),
                new ObjList("白色斑点", EnumHorseMarking.WhiteDots),
                new ObjList("黑色斑点", EnumHorseMarking.BlackDots),
            };
        }
        /// <summary>
        /// Lists the seven base colours, from White through DarkBrown.
        /// </summary>
        public static List<ObjList> GetColorName()
        {
            return new List<ObjList>
            {
                new ObjList("白色", EnumHorseBaseColor.White),
                new ObjList("奶油色", EnumHorseBaseColor.Creamy),
                new ObjList("栗色", EnumHorseBaseColor.Chestnut),
                new ObjList("褐色", EnumHorseBaseColor.Brown),
                new ObjList("黑色", EnumHorseBaseColor.Black),
                new ObjList("灰色", EnumHorseBaseColor.Gray),
                new ObjList("深褐色", EnumHorseBaseColor.DarkBrown),
            };
        }
    }
}
