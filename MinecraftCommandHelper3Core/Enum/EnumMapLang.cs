/*
 * Supplies captions for map decoration types: GetName returns a fresh list that pairs a Chinese
 * caption with each EnumMapDecorationType member, in written order. It keeps no fields or shared
 * state.
 */
using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumMapLang
    {
        /// <summary>
        /// A new list is built per call, so callers can reorder or trim it without affecting later
        /// calls.
        /// </summary>
        public static List<ObjList> GetName()
        {
            // Several captions add a parenthesised note on what shows the marker, such as 物品展示框
            // (item frame) for frame or 埋葬的宝藏 (buried treasure) for red_x. The sixteen banner
            // entries each pair a colour plus 旗帜 (banner) with a banner_ member, for example 浅紫旗帜
            // with banner_magenta and 深紫旗帜 with banner_purple. Compare by enum member, not by
            // caption.
            return new List<ObjList>
            {
                new ObjList("白色标签（玩家）", EnumMapDecorationType.player),
                new ObjList("绿色标签（物品展示框）", EnumMapDecorationType.frame),
                new ObjList("红色标签（未使用）", EnumMapDecorationType.red_marker),
                new ObjList("蓝色标签（未使用）", EnumMapDecorationType.blue_marker),
                new ObjList("白色X（未使用）", EnumMapDecorationType.target_x),
                new ObjList("红色三角（未使用）", EnumMapDecorationType.target_point),
                new ObjList("大白点（附近玩家）", EnumMapDecorationType.player_off_map),
                new ObjList("小白点（远处玩家）", EnumMapDecorationType.player_off_limits),
                new ObjList("森林豪宅", EnumMapDecorationType.mansion),
                new ObjList("海底神殿", EnumMapDecorationType.monument),
                new ObjList("白色旗帜", EnumMapDecorationType.banner_white),
                new ObjList("橙色旗帜", EnumMapDecorationType.banner_orange),
                new ObjList("浅紫旗帜", EnumMapDecorationType.banner_magenta),
                new ObjList("浅蓝旗帜", EnumMapDecorationType.banner_light_blue),
                new ObjList("黄色旗帜", EnumMapDecorationType.banner_yellow),
                new ObjList("浅绿旗帜", EnumMapDecorationType.banner_lime),
                new ObjList("粉红旗帜", EnumMapDecorationType.banner_pink),
                new ObjList("深灰旗帜", EnumMapDecorationType.banner_gray),
                new ObjList("浅灰旗帜", EnumMapDecorationType.banner_light_gray),
                new ObjList("青色旗帜", EnumMapDecorationType.banner_cyan),
                new ObjList("深紫旗帜", EnumMapDecorationType.banner_purple),
                new ObjList("蓝色旗帜", EnumMapDecorationType.banner_blue),
                new ObjList("棕色旗帜", EnumMapDecorationType.banner_brown),
                new ObjList("绿色旗帜", EnumMapDecorationType.banner_green),
                new ObjList("红色旗帜", EnumMapDecorationType.banner_red),
                new ObjList("黑色旗帜", EnumMapDecorationType.banner_black),
                new ObjList("红色X（埋葬的宝藏）", EnumMapDecorationType.red_x)
            };
        }
    }
}
