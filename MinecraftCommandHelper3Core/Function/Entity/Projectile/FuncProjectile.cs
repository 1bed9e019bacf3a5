/*
 * Serializes projectile entities into comma-separated SNBT fragments, adding an entry only for
 * each property that is set. FuncArrowSpectral and FuncTrident pass their argument to
 * FuncArrow.Arrow, so the shared arrow fields come first and their own fields are appended after.
 * The other projectiles stand alone. UUIDs, item slots and potion data are delegated to
 * FuncUuidLeastMost, FuncItemSlot, FuncItemPotion and FuncPotionSlot, and the rounding keeps
 * doubles to one or two decimals.
 */
using MinecraftCommandHelper3Core.Base.Entity.Projectile;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Projectile
{
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncArrow
    {
        /// <summary>
        /// 箭
        /// </summary>
        /// <param name="arrow"></param>
        /// <returns></returns>
        public static string Arrow(Base.Entity.Projectile.Arrow arrow)
        {
            List<string> AllNbt = new List<string>();
            if (arrow.Shake != null)
            {
                // Most arrow keys are lowercase (shake, pickup, player, life, damage, inGround,
                // crit), while ShotFromCrossbow, PierceLevel, SoundEvent and Owner are
                // capitalised.
                AllNbt.Add(arrow.Shake.Value ? "shake:1b" : "shake:0b");
            }
            if (arrow.Pickup != null)
            {
                // Pickup is written as stored with a byte suffix, so 1 gives "pickup:1b".
                AllNbt.Add($"pickup:{arrow.Pickup.Value}b");
            }
            if (arrow.Player != null)
            {
                AllNbt.Add(arrow.Player.Value ? "player:1b" : "player:0b");
            }
            if (arrow.Life != null)
            {
                AllNbt.Add($"life:{arrow.Life}s");
            }
            if (arrow.Damage != null)
            {
                // The damage is rounded to one decimal and tagged as a double, so 2.37 gives
                // "damage:2.4d".
                AllNbt.Add($"damage:{Math.Round(arrow.Damage.Value, 1)}d");
            }
            if (arrow.InGround != null)
            {
                AllNbt.Add(arrow.InGround.Value ? "inGround:1b" : "inGround:0b");
            }
            if (arrow.Crit != null)
            {
                AllNbt.Add(arrow.Crit.Value ? "crit:1b" : "crit:0b");
            }
            if (arrow.ShotFromCrossbow != null)
            {
                AllNbt.Add(arrow.ShotFromCrossbow.Value ? "ShotFromCrossbow:1b" : "ShotFromCrossbow:0b");
            }
            if (arrow.PierceLevel != null)
            {
                AllNbt.Add($"PierceLevel:{arrow.PierceLevel}");
            }
            if (!string.IsNullOrWhiteSpace(arrow.SoundEvent))
            {
                AllNbt.Add($"SoundEvent:\"{arrow.SoundEvent}\"");
            }
            if (arrow.Owner != null)
            {
                AllNbt.Add(FuncUuidLeastMost.UuidLeastMost(arrow.Owner, "Owner\u200C"));
            }
            if (arrow.Tag != null)
            {
                // FuncItemPotion returns its own keyed entry, so nothing is wrapped here.
                AllNbt.Add(FuncItemPotion.ItemPotion(arrow.Tag));
            }

            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncArrowSpectral
    {
        /// <summary>
        /// 光灵箭
        /// </summary>
        /// <param name="arrow"></param>
        /// <returns></returns>
        public static string ArrowSpectral(Base.Entity.Projectile.ArrowSpectral arrow)
        {
            List<string> AllNbt = new List<string>();
            // The spectral arrow is passed where FuncArrow.Arrow expects an arrow, so every shared
            // arrow field is written before Duration.
            string nbt = FuncArrow.Arrow(arrow);
            // An arrow with nothing set yields an empty string, and skipping it keeps the output
            // from starting with a stray comma.
            if (!string.IsNullOrWhiteSpace(nbt))
            {
                AllNbt.Add(nbt);
            }
            if (arrow.Duration != null)
            {
                AllNbt.Add($"Duration:{arrow.Duration}");
            }
            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncFireball
    {
        /// <summary>
        /// 火球
        /// </summary>
        /// <param name="fireball"></param>
        /// <returns></returns>
        public static string Fireball(Base.Entity.Projectile.Fireball fireball)
        {
            List<string> AllNbt = new List<string>();
            // Direction is written only when all three components are set; with any one missing,
            // the whole entry is left out. For example, (0.123, 0.5, -0.456) gives
            // "direction:[0.12d,0.5d,-0.46d]".
            if (fireball.DirectionX != null && fireball.DirectionY != null && fireball.DirectionZ != null)
            {
                AllNbt.Add($"direction:[{Math.Round(fireball.DirectionX.Value, 2)}d,{Math.Round(fireball.DirectionY.Value, 2)}d,{Math.Round(fireball.DirectionZ.Value, 2)}d]");
            }
            if (fireball.Life != null)
            {
                AllNbt.Add($"life:{fireball.Life}");
            }
            if (fireball.PowerX != null && fireball.PowerY != null && fireball.PowerZ != null)
            {
                // Power follows the same all-three rule and the same two-decimal rounding as
                // direction.
                AllNbt.Add($"power:[{Math.Round(fireball.PowerX.Value, 2)}d,{Math.Round(fireball.PowerY.Value, 2)}d,{Math.Round(fireball.PowerZ.Value, 2)}d]");
            }
            if (fireball.ExplosionPower != null)
            {
                // ExplosionPower is written bare with no suffix.
                AllNbt.Add($"ExplosionPower:{fireball.ExplosionPower}");
            }
            if (fireball.Item != null)
            {
                AllNbt.Add($"Item:{{{FuncItemSlot.ItemSlot(fireball.Item)}}}");
            }
            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncLlamaSpit
    {
        /// <summary>
        /// 羊驼吐口水
        /// </summary>
        /// <param name="llamaSpit"></param>
        /// <returns></returns>
        public static string LlamaSpit(Base.Entity.Projectile.LlamaSpit llamaSpit)
        {
            List<string> AllNbt = new List<string>();
            if (llamaSpit.UuidLeastMost != null)
            {
                // The only field a llama spit writes is its owner UUID, with the key "Owner" plus
                // one U+200C.
                AllNbt.Add(FuncUuidLeastMost.UuidLeastMost(llamaSpit.UuidLeastMost, "Owner\u200C"));
            }
            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncPotion
    {
        /// <summary>
        /// 药水
        /// </summary>
        /// <param name="potion"></param>
        /// <returns></returns>
        public static string Potion(Base.Entity.Projectile.Potion potion)
        {
            List<string> AllNbt = new List<string>();
            if (potion.Shake != null)
            {
                AllNbt.Add(potion.Shake.Value ? "shake:1b" : "shake:0b");
            }
            if (potion.Owner != null)
            {
                AllNbt.Add(FuncUuidLeastMost.UuidLeastMost(potion.Owner, "Owner\u200C"));
            }
            if (potion.TagPotion != null)
            {
                // The potion data is built by FuncPotionSlot and stored under the key "Item"
                // inside braces.
                AllNbt.Add($"Item:{{{FuncPotionSlot.PotionSlot(potion.TagPotion)}}}");
            }
            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncShulkerBullet
    {
        /// <summary>
        /// 潜影贝弹射物
        /// </summary>
        /// <param name="shulkerBullet"></param>
        /// <returns></returns>
        public static string ShulkerBullet(Base.Entity.Projectile.ShulkerBullet shulkerBullet)
        {
            List<string> AllNbt = new List<string>();
            if (shulkerBullet.Owner != null)
            {
                AllNbt.Add(FuncUuidLeastMost.UuidLeastMost(shulkerBullet.Owner, "Owner\u200C"));
            }
            if (shulkerBullet.Steps != null)
            {
                AllNbt.Add($"Steps:{shulkerBullet.Steps}");
            }
            if (shulkerBullet.Target != null)
            {
                // The target UUID uses the key "Target" followed by one U+200C.
                AllNbt.Add(FuncUuidLeastMost.UuidLeastMost(shulkerBullet.Target, "Target\u200C"));
            }
            if (shulkerBullet.Txd != null)
            {
                // TXD, TYD and TZD are each rounded to one decimal and tagged as doubles, so 0.25
                // gives "TXD:0.2d" under round-to-even.
                AllNbt.Add($"TXD:{Math.Round(shulkerBullet.Txd.Value, 1)}d");
            }
            if (shulkerBullet.Tyd != null)
            {
                AllNbt.Add($"TYD:{Math.Round(shulkerBullet.Tyd.Value, 1)}d");
            }
            if (shulkerBullet.Tzd != null)
            {
                AllNbt.Add($"TZD:{Math.Round(shulkerBullet.Tzd.Value, 1)}d");
            }
            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncTrident
    {
        /// <summary>
        /// 三叉戟
        /// </summary>
        /// <param name="trident"></param>
        /// <returns></returns>
        public static string Trident(Base.Entity.Projectile.Trident trident)
        {
            List<string> AllNbt = new List<string>();
            // The trident goes through FuncArrow.Arrow first, so the shared arrow fields precede
            // the trident's own, and an empty result is skipped to avoid a leading comma.
            string Arrow = FuncArrow.Arrow(trident);
            if (!string.IsNullOrWhiteSpace(Arrow))
            {
                AllNbt.Add(Arrow);
            }
            if (trident.TridentItem != null)
            {
                // The trident's item is written under the key "Trident" as a braced item compound.
                AllNbt.Add($"Trident:{{{FuncItemSlot.ItemSlot(trident.TridentItem)}}}");
            }
            if (trident.DealtDamage != null)
            {
                AllNbt.Add(trident.DealtDamage.Value ? "DealtDamage:1b" : "DealtDamage:0b");
            }
            return string.Join(",", AllNbt);
        }
    }
}
