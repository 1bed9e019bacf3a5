/*
 * Builds comma-separated SNBT fragments for data that many entity types share, such as living
 * mobs, horses, breeding, taming and projectiles. Each method reads one model object and adds a
 * "Key:value" entry for every property that is set. It joins those entries with commas and returns
 * an empty string when nothing is set. Booleans become 1b/0b, and numbers get SNBT type suffixes
 * (b, s, L, f, d) or none. Nested structures such as items, UUIDs, attributes and effects are
 * handed to helper classes. The three Universal classes are dispatchers: they call the per-entity
 * serializers in the Other, Projectile and Vehicles namespaces and concatenate what those return.
 * No method keeps state, and each argument must be non-null because its properties are read
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Entity;

namespace MinecraftCommandHelper3Core.Function.Entity
{
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncMobHorses
    {
        /// <summary>
        /// 通用马属性
        /// </summary>
        /// <param name="horses"></param>
        /// <returns></returns>
        public static string MobHorses(MobsHorses horses)
        {
            // Entries are collected in the order the properties are checked, and that order fixes
            // their order in the output.
            List<string> AllNbt = new List<string>();
            if (horses.Bred != null)
            {
                // A bool becomes an SNBT byte, so true gives "Bred:1b" and false gives "Bred:0b".
                AllNbt.Add(horses.Bred.Value ? "Bred:1b" : "Bred:0b");
            }
            if (horses.EatingHaystack != null)
            {
                AllNbt.Add(horses.EatingHaystack.Value ? "EatingHaystack:1b" : "EatingHaystack:0b");
            }
            if (horses.Tame != null)
            {
                AllNbt.Add(horses.Tame.Value ? "Tame:1b" : "Tame:0b");
            }
            if (horses.Temper != null)
            {
                // Temper is written bare with no type suffix, so 50 gives "Temper:50".
                AllNbt.Add($"Temper:{horses.Temper}");
            }
            if (horses.Owner != null)
            {
                // FuncUuidLeastMost builds the whole UUID entry from the key name "Owner", and its
                // text is added unchanged.
                AllNbt.Add(FuncUuidLeastMost.UuidLeastMost(horses.Owner, "Owner"));
            }
            if (horses.ArmorItem != null)
            {
                // ItemSlot returns only the inner fields of an item compound, so the braces are
                // added here to give "ArmorItem:{...}".
                AllNbt.Add("ArmorItem:{" + FuncItemSlot.ItemSlot(horses.ArmorItem) + "}");
            }
            if (horses.SaddleItem != null)
            {
                AllNbt.Add("SaddleItem:{" + FuncItemSlot.ItemSlot(horses.SaddleItem) + "}");
            }

            // The entries are joined with commas but not wrapped in braces, so the result can be
            // spliced into a larger compound.
            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncMobs
    {
        /// <summary>
        /// 通用生物属性
        /// </summary>
        /// <param name="mobs"></param>
        /// <returns></returns>
        public static string Mobs(Mobs mobs)
        {
            List<string> AllNbt = new List<string>();
            if (mobs.Health != null)
            {
                // The value is rounded to one decimal and tagged as a float, so 7.34 gives
                // "Health:7.3f". At exact midpoints Math.Round uses its default round-to-even
                // rule.
                AllNbt.Add($"Health:{Math.Round(mobs.Health.Value, 1)}f");
            }
            if (mobs.AbsorptionAmount != null)
            {
                AllNbt.Add($"AbsorptionAmount:{Math.Round(mobs.AbsorptionAmount.Value, 1)}f");
            }
            if (mobs.HurtTime != null)
            {
                // The s suffix makes this a short, so 10 gives "HurtTime:10s". HurtByTimestamp
                // below has no suffix and stays a plain int.
                AllNbt.Add($"HurtTime:{mobs.HurtTime}s");
            }
            if (mobs.HurtByTimestamp != null)
            {
                AllNbt.Add($"HurtByTimestamp:{mobs.HurtByTimestamp}");
            }
            if (mobs.DeathTime != null)
            {
                AllNbt.Add($"DeathTime:{mobs.DeathTime}s");
            }
            if (mobs.FallFlying != null)
            {
                AllNbt.Add(mobs.FallFlying.Value ? "FallFlying:1b" : "FallFlying:0b");
            }
            if (mobs.SleepingX != null)
            {
                // Each sleeping coordinate is checked on its own, so any subset of SleepingX,
                // SleepingY and SleepingZ can be written.
                AllNbt.Add($"SleepingX:{mobs.SleepingX}");
            }
            if (mobs.SleepingY != null)
            {
                AllNbt.Add($"SleepingY:{mobs.SleepingY}");
            }
            if (mobs.SleepingZ != null)
            {
                AllNbt.Add($"SleepingZ:{mobs.SleepingZ}");
            }
            if (mobs.Attributes != null)
            {
                // Attributes, effects, equipment and drop chances each come back from their helper
                // as a complete keyed entry, so no key is added here.
                AllNbt.Add(FuncAttribute.Attribute(mobs.Attributes));
            }
            if (mobs.ActiveEffects != null)
            {
                AllNbt.Add(FuncPotionEffects.Potion(mobs.ActiveEffects));
            }
            if (mobs.HandItems != null)
            {
                AllNbt.Add(FuncEquipment.EquipmentHand(mobs.HandItems));
            }
            if (mobs.ArmorItems != null)
            {
                AllNbt.Add(FuncEquipment.EquipmentArmor(mobs.ArmorItems));
            }
            if (mobs.HandDropChances != null)
            {
                AllNbt.Add(FuncEquipment.EquipmentDropChanceHand(mobs.HandDropChances));
            }
            if (mobs.ArmorDropChances != null)
            {
                AllNbt.Add(FuncEquipment.EquipmentDropChanceArmor(mobs.ArmorDropChances));
            }
            // Whitespace-only text counts as unset, so a blank loot table or team is left out
            // instead of being written as an empty quoted string.
            if (!string.IsNullOrWhiteSpace(mobs.DeathLootTable))
            {
                AllNbt.Add($"DeathLootTable:\"{mobs.DeathLootTable}\"");
            }
            if (mobs.DeathLootTableSeed != null)
            {
                // The L suffix makes the seed a long, so 12345 gives "DeathLootTableSeed:12345L".
                AllNbt.Add($"DeathLootTableSeed:{mobs.DeathLootTableSeed}L");
            }
            if (mobs.CanPickUpLoot != null)
            {
                AllNbt.Add(mobs.CanPickUpLoot.Value ? "CanPickUpLoot:1b" : "CanPickUpLoot:0b");
            }
            if (mobs.NoAi != null)
            {
                // The NoAi property is written under the key "NoAI".
                AllNbt.Add(mobs.NoAi.Value ? "NoAI:1b" : "NoAI:0b");
            }
            if (mobs.PersistenceRequired != null)
            {
                AllNbt.Add(mobs.PersistenceRequired.Value ? "PersistenceRequired:1b" : "PersistenceRequired:0b");
            }
            if (mobs.LeftHanded != null)
            {
                AllNbt.Add(mobs.LeftHanded.Value ? "LeftHanded:1b" : "LeftHanded:0b");
            }
            if (!string.IsNullOrWhiteSpace(mobs.Team))
            {
                AllNbt.Add($"Team:\"{mobs.Team}\"");
            }
            if (mobs.Leashed != null)
            {
                // Leashed is written whenever it is set. The leash data is added only when Leashed
                // is true and Leash is present, so with Leashed false any Leash value is dropped.
                AllNbt.Add(mobs.Leashed.Value ? "Leashed:1b" : "Leashed:0b");
                if (mobs.Leashed.Value && mobs.Leash != null)
                {
                    AllNbt.Add(FuncLeash.Leash(mobs.Leash));
                }
            }
            if (mobs.Brain != null)
            {
                // Brain data comes from FuncMobsBrain as a complete entry and is always last in
                // the output.
                AllNbt.Add(FuncMobsBrain.MobsBrain(mobs.Brain));
            }

            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncMobsBreed
    {
        /// <summary>
        /// 通用生物繁殖属性
        /// </summary>
        /// <param name="mobsBreed"></param>
        /// <returns></returns>
        public static string MobsBreed(MobsBreed mobsBreed)
        {
            List<string> AllNbt = new List<string>();
            if (mobsBreed.InLove != null)
            {
                // InLove, Age and ForcedAge are all written bare with no type suffix, so Age
                // -24000 gives "Age:-24000".
                AllNbt.Add($"InLove:{mobsBreed.InLove}");
            }
            if (mobsBreed.Age != null)
            {
                AllNbt.Add($"Age:{mobsBreed.Age}");
            }
            if (mobsBreed.ForcedAge != null)
            {
                AllNbt.Add($"ForcedAge:{mobsBreed.ForcedAge}");
            }
            if (mobsBreed.UuidLeastMost != null)
            {
                // The key argument is "LoveCause" followed by one U+200C character, and
                // FuncUuidLeastMost receives it exactly as written.
                AllNbt.Add(FuncUuidLeastMost.UuidLeastMost(mobsBreed.UuidLeastMost, "LoveCause\u200C"));
            }

            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncMobsTamed
    {
        /// <summary>
        /// 通用生物驯服属性
        /// </summary>
        /// <param name="mobsTamed"></param>
        /// <returns></returns>
        public static string MobsTamed(MobsTamed mobsTamed)
        {
            List<string> AllNbt = new List<string>();
            if (mobsTamed.OwnerUuid != null)
            {
                // The key argument is "Owner" followed by two U+200C characters, passed unchanged
                // to FuncUuidLeastMost.
                AllNbt.Add(FuncUuidLeastMost.UuidLeastMost(mobsTamed.OwnerUuid, "Owner\u200C\u200C"));
            }
            if (mobsTamed.Sitting != null)
            {
                // Sitting becomes a byte flag, so true gives "Sitting:1b".
                AllNbt.Add(mobsTamed.Sitting.Value ? "Sitting:1b" : "Sitting:0b");
            }
            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncProjectiles
    {
        /// <summary>
        /// 通用抛射物属性
        /// </summary>
        /// <param name="projectiles"></param>
        /// <returns></returns>
        public static string Projectiles(Projectiles projectiles)
        {
            List<string> AllNbt = new List<string>();
            if (projectiles.XTile != null)
            {
                // The tile keys start in lowercase (xTile, yTile, zTile) and have no suffix.
                AllNbt.Add($"xTile:{projectiles.XTile}");
            }
            if (projectiles.YTile != null)
            {
                AllNbt.Add($"yTile:{projectiles.YTile}");
            }
            if (projectiles.ZTile != null)
            {
                AllNbt.Add($"zTile:{projectiles.ZTile}");
            }
            if (projectiles.InBlockState != null)
            {
                // In the interpolated string, {{ and }} produce literal braces, so the block-state
                // fields land inside "inBlockState:{...}".
                AllNbt.Add($"inBlockState:{{{FuncBlockState.BlockState(projectiles.InBlockState)}}}");
            }
            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncUniversalOthers
    {
        /// <summary>
        /// 通用其他实体
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public static string Other(UniversalOthers other)
        {
            List<string> AllNbt = new List<string>();
            // Each set sub-object is serialized by its own class in the Function.Entity.Other
            // namespace. If several are set, all their fragments are concatenated in this fixed
            // order.
            if (other.AreaEffectCloud != null)
            {
                // The full Function.Entity.Other prefix is needed because inside this class the
                // simple name Other refers to the method Other, not the namespace.
                AllNbt.Add(Function.Entity.Other.FuncAreaEffectCloud.AreaEffectCloud(other.AreaEffectCloud));
            }
            if (other.ArmorStand != null)
            {
                AllNbt.Add(Function.Entity.Other.FuncArmorStand.ArmorStand(other.ArmorStand));
            }
            if (other.EnderCrystal != null)
            {
                AllNbt.Add(Function.Entity.Other.FuncEnderCrystal.EnderCrystal(other.EnderCrystal));
            }
            if (other.EvocationFangs != null)
            {
                AllNbt.Add(Function.Entity.Other.FuncEvocationFangs.EvocationFangs(other.EvocationFangs));
            }
            if (other.FireworksRocket != null)
            {
                AllNbt.Add(Function.Entity.Other.FuncFireworksRocket.FireworksRocket(other.FireworksRocket));
            }
            if (other.ItemFrame != null)
            {
                AllNbt.Add(Function.Entity.Other.FuncItemFrame.ItemFrame(other.ItemFrame));
            }
            if (other.Painting != null)
            {
                AllNbt.Add(Function.Entity.Other.FuncPainting.Painting(other.Painting));
            }
            if (other.DropItem != null)
            {
                AllNbt.Add(Function.Entity.Other.FuncItem.Item(other.DropItem));
            }
            if (other.XpOrb != null)
            {
                AllNbt.Add(Function.Entity.Other.FuncXpOrb.XpOrb(other.XpOrb));
            }
            if (other.FallingBlock != null)
            {
                AllNbt.Add(Function.Entity.Other.FuncFallingBlock.FallingBlock(other.FallingBlock));
            }
            if (other.Tnt != null)
            {
                AllNbt.Add(Function.Entity.Other.FuncTnt.Tnt(other.Tnt));
            }

            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncUniversalProjectiles
    {
        /// <summary>
        /// 通用所有抛射物实体
        /// </summary>
        /// <param name="projectiles"></param>
        /// <returns></returns>
        public static string Projectiles(UniversalProjectiles projectiles)
        {
            List<string> AllNbt = new List<string>();
            if (projectiles.Projectiles != null)
            {
                // The common projectile fields go first, followed by the fragment of each specific
                // projectile type that is set.
                AllNbt.Add(FuncProjectiles.Projectiles(projectiles.Projectiles));
            }
            if (projectiles.Arrow != null)
            {
                AllNbt.Add(Projectile.FuncArrow.Arrow(projectiles.Arrow));
            }
            if (projectiles.ArrowSpectral != null)
            {
                AllNbt.Add(Projectile.FuncArrowSpectral.ArrowSpectral(projectiles.ArrowSpectral));
            }
            if (projectiles.Fireball != null)
            {
                AllNbt.Add(Projectile.FuncFireball.Fireball(projectiles.Fireball));
            }
            if (projectiles.LlamaSpit != null)
            {
                AllNbt.Add(Projectile.FuncLlamaSpit.LlamaSpit(projectiles.LlamaSpit));
            }
            if (projectiles.Potion != null)
            {
                AllNbt.Add(Projectile.FuncPotion.Potion(projectiles.Potion));
            }
            if (projectiles.ShulkerBullet != null)
            {
                AllNbt.Add(Projectile.FuncShulkerBullet.ShulkerBullet(projectiles.ShulkerBullet));
            }
            if (projectiles.Trident != null)
            {
                AllNbt.Add(Projectile.FuncTrident.Trident(projectiles.Trident));
            }
            // An object with no projectile part set returns an empty string.
            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncUniversalVehicles
    {
        /// <summary>
        /// 通用所有载具实体
        /// </summary>
        /// <param name="vehicles"></param>
        /// <returns></returns>
        public static string Vehicles(UniversalVehicles vehicles)
        {
            List<string> AllNbt = new List<string>();
            if (vehicles.Boat != null)
            {
                // The full Function.Entity.Vehicles prefix is needed because inside this class the
                // simple name Vehicles refers to the method, not the namespace.
                AllNbt.Add(Function.Entity.Vehicles.FuncBoat.Boat(vehicles.Boat));
            }
            if (vehicles.MinecartChest != null)
            {
                AllNbt.Add(Function.Entity.Vehicles.FuncMinecartChest.MinecartChest(vehicles.MinecartChest));
            }
            if (vehicles.MinecartCommand != null)
            {
                AllNbt.Add(Function.Entity.Vehicles.FuncMinecartCommand.MinecartCommand(vehicles.MinecartCommand));
            }
            if (vehicles.MinecartFurnace != null)
            {
                AllNbt.Add(Function.Entity.Vehicles.FuncMinecartFurnace.MinecartFurnace(vehicles.MinecartFurnace));
            }
            if (vehicles.MinecartHopper != null)
            {
                AllNbt.Add(Function.Entity.Vehicles.FuncMinecartHopper.MinecartHopper(vehicles.MinecartHopper));
            }
            if (vehicles.MinecartSpawner != null)
            {
                AllNbt.Add(Function.Entity.Vehicles.FuncMinecartSpawner.MinecartSpawner(vehicles.MinecartSpawner));
            }
            if (vehicles.MinecartTnt != null)
            {
                AllNbt.Add(Function.Entity.Vehicles.FuncMinecartTnt.MinecartTnt(vehicles.MinecartTnt));
            }

            // The vehicle fragments are concatenated in the order the checks run.
            return string.Join(",", AllNbt);
        }
    }
}
