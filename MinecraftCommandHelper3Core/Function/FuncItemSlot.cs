/*
 * Renders an item stack as Count and Slot (each with a b suffix, left out when unset), the id, and
 * an optional tag.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Base;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncItemSlot
    {
        /// <summary>
        /// 生成Json文本
        /// </summary>
        /// <param name="itemSlot"></param>
        /// <returns></returns>
        public static string ItemSlot(ItemSlot itemSlot)
        {
            var item = new List<string>();
            if (itemSlot.Count != null)
            {
                item.Add($"Count:{itemSlot.Count}b");
            }

            if (itemSlot.Slot != null)
            {
                item.Add($"Slot:{itemSlot.Slot}b");
            }

            // The id is always written, so the result is never empty. Any text minecraftstring in
            // its name is replaced by string.
            item.Add($"id:\"{itemSlot.Id.ToString().Replace("minecraftstring", "string")}\"");

            if (itemSlot.Tag != null)
            {
                // Passing the id lets FuncItem pick the enchanted-book key.
                item.Add($"tag:{{{FuncItem.Item(itemSlot.Id, itemSlot.Tag)}}}");
            }

            return string.Join(",", item);
        }
    }
}
