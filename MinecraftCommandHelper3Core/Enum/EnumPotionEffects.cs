/*
 * Supplies the status effect choices. The enum numbers 32 effects from 1 upward in declaration
 * order, and GetName pairs each with a bilingual label through ObjList. The label list follows the
 * enum order exactly, so list position i holds the member whose value is i + 1.
 */
using MinecraftCommandHelper3Core.Util;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumPotionEffectsLang
    {
        /// <summary>
        /// Returns a new 32-entry list on each call, so changes a caller makes to it stay local.
        /// Example: index 0 is speed with value 1, and the last index, 31, is hero_of_the_village
        /// with value 32.
        /// </summary>
        public static List<ObjList> GetName()
        {
            // Labels may differ from member names: unluck is shown as Bad Luck.
            return new List<ObjList>()
            {
                new ObjList("速度 (Speed)",EnumPotionEffects.speed),
                new ObjList("缓慢 (Slowness)",EnumPotionEffects.slowness),
                new ObjList("急迫 (Haste)",EnumPotionEffects.haste),
                new ObjList("挖掘疲劳 (Mining Fatigue)",EnumPotionEffects.mining_fatigue),
                new ObjList("力量 (Strength)",EnumPotionEffects.strength),
                new ObjList("瞬间治疗 (Instant Health)",EnumPotionEffects.instant_health),
                new ObjList("瞬间伤害 (Instant Damage)",EnumPotionEffects.instant_damage),
                new ObjList("跳跃提升 (Jump Boost)",EnumPotionEffects.jump_boost),
                new ObjList("反胃 (Nausea)",EnumPotionEffects.nausea),
                new ObjList("生命恢复 (Regeneration)",EnumPotionEffects.regeneration),
                new ObjList("抗性提升 (Resistance)",EnumPotionEffects.resistance),
                new ObjList("防火 (Fire Resistance)",EnumPotionEffects.fire_resistance),
                new ObjList("水下呼吸 (Water Breathing)",EnumPotionEffects.water_breathing),
                new ObjList("隐身 (Invisibility)",EnumPotionEffects.invisibility),
                new ObjList("失明 (Blindness)",EnumPotionEffects.blindness),
                new ObjList("夜视 (Night Vision)",EnumPotionEffects.night_vision),
                new ObjList("饥饿 (Hunger)",EnumPotionEffects.hunger),
                new ObjList("虚弱 (Weakness)",EnumPotionEffects.weakness),
                new ObjList("中毒 (Poison)",EnumPotionEffects.poison),
                new ObjList("凋零 (Wither)",EnumPotionEffects.wither),
                new ObjList("生命提升 (Health Boost)",EnumPotionEffects.health_boost),
                new ObjList("伤害吸收 (Absorption)",EnumPotionEffects.absorption),
                new ObjList("饱和 (Saturation)",EnumPotionEffects.saturation),
                new ObjList("发光 (Glowing)",EnumPotionEffects.glowing),
                new ObjList("飘浮 (Levitation)",EnumPotionEffects.levitation),
                new ObjList("幸运 (Luck)",EnumPotionEffects.luck),
                new ObjList("霉运 (Bad Luck)",EnumPotionEffects.unluck),
                new ObjList("缓降 (Slow Falling)",EnumPotionEffects.slow_falling),
                new ObjList("潮涌能量 (Conduit Power)",EnumPotionEffects.conduit_power),
                new ObjList("海豚的恩惠 (Dolphins Grace)",EnumPotionEffects.dolphins_grace),
                new ObjList("不祥之兆 (Bad Omen)",EnumPotionEffects.bad_omen),
                new ObjList("村庄英雄 (Hero Of The Village)",EnumPotionEffects.hero_of_the_village)
            };
        }
    }

    /// <summary>
    /// speed = 1 starts the count, and each later member is one more than the one before it.
    /// Nothing is numbered 0, so default(EnumPotionEffects) matches no named member and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    public enum EnumPotionEffects
    {
        speed = 1,
        slowness,
        haste,
        mining_fatigue,
        strength,
        instant_health,
        instant_damage,
        jump_boost,
        nausea,
        regeneration,
        resistance,
        fire_resistance,
        water_breathing,
        invisibility,
        blindness,
        night_vision,
        hunger,
        weakness,
        poison,
        wither,
        health_boost,
        absorption,
        saturation,
        glowing,
        levitation,
        luck,
        unluck,
        slow_falling,
        conduit_power,
        dolphins_grace,
        bad_omen,
        /// <summary>
        /// hero_of_the_village ends the count at 32; a member added after it would take 33 and
        /// would need a matching label appended in GetName.
        /// </summary>
        hero_of_the_village
    }
}
