/*
 * Supplies the potion choices as a fixed table. The enum lists 43 potion kinds, numbered from 0 in
 * declaration order. GetName pairs each one with a bilingual label (Chinese, then English in
 * parentheses) through ObjList. The list is written in the same order as the enum, so position i
 * in it holds the member whose value is i; reordering one side without the other breaks that
 * match.
 */
using MinecraftCommandHelper3Core.Util;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// Holds only the label table and keeps no state, so GetName can be called at any time and in
    /// any order.
    /// </summary>
    public static class EnumPotionLang
    {
        /// <summary>
        /// Builds a fresh list of 43 entries on every call, so a caller may add to, remove from or
        /// sort its copy without changing what the next caller gets. Example: index 4 holds the
        /// awkward label with EnumPotion.awkward, whose value is also 4.
        /// </summary>
        public static List<ObjList> GetName()
        {
            // Labels need not mirror member names: healing is shown as Instant Health, and strong
            // variants carry II.
            return new List<ObjList>()
            {
                new ObjList("不可酿造的药水 (Uncraftable Potion)",EnumPotion.empty),
                new ObjList("水瓶 (Water Bottle)",EnumPotion.water),
                new ObjList("平凡的药水 (Mundane Potion)",EnumPotion.mundane),
                new ObjList("浓稠的药水 (Thick Potion)",EnumPotion.thick),
                new ObjList("粗制的药水 (Awkward Potion)",EnumPotion.awkward),
                new ObjList("夜视药水 (Night Vision)",EnumPotion.night_vision),
                new ObjList("延长夜视药水 (Long Night Vision)",EnumPotion.long_night_vision),
                new ObjList("隐身药水 (Invisibility)",EnumPotion.invisibility),
                new ObjList("延长隐身药水 (Long Invisibility)",EnumPotion.long_invisibility),
                new ObjList("跳跃药水 (Leaping)",EnumPotion.leaping),
                new ObjList("跳跃药水 II (Strong Leaping)",EnumPotion.strong_leaping),
                new ObjList("延长跳跃药水 (Long Leaping)",EnumPotion.long_leaping),
                new ObjList("抗火药水 (Fire Resistance)",EnumPotion.fire_resistance),
                new ObjList("延长抗火药水 (Long Fire Resistance)",EnumPotion.long_fire_resistance),
                new ObjList("迅捷药水 (Swiftness)",EnumPotion.swiftness),
                new ObjList("迅捷药水 II (Strong Swiftness)",EnumPotion.strong_swiftness),
                new ObjList("延长迅捷药水 (Long Swiftness)",EnumPotion.long_swiftness),
                new ObjList("迟缓药水 (Slowness)",EnumPotion.slowness),
                new ObjList("迟缓药水 II (Strong Slowness)",EnumPotion.strong_slowness),
                new ObjList("延长迟缓药水 (Long Slowness)",EnumPotion.long_slowness),
                new ObjList("神龟药水 (The Turtle Master)",EnumPotion.turtle_master),
                new ObjList("神龟药水 II (Strong The Turtle Master)",EnumPotion.strong_turtle_master),
                new ObjList("延长神龟药水 (Long The Turtle Master)",EnumPotion.long_turtle_master),
                new ObjList("水肺药水 (Water Breathing)",EnumPotion.water_breathing),
                new ObjList("延长水肺药水 (Long Water Breathing)",EnumPotion.long_water_breathing),
                new ObjList("治疗药水 (Instant Health)",EnumPotion.healing),
                new ObjList("治疗药水 II (Strong Instant Health)",EnumPotion.strong_healing),
                new ObjList("伤害药水 (Harming)",EnumPotion.harming),
                new ObjList("伤害药水 II (Strong Harming)",EnumPotion.strong_harming),
                new ObjList("剧毒药水 (Poison)",EnumPotion.poison),
                new ObjList("剧毒药水 II (Strong Poison)",EnumPotion.strong_poison),
                new ObjList("延长剧毒药水 (Long Poison)",EnumPotion.long_poison),
                new ObjList("再生药水 (Regeneration)",EnumPotion.regeneration),
                new ObjList("再生药水 II (Strong Regeneration)",EnumPotion.strong_regeneration),
                new ObjList("延长再生药水 (Long Regeneration)",EnumPotion.long_regeneration),
                new ObjList("力量药水 (Strength)",EnumPotion.strength),
                new ObjList("力量药水 II (Strong Strength)",EnumPotion.strong_strength),
                new ObjList("延长力量药水 (Long Strength)",EnumPotion.long_strength),
                new ObjList("虚弱药水 (Weakness)",EnumPotion.weakness),
                new ObjList("延长虚弱药水 (Long Weakness)",EnumPotion.long_weakness),
                new ObjList("幸运药水 (Luck)",EnumPotion.luck),
                new ObjList("缓降药水 (Slow Falling)",EnumPotion.slow_falling),
                new ObjList("延长缓降药水 (Long Slow Falling)",EnumPotion.long_slow_falling)
            };
        }
    }

    /// <summary>
    /// No values are assigned, so members count up from empty = 0 to long_slow_falling = 42. Member
    /// names are lower snake case, so ToString() on a member yields text such as long_night_vision.
    /// </summary>
    public enum EnumPotion
    {
        /// <summary>
        /// Being value 0, empty is also what default(EnumPotion) or an unset field of this type
        /// holds.
        /// </summary>
        empty,
        water,
        mundane,
        thick,
        awkward,
        night_vision,
        long_night_vision,
        invisibility,
        long_invisibility,
        leaping,
        strong_leaping,
        long_leaping,
        fire_resistance,
        long_fire_resistance,
        swiftness,
        strong_swiftness,
        long_swiftness,
        slowness,
        strong_slowness,
        long_slowness,
        turtle_master,
        strong_turtle_master,
        long_turtle_master,
        water_breathing,
        long_water_breathing,
        healing,
        strong_healing,
        harming,
        strong_harming,
        poison,
        strong_poison,
        long_poison,
        regeneration,
        strong_regeneration,
        long_regeneration,
        strength,
        strong_strength,
        long_strength,
        weakness,
        long_weakness,
        luck,
        slow_falling,
        /// <summary>
        /// long_slow_falling is 42; a member appended after it would take 43 and would need its own
        /// entry at the end of the GetName list to keep positions aligned.
        /// </summary>
        long_slow_falling
    }
}
