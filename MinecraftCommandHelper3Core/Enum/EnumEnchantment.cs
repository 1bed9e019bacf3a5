/*
 * Maps enchantments to Chinese display text in two forms. A list builder pairs a bilingual label
 * with each EnumEnchantment member, and a switch returns the text for a single member. Both are
 * stateless and independent of each other. The enum's member names, as given by ToString, are
 * lower-case and underscore-separated, for example fire_protection. Adding a member means
 * extending the enum, the list and the switch, because the switch sends any value without its own
 * case to the protection text.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumEnchantmentLang
    {
        /// <summary>
        /// Builds a new 38-entry list, one per EnumEnchantment member, in the order the enum is
        /// declared, so an entry's index equals its member's integer value; for instance index 11
        /// holds sharpness. Each label has the form Chinese name, space, English name in
        /// parentheses.
        /// </summary>
        public static System.Collections.Generic.List<Util.ObjList> GetName()
        {
            return new System.Collections.Generic.List<Util.ObjList>
            {
                new Util.ObjList("保护 (Protection)", EnumEnchantment.protection),
                new Util.ObjList("火焰保护 (Fire Protection)", EnumEnchantment.fire_protection),
                new Util.ObjList("摔落保护 (Feather Falling)", EnumEnchantment.feather_falling),
                new Util.ObjList("爆炸保护 (Blast Protection)", EnumEnchantment.blast_protection),
                new Util.ObjList("弹射物保护 (Projectile Protection)", EnumEnchantment.projectile_protection),
                new Util.ObjList("水下呼吸 (Respiration)", EnumEnchantment.respiration),
                new Util.ObjList("水下速掘 (Aqua Affinity)", EnumEnchantment.aqua_affinity),
                new Util.ObjList("荆棘 (Thorns)", EnumEnchantment.thorns),
                new Util.ObjList("深海探索者 (Depth Strider)", EnumEnchantment.depth_strider),
                new Util.ObjList("冰霜行者 (Frost Walker)", EnumEnchantment.frost_walker),
                new Util.ObjList("绑定诅咒 (Curse of Binding)", EnumEnchantment.binding_curse),
                new Util.ObjList("锋利 (Sharpness)", EnumEnchantment.sharpness),
                new Util.ObjList("亡灵杀手 (Smite)", EnumEnchantment.smite),
                new Util.ObjList("节肢杀手 (Bane of Arthropods)", EnumEnchantment.bane_of_arthropods),
                new Util.ObjList("击退 (Knockback)", EnumEnchantment.knockback),
                new Util.ObjList("火焰附加 (Fire Aspect)", EnumEnchantment.fire_aspect),
                new Util.ObjList("抢夺 (Looting)", EnumEnchantment.looting),
                new Util.ObjList("横扫之刃 (Sweeping Edge)", EnumEnchantment.sweeping),
                new Util.ObjList("效率 (Efficiency)", EnumEnchantment.efficiency),
                new Util.ObjList("精准采集 (Silk Touch)", EnumEnchantment.silk_touch),
                new Util.ObjList("耐久 (Unbreaking)", EnumEnchantment.unbreaking),
                new Util.ObjList("时运 (Fortune)", EnumEnchantment.fortune),
                new Util.ObjList("力量 (Power)", EnumEnchantment.power),
                new Util.ObjList("冲击 (Punch)", EnumEnchantment.punch),
                new Util.ObjList("火矢 (Flame)", EnumEnchantment.flame),
                new Util.ObjList("无限 (Infinity)", EnumEnchantment.infinity),
                new Util.ObjList("海之眷顾 (Luck of the Sea)", EnumEnchantment.luck_of_the_sea),
                new Util.ObjList("饵钓 (Lure)", EnumEnchantment.lure),
                new Util.ObjList("忠诚 (Loyalty)", EnumEnchantment.loyalty),
                new Util.ObjList("穿刺 (Impaling)", EnumEnchantment.impaling),
                new Util.ObjList("激流 (Riptide)", EnumEnchantment.riptide),
                new Util.ObjList("引雷 (Channeling)", EnumEnchantment.channeling),
                new Util.ObjList("经验修补 (Mending)", EnumEnchantment.mending),
                new Util.ObjList("消失诅咒 (Curse of Vanishing)", EnumEnchantment.vanishing_curse),
                new Util.ObjList("多重射击 (Multishot)", EnumEnchantment.multishot),
                new Util.ObjList("穿透 (Piercing)", EnumEnchantment.piercing),
                new Util.ObjList("快速装填 (Quick Charge)", EnumEnchantment.quick_charge),
                new Util.ObjList("灵魂疾行 (Soul Speed)", EnumEnchantment.soul_speed),
            };
        }

        /// <summary>
        /// Returns text for one enchantment without building the list. For most members it is only
        /// the Chinese part of the matching list label, for example sharpness gives 锋利, but as the
        /// cases below show the form varies, so it should not be assumed to match a list label.
        /// </summary>
        public static string GetName(EnumEnchantment enchantment)
        {
            switch (enchantment)
            {
                case EnumEnchantment.fire_protection:
                    return "火焰保护";
                case EnumEnchantment.feather_falling:
                    return "摔落保护";
                case EnumEnchantment.blast_protection:
                    return "爆炸保护";
                case EnumEnchantment.projectile_protection:
                    return "弹射物保护";
                case EnumEnchantment.respiration:
                    return "水下呼吸";
                case EnumEnchantment.aqua_affinity:
                    return "水下速掘";
                case EnumEnchantment.thorns:
                    return "荆棘";
                case EnumEnchantment.depth_strider:
                    return "深海探索者";
                case EnumEnchantment.frost_walker:
                    return "冰霜行者";
                case EnumEnchantment.binding_curse:
                    return "绑定诅咒";
                case EnumEnchantment.sharpness:
                    return "锋利";
                case EnumEnchantment.smite:
                    return "亡灵杀手";
                case EnumEnchantment.bane_of_arthropods:
                    return "节肢杀手";
                case EnumEnchantment.knockback:
                    return "击退";
                case EnumEnchantment.fire_aspect:
                    return "火焰附加";
                case EnumEnchantment.looting:
                    return "抢夺";
                case EnumEnchantment.sweeping:
                    return "横扫之刃";
                case EnumEnchantment.efficiency:
                    return "效率";
                case EnumEnchantment.silk_touch:
                    return "精准采集";
                case EnumEnchantment.unbreaking:
                    return "耐久";
                case EnumEnchantment.fortune:
                    return "时运";
                case EnumEnchantment.power:
                    return "力量";
                case EnumEnchantment.punch:
                    return "冲击";
                case EnumEnchantment.flame:
                    return "火矢";
                case EnumEnchantment.infinity:
                    return "无限";
                case EnumEnchantment.luck_of_the_sea:
                    return "海之眷顾";
                case EnumEnchantment.lure:
                    return "饵钓";
                case EnumEnchantment.loyalty:
                    // loyalty, impaling, riptide and channeling return the English name only; for
                    // example loyalty gives Loyalty, the word inside the parentheses of its list
                    // label.
                    return "Loyalty";
                case EnumEnchantment.impaling:
                    return "Impaling";
                case EnumEnchantment.riptide:
                    return "Riptide";
                case EnumEnchantment.channeling:
                    return "Channeling";
                case EnumEnchantment.mending:
                    return "经验修补";
                case EnumEnchantment.vanishing_curse:
                    return "消失诅咒";
                case EnumEnchantment.multishot:
                    // multishot, piercing, quick_charge and soul_speed return the full bilingual
                    // text, identical to their labels in the list from GetName().
                    return "多重射击 (Multishot)";
                case EnumEnchantment.piercing:
                    return "穿透 (Piercing)";
                case EnumEnchantment.quick_charge:
                    return "快速装填 (Quick Charge)";
                case EnumEnchantment.soul_speed:
                    return "灵魂疾行 (Soul Speed)";
                // protection shares its branch with default, so protection and any value with no
                // case, such as (EnumEnchantment)99, return 保护 instead of throwing. A member added
                // to the enum without a case here would also show this text.
                case EnumEnchantment.protection:
                default:
                    return "保护";
            }
        }
    }

    /// <summary>
    /// Members take implicit values 0 to 37 in declaration order, and GetName() lists them in the
    /// same order; reordering members here shifts both the values and that index match.
    /// </summary>
    public enum EnumEnchantment
    {
        /// <summary>
        /// protection has value 0, so it is this enum's default value as well as the text the
        /// switch falls back to.
        /// </summary>
        protection,
        fire_protection,
        feather_falling,
        blast_protection,
        projectile_protection,
        respiration,
        aqua_affinity,
        thorns,
        depth_strider,
        frost_walker,
        binding_curse,
        sharpness,
        smite,
        bane_of_arthropods,
        knockback,
        fire_aspect,
        looting,
        sweeping,
        efficiency,
        silk_touch,
        unbreaking,
        fortune,
        power,
        punch,
        flame,
        infinity,
        luck_of_the_sea,
        lure,
        loyalty,
        impaling,
        riptide,
        channeling,
        mending,
        vanishing_curse,
        /// <summary>
        /// The last four members take values 34 to 37. A member appended after soul_speed would get
        /// 38 and needs its own list entry and switch case, or the switch returns the protection
        /// text for it.
        /// </summary>
        multishot,
        piercing,
        quick_charge,
        soul_speed
    }
}
