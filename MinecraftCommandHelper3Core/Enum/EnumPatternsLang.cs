/*
 * Supplies captions for banner pattern choices: GetName pairs each short EnumPatterns code with a
 * caption that gives a Chinese name and the English heraldic term in parentheses. The single
 * static method keeps no state and returns a new list on each call, in written order.
 */
using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumPatternsLang
    {
        /// <summary>
        /// The short codes cannot be read off the captions, so add entries by copying the member
        /// from EnumPatterns. For example, 左斜条 (Bend) maps to drs while 右斜条 (Bend sinister) maps to
        /// dls, and 左上三角 (Per bend sinister) maps to ld but 右上三角 (Per bend) maps to rud.
        /// </summary>
        public static List<ObjList> GetName()
        {
            // Several codes come in pairs for opposite positions: vh and vhr are the left and
            // right half, and hh and hhb the top and bottom half. gra and gru fade from the top
            // and from the bottom, bt and tt are the bottom and top triangle, and bts and tts the
            // bottom and top indent.
            return new List<ObjList>
            {
                new ObjList("底横条 (Base)", EnumPatterns.bs),
                new ObjList("顶横条 (Chief)", EnumPatterns.ts),
                new ObjList("左竖条 (Pale dexter)", EnumPatterns.ls),
                new ObjList("右竖条 (Pale sinister)", EnumPatterns.rs),
                new ObjList("中竖条 (Pale)", EnumPatterns.cs),
                new ObjList("中横条 (Fess)", EnumPatterns.ms),
                new ObjList("左斜条 (Bend)", EnumPatterns.drs),
                new ObjList("右斜条 (Bend sinister)", EnumPatterns.dls),
                new ObjList("竖条纹形 (Paly)", EnumPatterns.ss),
                new ObjList("斜十字 (Saltire)", EnumPatterns.cr),
                new ObjList("正十字 (Cross)", EnumPatterns.sc),
                new ObjList("左上三角 (Per bend sinister)", EnumPatterns.ld),
                new ObjList("右上三角 (Per bend)", EnumPatterns.rud),
                new ObjList("左下三角 (Per bend inverted)", EnumPatterns.lud),
                new ObjList("右下三角 (Per bend sinister inverted)", EnumPatterns.rd),
                new ObjList("左半方形 (Per pale)", EnumPatterns.vh),
                new ObjList("右半方形 (Per pale inverted)", EnumPatterns.vhr),
                new ObjList("上半方形 (Per fess)", EnumPatterns.hh),
                new ObjList("下半方形 (Per fess inverted)", EnumPatterns.hhb),
                new ObjList("左底方 (Base dexter canton)", EnumPatterns.bl),
                new ObjList("右底方 (Base sinister canton)", EnumPatterns.br),
                new ObjList("左顶方 (Chief dexter canton)", EnumPatterns.tl),
                new ObjList("右顶方 (Chief sinister canton)", EnumPatterns.tr),
                new ObjList("底三角 (Chevron)", EnumPatterns.bt),
                new ObjList("顶三角 (Inverted chevron)", EnumPatterns.tt),
                new ObjList("底波纹 (Base indented)", EnumPatterns.bts),
                new ObjList("顶波纹 (Chief indented)", EnumPatterns.tts),
                new ObjList("中心圆形 (Roundel)", EnumPatterns.mc),
                new ObjList("中心菱形 (Lozenge)", EnumPatterns.mr),
                new ObjList("方框边 (Bordure)", EnumPatterns.bo),
                new ObjList("染色波纹边 (Bordure indented)", EnumPatterns.cbo),
                new ObjList("染色砖纹 (Field masoned)", EnumPatterns.bri),
                new ObjList("自上渐淡 (Gradient)", EnumPatterns.gra),
                new ObjList("自下渐淡 (Base gradient)", EnumPatterns.gru),
                new ObjList("染色爬行者盾徽 (Creeper charge)", EnumPatterns.cre),
                new ObjList("染色头颅盾徽 (Skull charge)", EnumPatterns.sku),
                new ObjList("染色花朵盾徽 (Flower charge)", EnumPatterns.flo),
                new ObjList("染色Mojang徽标 (Mojang charge)", EnumPatterns.moj)
            };
        }
    }
}
