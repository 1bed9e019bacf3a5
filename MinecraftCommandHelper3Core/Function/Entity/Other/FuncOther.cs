/*
 * Serializes three non-living entities (falling blocks, dropped items and experience orbs) into
 * comma-separated SNBT fragments. Each set property gives one entry, and the result is an empty
 * string when nothing is set.
 */
using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Base.Entity.Other;

namespace MinecraftCommandHelper3Core.Function.Entity.Other
{
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncFallingBlock
    {
        /// <summary>
        /// 下落的方块
        /// </summary>
        /// <param name="fallingBlock"></param>
        /// <returns></returns>
        public static string FallingBlock(Base.Entity.Other.FallingBlock fallingBlock)
        {
            List<string> AllNbt = new List<string>();
            if (fallingBlock.Block != null)
            {
                // The block name is written in quotes exactly as stored, so "stone" gives
                // Block:"stone".
                AllNbt.Add($"Block:\"{fallingBlock.Block}\"");
            }
            if (fallingBlock.TileEntityData != null)
            {
                // The tile-entity data is built by Block.FuncBlock and wrapped in literal braces.
                AllNbt.Add($"TileEntityData:{{{Block.FuncBlock.Block(fallingBlock.TileEntityData)}}}");
            }
            if (fallingBlock.Time != null)
            {
                AllNbt.Add($"Time:{fallingBlock.Time}");
            }
            if (fallingBlock.DropItem != null)
            {
                AllNbt.Add(fallingBlock.DropItem.Value ? "DropItem:1b" : "DropItem:0b");
            }
            if (fallingBlock.HurtEntities != null)
            {
                AllNbt.Add(fallingBlock.HurtEntities.Value ? "HurtEntities:1b" : "HurtEntities:0b");
            }
            if (fallingBlock.FallHurtMax != null)
            {
                AllNbt.Add($"FallHurtMax:{fallingBlock.FallHurtMax}");
            }
            if (fallingBlock.FallHurtAmount != null)
            {
                // This value uses two decimals, unlike most rounding in this code, and is tagged
                // as a float, so 1.256 gives "FallHurtAmount:1.26f".
                AllNbt.Add($"FallHurtAmount:{Math.Round(fallingBlock.FallHurtAmount.Value, 2)}f");
            }
            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncItem
    {
        /// <summary>
        /// 掉落物
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static string Item(Base.Entity.Other.Item item)
        {
            List<string> AllNbt = new List<string>();
            if (item.Age != null)
            {
                // Age, Health and PickupDelay of a dropped item are all shorts, so PickupDelay 40
                // gives "PickupDelay:40s".
                AllNbt.Add($"Age:{item.Age}s");
            }
            if (item.Health != null)
            {
                AllNbt.Add($"Health:{item.Health}s");
            }
            if (item.PickupDelay != null)
            {
                AllNbt.Add($"PickupDelay:{item.PickupDelay}s");
            }
            if (item.Owner != null)
            {
                // The Owner and Thrower key arguments each end with one U+200C character and are
                // passed unchanged to FuncUuidLeastMost.
                AllNbt.Add(FuncUuidLeastMost.UuidLeastMost(item.Owner, "Owner\u200C"));
            }
            if (item.Thrower != null)
            {
                AllNbt.Add(FuncUuidLeastMost.UuidLeastMost(item.Thrower, "Thrower\u200C"));
            }
            if (item.AnItem != null)
            {
                // The item compound's inner fields come from ItemSlot and are wrapped here as
                // "Item:{...}".
                AllNbt.Add($"Item:{{{FuncItemSlot.ItemSlot(item.AnItem)}}}");
            }
            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncXpOrb
    {
        /// <summary>
        /// 经验球
        /// </summary>
        /// <param name="xpOrb"></param>
        /// <returns></returns>
        public static string XpOrb(Base.Entity.Other.XpOrb xpOrb)
        {
            List<string> AllNbt = new List<string>();
            if (xpOrb.Age != null)
            {
                AllNbt.Add($"Age:{xpOrb.Age}s");
            }
            if (xpOrb.Health != null)
            {
                // An orb's Health is written with the byte suffix, whereas a dropped item's Health
                // uses s, so 5 gives "Health:5b".
                AllNbt.Add($"Health:{xpOrb.Health}b");
            }
            if (xpOrb.Value != null)
            {
                AllNbt.Add($"Value:{xpOrb.Value}s");
            }
            return string.Join(",", AllNbt);
        }
    }
}
