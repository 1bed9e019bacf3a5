/*
 * Builds ObjList entries that pair Chinese labels with tellraw click events, hover events and
 * target command types. Each method returns a fresh list on every call.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// 富文本交互事件的语言
    /// </summary>
    public static class EnumTellrawEventLang
    {
        /// <summary>
        /// 获取点击事件的列表
        /// </summary>
        /// <returns></returns>
        public static List<ObjList> GetClickName()
        {
            // Four click actions in this order: open a web page, run a command (the label notes
            // permission is still needed), turn a book page, suggest a command.
            var list = new List<ObjList>()
            {
                new ObjList("打开网页", EnumTellrawClickEvent.open_url),
                new ObjList("执行指令(仍需权限)", EnumTellrawClickEvent.run_command),
                new ObjList("书本换页", EnumTellrawClickEvent.change_page),
                new ObjList("建议指令", EnumTellrawClickEvent.suggest_command),
            };
            return list;
        }

        /// <summary>
        /// 获取悬浮事件的列表
        /// </summary>
        /// <returns></returns>
        public static List<ObjList> GetHoverName()
        {
            // Only the two hover actions show_text and show_item are listed.
            var list = new List<ObjList>()
            {
                new ObjList("显示文本", EnumTellrawHoverEvent.show_text),
                new ObjList("显示物品", EnumTellrawHoverEvent.show_item),
            };
            return list;
        }

        /// <summary>
        /// 获取应用的语言
        /// </summary>
        /// <returns></returns>
        public static List<ObjList> GetTypeName()
        {
            // Labels map to the /tellraw command, the title, the subtitle and the action bar shown
            // above the hotbar, in that order.
            var list = new List<ObjList>()
            {
                new ObjList("/tellraw指令", EnumTellrawType.Tellraw),
                new ObjList("字幕指令", EnumTellrawType.Title),
                new ObjList("子字幕", EnumTellrawType.Subtitle),
                new ObjList("快捷栏上方活动字幕", EnumTellrawType.Actionbar),
            };
            return list;
        }
    }
}
