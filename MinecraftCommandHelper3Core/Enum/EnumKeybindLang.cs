/*
 * Builds the display choices for keybindings: GetName pairs a Chinese caption for each action with
 * the matching EnumKeybind member, in the order the entries are written. All of it sits in one
 * static method with no fields, so there is no shared state and no call order to respect.
 */
using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumKeybindLang
    {
        /// <summary>
        /// Creates a new list on every call, so a caller that sorts, filters or edits the returned
        /// list changes only its own copy, and the next call still gets the full set.
        /// </summary>
        public static List<ObjList> GetName()
        {
            // Captions are user-facing text and do not follow the member names: 交换所选物品 (swap
            // selected item) pairs with key_swapHands and 切换电影视角 (toggle cinematic camera) with
            // key_smoothCamera. Match entries by their enum value, not by caption.
            return new List<ObjList>
            {
                new ObjList("向前移动", EnumKeybind.key_forward),
                new ObjList("向左移动", EnumKeybind.key_left),
                new ObjList("向后移动", EnumKeybind.key_back),
                new ObjList("向右移动", EnumKeybind.key_right),
                new ObjList("跳跃", EnumKeybind.key_jump),
                new ObjList("潜行", EnumKeybind.key_sneak),
                new ObjList("疾跑", EnumKeybind.key_sprint),
                new ObjList("开启/关闭物品栏", EnumKeybind.key_inventory),
                new ObjList("交换所选物品", EnumKeybind.key_swapHands),
                new ObjList("丢弃所选物品", EnumKeybind.key_drop),
                new ObjList("使用物品/放置方块", EnumKeybind.key_use),
                new ObjList("攻击/摧毁", EnumKeybind.key_attack),
                new ObjList("选取方块", EnumKeybind.key_pickItem),
                new ObjList("打开聊天栏", EnumKeybind.key_chat),
                new ObjList("玩家列表", EnumKeybind.key_playerlist),
                new ObjList("输入命令", EnumKeybind.key_command),
                new ObjList("截图", EnumKeybind.key_screenshot),
                new ObjList("切换视角", EnumKeybind.key_togglePerspective),
                new ObjList("切换电影视角", EnumKeybind.key_smoothCamera),
                new ObjList("全屏显示切换", EnumKeybind.key_fullscreen),
                new ObjList("高亮玩家(旁观者)", EnumKeybind.key_spectatorOutlines),
                new ObjList("快捷栏1", EnumKeybind.key_hotbar_1),
                new ObjList("快捷栏2", EnumKeybind.key_hotbar_2),
                new ObjList("快捷栏3", EnumKeybind.key_hotbar_3),
                new ObjList("快捷栏4", EnumKeybind.key_hotbar_4),
                new ObjList("快捷栏5", EnumKeybind.key_hotbar_5),
                new ObjList("快捷栏6", EnumKeybind.key_hotbar_6),
                new ObjList("快捷栏7", EnumKeybind.key_hotbar_7),
                new ObjList("快捷栏8", EnumKeybind.key_hotbar_8),
                new ObjList("快捷栏9", EnumKeybind.key_hotbar_9),
                new ObjList("保存物品工具栏", EnumKeybind.key_saveToolbarActivator),
                new ObjList("加载物品工具栏", EnumKeybind.key_loadToolbarActivator),
                new ObjList("进度", EnumKeybind.key_advancements),
            };
        }
    }
}
