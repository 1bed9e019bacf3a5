/*
 * Builds the list of advancement trigger choices, pairing a Chinese description with each
 * EnumAdvancementTrigger value through ObjList. One static method does all the work and keeps no
 * state. Every call creates a fresh list, so a caller can reorder or trim its copy without
 * affecting any other caller.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// Static holder with no fields, so nothing has to be set up before GetTriggerName is called.
    /// </summary>
    public static class EnumAdvancementLang
    {
        /// <summary>
        /// Returns 39 pairs, one for each listed trigger, in the order written below. That order is
        /// not a sort by enum name: entries run alphabetically from bred_animals to villager_trade,
        /// then go on with fishing_rod_hooked through target_hit. Code that looks up a trigger
        /// should match on the value, not on its position.
        /// </summary>
        public static List<ObjList> GetTriggerName()
        {
            // A new list is allocated on each call rather than cached. The labels are free text:
            // impossible is described as firing only through the /advancement command, and both
            // location and tick as being checked every tick (1/20 s).
            return new List<ObjList>()
            {
                 new ObjList("玩家繁殖动物时", EnumAdvancementTrigger.bred_animals),
                 new ObjList("从酿造台拿出酿好的药水时", EnumAdvancementTrigger.brewed_potion),
                 new ObjList("改变维度时", EnumAdvancementTrigger.changed_dimension),
                 new ObjList("改变信标时", EnumAdvancementTrigger.construct_beacon),
                 new ObjList("损坏物品时", EnumAdvancementTrigger.consume_item),
                 new ObjList("治愈僵尸村民时", EnumAdvancementTrigger.cured_zombie_villager),
                 new ObjList("状态效果改变时", EnumAdvancementTrigger.effects_changed),
                 new ObjList("附魔物品后", EnumAdvancementTrigger.enchanted_item),
                 new ObjList("在方块内部时", EnumAdvancementTrigger.enter_block),
                 new ObjList("实体伤害玩家时", EnumAdvancementTrigger.entity_hurt_player),
                 new ObjList("实体杀死玩家时", EnumAdvancementTrigger.entity_killed_player),
                 new ObjList("仅使用/advancement指令时", EnumAdvancementTrigger.impossible),
                 new ObjList("背包变化时", EnumAdvancementTrigger.inventory_changed),
                 new ObjList("损失耐久度时", EnumAdvancementTrigger.item_durability_changed),
                 new ObjList("漂浮状态时", EnumAdvancementTrigger.levitation),
                 new ObjList("检查玩家位置，每刻(1/20s)时触发", EnumAdvancementTrigger.location),
                 new ObjList("从下界返回主世界时", EnumAdvancementTrigger.nether_travel),
                 new ObjList("放置方块时", EnumAdvancementTrigger.placed_block),
                 new ObjList("玩家伤害实体时", EnumAdvancementTrigger.player_hurt_entity),
                 new ObjList("玩家杀死实体时", EnumAdvancementTrigger.player_killed_entity),
                 new ObjList("玩家解锁配方时", EnumAdvancementTrigger.recipe_unlocked),
                 new ObjList("玩家上床睡觉时", EnumAdvancementTrigger.slept_in_bed),
                 new ObjList("玩家摆放/使用发射器召唤实体时", EnumAdvancementTrigger.summoned_entity),
                 new ObjList("驯服动物时", EnumAdvancementTrigger.tame_animal),
                 new ObjList("每刻(1/20s)时触发", EnumAdvancementTrigger.tick),
                 new ObjList("使用末影之眼时", EnumAdvancementTrigger.used_ender_eye),
                 new ObjList("使用图腾时", EnumAdvancementTrigger.used_totem),
                 new ObjList("与村民交易时", EnumAdvancementTrigger.villager_trade),
                 new ObjList("鱼竿钩住时", EnumAdvancementTrigger.fishing_rod_hooked),
                 new ObjList("引雷附魔攻击时", EnumAdvancementTrigger.channeled_lightning),
                 new ObjList("填充桶时", EnumAdvancementTrigger.filled_bucket),
                 new ObjList("摧毁蜂巢时", EnumAdvancementTrigger.bee_nest_destroyed),
                 new ObjList("抵御袭击时", EnumAdvancementTrigger.hero_of_the_village),
                 new ObjList("被弓弩击杀时（未实现）", EnumAdvancementTrigger.killed_by_crossbow),
                 new ObjList("安全掏蜂蜜时", EnumAdvancementTrigger.safely_harvest_honey),
                 new ObjList("射出弩箭", EnumAdvancementTrigger.shot_crossbow),
                 new ObjList("从方块上滑落", EnumAdvancementTrigger.slide_down_block),
                 new ObjList("触发袭击时", EnumAdvancementTrigger.voluntary_exile),
                 new ObjList("射击箭靶时（未实现）", EnumAdvancementTrigger.target_hit)
            };
        }
    }
}
