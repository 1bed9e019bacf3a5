/*
 * Renders a mob's hand and armor items and their drop chances as fixed-length SNBT lists. Item
 * lists keep every slot and write {} for an empty one, so positions stay stable; item contents
 * come from FuncItemSlot.ItemSlot. Drop chances fall back to 0.085 when unset and are rounded to
 * three decimals with an f suffix.
 */
using MinecraftCommandHelper3Core.Base.Entity;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity
{
    public static class FuncEquipment
    {
        /// <summary>
        /// 物品栏 手
        /// </summary>
        public static string EquipmentHand(EquipmentHand equipment)
        {
            // There are always two entries, main hand first, then off hand. With only an off-hand
            // item the list is [{},{...}].
            var l = new List<string>
            {
                equipment.MainHand == null ? "{}" : "{" + FuncItemSlot.ItemSlot(equipment.MainHand) + "}",
                equipment.OffHand == null ? "{}" : "{" + FuncItemSlot.ItemSlot(equipment.OffHand) + "}"
            };
            return "HandItems:[" + string.Join(",", l) + "]";
        }

        /// <summary>
        /// 物品栏 护甲
        /// </summary>
        public static string EquipmentArmor(EquipmentArmor equipment)
        {
            // There are always four entries in the order feet, legs, chest, head; the position
            // alone says which slot an item fills.
            var l = new List<string>
            {
                equipment.FeetArmor == null ? "{}" : "{" + FuncItemSlot.ItemSlot(equipment.FeetArmor) + "}",
                equipment.LegArmor == null ? "{}" : "{" + FuncItemSlot.ItemSlot(equipment.LegArmor) + "}",
                equipment.ChestArmor == null ? "{}" : "{" + FuncItemSlot.ItemSlot(equipment.ChestArmor) + "}",
                equipment.HeadArmor == null ? "{}" : "{" + FuncItemSlot.ItemSlot(equipment.HeadArmor) + "}"
            };
            return "ArmorItems:[" + string.Join(",", l) + "]";
        }

        /// <summary>
        /// 物品栏 几率掉落 手
        /// </summary>
        public static string EquipmentDropChanceHand(EquipmentDropChanceHand equipment)
        {
            // Unset chances default to 0.085, so MainHand null and OffHand 0.5 give
            // HandDropChances:[0.085f,0.5f].
            float mainHand = equipment.MainHand ?? 0.085f;
            float offHand = equipment.OffHand ?? 0.085f;
            var l = new List<string>
            {
                $"{Math.Round(mainHand, 3)}f",
                $"{Math.Round(offHand, 3)}f"
            };
            return "HandDropChances:[" + string.Join(",", l) + "]";
        }

        /// <summary>
        /// 物品栏 几率掉落 甲
        /// </summary>
        public static string EquipmentDropChanceArmor(EquipmentDropChanceArmor equipment)
        {
            // Uses the same default and rounding as the hand chances, for the four armor slots in
            // feet-to-head order.
            float feetArmor = equipment.FeetArmor ?? 0.085f;
            float legArmor = equipment.LegArmor ?? 0.085f;
            float chestArmor = equipment.ChestArmor ?? 0.085f;
            float headArmor = equipment.HeadArmor ?? 0.085f;
            var l = new List<string>
            {
                $"{Math.Round(feetArmor, 3)}f",
                $"{Math.Round(legArmor, 3)}f",
                $"{Math.Round(chestArmor, 3)}f",
                $"{Math.Round(headArmor, 3)}f"
            };
            return "ArmorDropChances:[" + string.Join(",", l) + "]";
        }
    }
}
