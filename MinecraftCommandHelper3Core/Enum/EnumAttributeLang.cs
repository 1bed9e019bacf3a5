/*
 * Provides the labelled choices that describe an attribute modifier: which attribute, which
 * equipment slot and which operation. Each of the three static methods returns a new ObjList list,
 * and nothing is shared between them.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;
namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumAttributeLang
    {
        /// <summary>
        /// Twelve attributes. The enum names carry a generic_, horse_ or zombie_ prefix, and the
        /// label gives only the Chinese description.
        /// </summary>
        public static List<ObjList> GetName()
        {
            return new List<ObjList>()
            {
               new ObjList("最大血量",EnumAttribute.generic_maxHealth),
               new ObjList("追踪玩家半径",EnumAttribute.generic_followRange),
               new ObjList("抗击退",EnumAttribute.generic_knockbackResistance),
               new ObjList("移动速度",EnumAttribute.generic_movementSpeed),
               new ObjList("攻击伤害",EnumAttribute.generic_attackDamage),
               new ObjList("盔甲防御",EnumAttribute.generic_armor),
               new ObjList("盔甲韧性",EnumAttribute.generic_armorToughness),
               new ObjList("攻击速度",EnumAttribute.generic_attackSpeed),
               new ObjList("幸运值",EnumAttribute.generic_luck),
               new ObjList("飞行速度",EnumAttribute.generic_flyingSpeed),
               new ObjList("马跳跃高度",EnumAttribute.horse_jumpStrength),
               new ObjList("僵尸生成可能性",EnumAttribute.zombie_spawnReinforcements)
            };
        }
        public static List<ObjList> GetSlotName()
        {
            return new List<ObjList>()
            {
                new ObjList("主手",EnumAttributeSlot.mainhand),
                new ObjList("副手",EnumAttributeSlot.offhand),
                new ObjList("头部",EnumAttributeSlot.head),
                new ObjList("胸部",EnumAttributeSlot.chest),
                new ObjList("腿部",EnumAttributeSlot.legs),
                new ObjList("脚部",EnumAttributeSlot.feet)
            };
        }
        /// <summary>
        /// Each label carries the operation's number (0, 1 or 2) and its formula. With base 20 and
        /// two modifiers of 0.5, Additive gives 20 + 0.5 + 0.5 = 21, Multiplicative gives 20 * (1 +
        /// 0.5 + 0.5) = 40, and Multiplicative2 gives 20 * 1.5 * 1.5 = 45.
        /// </summary>
        public static List<ObjList> GetOperationName()
        {
            return new List<ObjList>()
            {
                new ObjList("0:增量计算 (Base + Attribute1 + Attribute2)",EnumAttributeOperation.Additive),
                new ObjList("1:倍率计算 (Base * (1 + Attr1 + Attr2))",EnumAttributeOperation.Multiplicative),
                new ObjList("2:叠加计算 (Base * (1 + Attr1) * (1 + Attr2))",EnumAttributeOperation.Multiplicative2)
            };
        }
    }
}
