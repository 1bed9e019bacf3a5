/*
 * Renders a potion slot by reusing FuncItemSlot for Count, Slot and id, then adding a tag built by
 * FuncItemPotion.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Base;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncPotionSlot
    {
        /// <summary>
        /// 生成Json文本
        /// </summary>
        /// <param name="potionSlot"></param>
        /// <returns></returns>
        public static string PotionSlot(MinecraftCommandHelper3Core.Base.PotionSlot potionSlot)
        {
            var item = new List<string>();
            //使用慢慢生成的材料
            ((ItemSlot)potionSlot).Tag = null;
            var nullItem = FuncItemSlot.ItemSlot(potionSlot);
            if (!string.IsNullOrWhiteSpace(nullItem))
            {
                item.Add(nullItem);
            }

            if (potionSlot.Tag != null)
            {
                item.Add($"tag:{{{FuncItemPotion.ItemPotion(potionSlot.Tag)}}}");
            }

            return string.Join(",", item);
        }
    }
}
