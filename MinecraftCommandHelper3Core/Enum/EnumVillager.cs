/*
 * Supplies Chinese labels for villager data as lists of ObjList entries: professions, biome types,
 * trade levels and gossip kinds. Each method builds a new list on every call and carries the enum
 * value alongside its label for use in display choices.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// 村民的语言
    /// </summary>
    public static class EnumVillagerLang
    {
        /// <summary>
        /// 获取职业名称
        /// </summary>
        /// <returns></returns>
        public static List<ObjList> GetProfessionName()
        {
            // Fifteen professions, ordered alphabetically by enum name except that nitwit sits
            // before leatherworker. The value none is labelled as unemployed.
            return new List<ObjList>()
            {
                new ObjList("盔甲匠", EnumVillagerProfession.armorer),
                new ObjList("屠夫", EnumVillagerProfession.butcher),
                new ObjList("制图师", EnumVillagerProfession.cartographer),
                new ObjList("牧师", EnumVillagerProfession.cleric),
                new ObjList("农民", EnumVillagerProfession.farmer),
                new ObjList("渔夫", EnumVillagerProfession.fisherman),
                new ObjList("制箭师", EnumVillagerProfession.fletcher),
                new ObjList("傻子", EnumVillagerProfession.nitwit),
                new ObjList("皮匠", EnumVillagerProfession.leatherworker),
                new ObjList("图书管理员", EnumVillagerProfession.librarian),
                new ObjList("石匠", EnumVillagerProfession.mason),
                new ObjList("失业", EnumVillagerProfession.none),
                new ObjList("牧羊人", EnumVillagerProfession.shepherd),
                new ObjList("工具匠", EnumVillagerProfession.toolsmith),
                new ObjList("武器匠", EnumVillagerProfession.weaponsmith),
            };
        }

        /// <summary>
        /// 获取生物群系名称
        /// </summary>
        /// <returns></returns>
        public static List<ObjList> GetTypeName()
        {
            // Seven biome types, ordered alphabetically by enum name; snow is labelled as snowy
            // ground rather than by a biome name.
            return new List<ObjList>()
            {
                new ObjList("沙漠", EnumVillagerType.desert),
                new ObjList("丛林", EnumVillagerType.jungle),
                new ObjList("平原", EnumVillagerType.plains),
                new ObjList("热带草原", EnumVillagerType.savanna),
                new ObjList("积雪", EnumVillagerType.snow),
                new ObjList("沼泽", EnumVillagerType.swamp),
                new ObjList("针叶林", EnumVillagerType.taiga),
            };
        }

        /// <summary>
        /// 获取村民等级名称
        /// </summary>
        /// <returns></returns>
        public static List<ObjList> GetLevelName()
        {
            // Five levels in ascending rank from Novice to Master. Each label gives the English
            // level name in parentheses after the Chinese one.
            return new List<ObjList>()
            {
                new ObjList("新手 (Novice)",EnumVillagerLevel.Novice),
                new ObjList("学徒 (Apprentice)",EnumVillagerLevel.Apprentice),
                new ObjList("熟手 (Journeyman)",EnumVillagerLevel.Journeyman),
                new ObjList("专家 (Expert)",EnumVillagerLevel.Expert),
                new ObjList("大师 (Master)",EnumVillagerLevel.Master),
            };
        }

        /// <summary>
        /// 获取村庄八卦名称
        /// </summary>
        /// <returns></returns>
        public static List<ObjList> GetGossipName()
        {
            // Negative gossip comes first, major before minor, then the positive pair in the same
            // order, then trading.
            return new List<ObjList>()
            {
                new ObjList("主要负面言论",EnumVillagerGossip.major_negative),
                new ObjList("次要负面言论",EnumVillagerGossip.minor_negative),
                new ObjList("主要正面言论",EnumVillagerGossip.major_positive),
                new ObjList("次要正面言论",EnumVillagerGossip.minor_positive),
                new ObjList("交易言论",EnumVillagerGossip.trading),
            };
        }
    }
}
