/*
 * Assembles the body of an item's tag compound, without braces, from the optional fields of an
 * Item. Each group (enchantments, attributes, potion effects, display, hide flags, books, skulls,
 * fireworks, entities, maps) is delegated to its own builder, and the pieces are joined with
 * commas in a fixed order. FuncItemSlot calls this with the slot's item id and wraps the result in
 * tag:{...}. An Item with nothing set yields an empty string.
 */
using System.Collections.Generic;
using System.Linq;

using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function.Block;
using MinecraftCommandHelper3Core.Function.Entity;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncItem
    {
        /// <summary>
        /// 生成Json文本
        /// </summary>
        /// <param name="item"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public static string Item(EnumItems item, MinecraftCommandHelper3Core.Base.Item items)
        {
            var item1 = new List<string>();
            //Info
            if (items.Unbreakable != null)
            {
                // Only a true value is written; false and null both leave Unbreakable out.
                if (items.Unbreakable.Value)
                {
                    item1.Add("Unbreakable:1");
                }
            }

            if (items.CanDestroy != null)
            {
                // Each entry is wrapped in quotes, so entries a and b become CanDestroy:["a","b"].
                // CanPlaceOn uses the same form.
                item1.Add($"CanDestroy:[{string.Join(",", items.CanDestroy.Select(t => $"\"{t}\"").ToList())}]");
            }

            if (items.CanPlaceOn != null)
            {
                item1.Add($"CanPlaceOn:[{string.Join(",", items.CanPlaceOn.Select(t => $"\"{t}\"").ToList())}]");
            }

            if (items.BlockEntityTag != null)
            {
                // The block and entity builders return bare key lists, so braces are added here to
                // make the compound.
                item1.Add($"BlockEntityTag:{{{FuncBlock.Block(items.BlockEntityTag)}}}");
            }

            if (items.Ench != null)
            {
                // The item id decides the key: an enchanted_book stores its list under
                // StoredEnchantments, and every other item uses Enchantments.
                item1.Add(item == EnumItems.enchanted_book
                    ? FuncEnchantment.StoredEnchantment(items.Ench)
                    : FuncEnchantment.Enchantment(items.Ench));
            }

            if (items.RepairCost != null)
            {
                item1.Add($"RepairCost:{items.RepairCost}");
            }

            if (items.AttributeModifiers != null)
            {
                // Passing Item makes the modifier list come out under the AttributeModifiers key.
                item1.Add(FuncAttribute.AttributeModifier(FuncAttributeType.Item, items.AttributeModifiers));
            }

            //药水效果
            if (items.StewEffects != null)
            {
                item1.Add(FuncSuspiciousStewEffects.Stew(items.StewEffects));
            }

            //药水效果
            if (items.CustomPotionEffects != null)
            {
                item1.Add(FuncPotionEffects.Potion(items.CustomPotionEffects));
            }

            //药水
            if (items.Potion != null)
            {
                // The potion name is quoted as given, with no namespace added.
                item1.Add($"Potion:\"{items.Potion}\"");
            }

            if (items.CustomPotionColor != null)
            {
                item1.Add($"CustomPotionColor:{items.CustomPotionColor}");
            }


            //展示
            if (items.Display != null)
            {
                item1.Add(FuncDisplay.Display(items.Display));
            }

            //HideFlags
            if (items.HideFlags != null)
            {
                item1.Add(FuncHideFlags.HideFlags(items.HideFlags));
            }

            //书与笔
            if (items.WrittenBook != null)
            {
                item1.Add(FuncWrittenBook.WrittenBook(items.WrittenBook));
            }

            //头颅方块
            if (items.SkullOwner != null)
            {
                item1.Add(FuncSkullOwner.SkullOwner(items.SkullOwner));
            }

            //烟花
            if (items.Firework != null)
            {
                item1.Add(FuncFirework.Firework(items.Firework));
            }

            //实体
            if (items.EntityTag != null)
            {
                item1.Add($"EntityTag:{{{FuncEntity.Entity(items.EntityTag)}}}");
            }

            //Map
            if (items.Map != null)
            {
                item1.Add(FuncMap.Map(items.Map));
            }

            return string.Join(",", item1);
        }
    }
}
