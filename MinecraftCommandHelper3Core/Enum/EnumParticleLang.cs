/*
 * Supplies captions for particle commands. GetName pairs each listed EnumParticle member with a
 * caption. GetModeName pairs the two EnumParticleMode members, normal and force, with 标准模式
 * (standard mode) and 强制模式 (forced mode). Both methods are static, keep no fields and build a new
 * list on every call, so they can be called in any order and callers may edit what they get back.
 */
using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// Holds only static list builders, and nothing is cached between calls.
    /// </summary>
    public static class EnumParticleLang
    {
        /// <summary>
        /// Each caption is a bracketed English name followed by Chinese text that lists in-game
        /// sources of the particle. The bracketed name does not follow the enum member: [Droplet]
        /// pairs with rain, [Townaura] with mycelium, and [Explode/Snowshovel/Poof] gives three
        /// names for the single member poof.
        /// </summary>
        public static List<ObjList> GetName()
        {
            // Bracket names alone can mislead. [HugeExplosion] maps to explosion_emitter while
            // [LargeExplode] maps to explosion. [DripLava] and [Lava] share the description 熔岩
            // (lava) but map to dripping_lava and lava. Their captions stay distinct only because
            // of the bracket text. A new particle appended at the end becomes the last item of the
            // returned list.
            return new List<ObjList>
            {
                new ObjList("[AngryVillager] 在村庄中攻击村民", EnumParticle.angry_villager),
                new ObjList("[Barrier] 屏障", EnumParticle.barrier),
                new ObjList("[Blockcrack] 摧毁方块、疾跑、行走的铁傀儡", EnumParticle.block),
                new ObjList("[Bubble] 水中的实体、守卫者激光、钓鱼", EnumParticle.bubble),
                new ObjList("[BubbleColumnUp] 水中的灵魂沙", EnumParticle.bubble_column_up),
                new ObjList("[BubblePop] 气泡柱的顶部", EnumParticle.bubble_pop),
                new ObjList("[Cloud] 生物死亡", EnumParticle.cloud),
                new ObjList("[CurrentDown] 水中的岩浆块", EnumParticle.current_down),
                new ObjList("[Crit] 暴击、弓箭、尖牙", EnumParticle.crit),
                new ObjList("[DamageIndicator] 被玩家的近战攻击击中的生物", EnumParticle.damage_indicator),
                new ObjList("[DragonBreath] 末影龙的龙息、末影龙火球", EnumParticle.dragon_breath),
                new ObjList("[DripLava] 熔岩", EnumParticle.dripping_lava),
                new ObjList("[DripWater] 水、湿海绵、下雨时的树叶", EnumParticle.dripping_water),
                new ObjList("[Droplet] 雨", EnumParticle.rain),
                new ObjList("[EnchantmentTable] 靠近书架的附魔台", EnumParticle.enchant),
                new ObjList("[EndRod] 末地烛、潜影贝导弹", EnumParticle.end_rod),
                new ObjList("[Explode/Snowshovel/Poof] 爆炸、生物死亡、被刷怪箱生成的生物、蠹虫钻入方块", EnumParticle.poof),
                new ObjList("[FallingDust] 不稳定的沙、砂砾、混凝土粉末和铁砧", EnumParticle.falling_dust),
                new ObjList("[FireworksSpark] 烟花火箭的尾迹和爆炸", EnumParticle.firework),
                new ObjList("[Flame] 火把、熔炉、岩浆怪和刷怪箱", EnumParticle.flame),
                new ObjList("[HappyVillager] 骨粉、与村民交易、喂养幼年动物", EnumParticle.happy_villager),
                new ObjList("[Heart] 繁殖、驯服", EnumParticle.heart),
                new ObjList("[HugeExplosion] 爆炸、末影龙死亡", EnumParticle.explosion_emitter),
                new ObjList("[IconCrack] 进食、扔出的鸡蛋、喷溅药水、末影之眼、工具损坏", EnumParticle.item),
                new ObjList("[SquidInk] 鱿鱼墨汁", EnumParticle.squid_ink),
                new ObjList("[InstantSpell] 瞬间治疗/瞬间伤害喷溅药水和滞留药水、光灵箭", EnumParticle.instant_effect),
                new ObjList("[LargeExplode] 爆炸、恶魂火球、凋灵之首、末影龙死亡、为哞菇剪蘑菇", EnumParticle.explosion),
                new ObjList("[LargeSmoke] 火、动力矿车、烈焰人、水流入岩浆、岩浆流入水", EnumParticle.large_smoke),
                new ObjList("[Lava] 熔岩", EnumParticle.lava),
                new ObjList("[MagicCrit] 附有锋利、亡灵杀手或节肢杀手的剑和斧", EnumParticle.enchanted_hit),
                new ObjList("[MobAppearance] 远古守卫者", EnumParticle.elder_guardian),
                new ObjList("[MobSpell] 状态效果、滞留药水、淬药的箭、交易、凋灵盔甲", EnumParticle.entity_effect),
                new ObjList("[MobSpellAmbient] 信标效果", EnumParticle.ambient_entity_effect),
                new ObjList("[Note] 音符盒", EnumParticle.note),
                new ObjList("[Portal] 下界传送门、末影人、末影螨、末影珍珠、末影之眼、末影箱、龙蛋、进食、紫颂果、末地折跃门", EnumParticle.portal),
                new ObjList("[RedDust] 红石矿石、充能的红石、红石火把、充能的红石中继器", EnumParticle.dust),
                new ObjList("[Slime] 史莱姆", EnumParticle.item_slime),
                new ObjList("[Smoke] 火把、点燃的TNT、漏斗、发射器、末地传送门、酿造台等", EnumParticle.smoke),
                new ObjList("[SnowballPoof] 扔出去的雪球、创造凋灵、创造铁傀儡", EnumParticle.item_snowball),
                new ObjList("[Spell] 喷溅药水、滞留药水、附魔之瓶、唤魔者", EnumParticle.effect),
                new ObjList("[Spit] 羊驼攻击", EnumParticle.spit),
                new ObjList("[Splash] 水中的实体、游泳上岸后的狼、船", EnumParticle.splash),
                new ObjList("[Suspended] 水下", EnumParticle.underwater),
                new ObjList("[SweepAttack] 剑", EnumParticle.sweep_attack),
                new ObjList("[Totem] 不死图腾", EnumParticle.totem_of_undying),
                new ObjList("[Townaura] 菌丝", EnumParticle.mycelium),
                new ObjList("[Wake] 钓鱼", EnumParticle.fishing),
                new ObjList("[WitchMagic] 女巫", EnumParticle.witch),
                new ObjList("[Nautilus] 激活的潮涌核心", EnumParticle.nautilus),
                new ObjList("[Dolphin] 海豚游泳", EnumParticle.dolphin),
                new ObjList("[Sneeze] 幼年熊猫打喷嚏", EnumParticle.sneeze),
                new ObjList("[CampfireCosySmoke] 营火产生的烟雾", EnumParticle.campfire_cosy_smoke),
                new ObjList("[CampfireSignalSmoke] ", EnumParticle.campfire_signal_smoke),
                new ObjList("[Dripping Honey] ", EnumParticle.dripping_honey),
                new ObjList("[Landing Honey] ", EnumParticle.landing_honey),
                new ObjList("[Falling Honey] ", EnumParticle.falling_honey),
                new ObjList("[Falling Nectar] ", EnumParticle.falling_nectar),
                new ObjList("[Soul Fire Flame] 灵魂火把", EnumParticle.soul_fire_flame),
                new ObjList("[Soul] 穿戴灵魂疾行附魔靴子的实体在灵魂沙或灵魂土上行走", EnumParticle.soul),
                new ObjList("[Ash] ", EnumParticle.ash),
                new ObjList("[White Ash] ", EnumParticle.white_ash),
                new ObjList("[Crimson Spore] ", EnumParticle.crimson_spore),
                new ObjList("[Warped Spore] ", EnumParticle.warped_spore),
                new ObjList("[Dripping Obsidian Tear] ", EnumParticle.dripping_obsidian_tear),
                new ObjList("[Falling Obsidian Tear] ", EnumParticle.falling_obsidian_tear),
                new ObjList("[Landing Obsidian Tear] ", EnumParticle.landing_obsidian_tear),
            };
        }

        /// <summary>
        /// Builds a separate list for the particle display mode. It is independent of GetName, so a
        /// caller that needs both particle and mode choices calls each method once.
        /// </summary>
        public static List<ObjList> GetModeName()
        {
            // Order is normal first, then force, so index 0 of the returned list is the standard
            // mode.
            return new List<ObjList>
            {
                new ObjList("标准模式", EnumParticleMode.normal),
                new ObjList("强制模式", EnumParticleMode.force)
            };
        }
    }
}
