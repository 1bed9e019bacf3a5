/*
 * Pairs Chinese descriptions with EnumBrain values in a newly built ObjList list. The single
 * static method keeps no state.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;
namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumBrainLang
    {
        /// <summary>
        /// Ten entries. The first six are labelled as villager data: three positions, then three
        /// tick counts since the villager last slept, woke and worked. The last four are labelled
        /// as piglin data.
        /// </summary>
        public static List<ObjList> GetName()
        {
            return new List<ObjList>()
            {
                new ObjList("村民的集会点位置",EnumBrain.meeting_point),
                new ObjList("村民的床位置",EnumBrain.home),
                new ObjList("村民的工作方块位置",EnumBrain.job_site),
                new ObjList("从村民最后一次睡觉起经过的刻",EnumBrain.last_slept),
                new ObjList("从村民最后一次起床起经过的刻",EnumBrain.last_woken),
                new ObjList("从村民最后一次工作起经过的刻",EnumBrain.last_worked_at_poi),
                new ObjList("猪灵的目标",EnumBrain.angry_at),
                new ObjList("猪灵的交易物",EnumBrain.admiring_item),
                new ObjList("猪灵暂停交易",EnumBrain.admiring_disabled),
                new ObjList("猪灵受创无敌",EnumBrain.hunted_recently)
            };
        }
    }
}
