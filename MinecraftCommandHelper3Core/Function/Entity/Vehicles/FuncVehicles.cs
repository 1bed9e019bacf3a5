/*
 * Serializes vehicle entities (a boat and six minecart variants) into comma-separated SNBT
 * fragments. Most minecart methods start with the shared minecart fields from FuncMinecarts and
 * then add their own. The hopper minecart instead reuses FuncMinecartChest, which already writes
 * those shared fields, items and loot table. The spawner minecart appends whatever
 * Block.FuncSpawner produces for it. Each method returns an empty string when nothing is set.
 */
using MinecraftCommandHelper3Core.Base.Entity.Vehicles;
using System;
using System.Collections.Generic;
using System.Linq;
using MinecraftCommandHelper3Core.Base;

namespace MinecraftCommandHelper3Core.Function.Entity.Vehicles
{
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncBoat
    {
        /// <summary>
        /// 船只
        /// </summary>
        /// <param name="boat"></param>
        /// <returns></returns>
        public static string Boat(Base.Entity.Vehicles.Boat boat)
        {
            List<string> AllNbt = new List<string>();
            if (boat.Type != null)
            {
                // The boat type is quoted exactly as its text form reads, so a type of oak gives
                // Type:"oak".
                AllNbt.Add($"Type:\"{boat.Type}\"");
            }

            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncMinecartChest
    {
        /// <summary>
        /// 储存矿车
        /// </summary>
        /// <param name="minecart"></param>
        /// <returns></returns>
        public static string MinecartChest(Base.Entity.Vehicles.MinecartChest minecart)
        {
            List<string> AllNbt = new List<string>();
            if (minecart.Minecarts != null)
            {
                // The shared minecart fields come first, in every method that includes them.
                AllNbt.Add(FuncMinecarts.Minecarts(minecart.Minecarts));
            }
            if (minecart.Items != null)
            {
                // Each item compound is wrapped in braces and joined into a list, so two items
                // give "Items:[{...},{...}]". An empty collection still writes "Items:[]".
                string ItemStr = string.Join(",", minecart.Items.Select(t => $"{{{FuncItemSlot.ItemSlot(t)}}}"));
                AllNbt.Add($"Items:[{ItemStr}]");
            }
            if (!string.IsNullOrWhiteSpace(minecart.LootTable))
            {
                AllNbt.Add($"LootTable:\"{minecart.LootTable}\"");
            }
            if (minecart.LootTableSeed != null)
            {
                // The L suffix makes the loot-table seed a long.
                AllNbt.Add($"LootTableSeed:{minecart.LootTableSeed}L");
            }
            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncMinecartCommand
    {
        /// <summary>
        /// 命令方块矿车
        /// </summary>
        /// <param name="minecartCommand"></param>
        /// <returns></returns>
        public static string MinecartCommand(Base.Entity.Vehicles.MinecartCommand minecartCommand)
        {
            List<string> AllNbt = new List<string>();
            if (minecartCommand.Minecarts != null)
            {
                AllNbt.Add(FuncMinecarts.Minecarts(minecartCommand.Minecarts));
            }
            if (!string.IsNullOrWhiteSpace(minecartCommand.Command))
            {
                // JsonConvert.ToString quotes the command and escapes quotes and backslashes, so
                // say "hi" is written as Command:"say \"hi\"".
                AllNbt.Add($"Command:{Newtonsoft.Json.JsonConvert.ToString(minecartCommand.Command)}");
            }
            if (minecartCommand.SuccessCount != null)
            {
                AllNbt.Add($"SuccessCount:{minecartCommand.SuccessCount}");
            }
            if (!string.IsNullOrWhiteSpace(minecartCommand.LastOutput))
            {
                // LastOutput is wrapped in quotes exactly as stored.
                AllNbt.Add($"LastOutput:\"{minecartCommand.LastOutput}\"");
            }
            if (minecartCommand.TrackOutput != null)
            {
                AllNbt.Add(minecartCommand.TrackOutput.Value ? "TrackOutput:1b" : "TrackOutput:0b");
            }
            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncMinecartFurnace
    {
        /// <summary>
        /// 熔炉矿车
        /// </summary>
        /// <param name="minecartFurnace"></param>
        /// <returns></returns>
        public static string MinecartFurnace(Base.Entity.Vehicles.MinecartFurnace minecartFurnace)
        {
            List<string> AllNbt = new List<string>();
            if (minecartFurnace.Minecarts != null)
            {
                AllNbt.Add(FuncMinecarts.Minecarts(minecartFurnace.Minecarts));
            }
            if (minecartFurnace.PushX != null)
            {
                // PushX and PushZ are each rounded to one decimal and tagged as doubles. There is
                // no PushY.
                AllNbt.Add($"PushX:{Math.Round(minecartFurnace.PushX.Value, 1)}d");
            }
            if (minecartFurnace.PushZ != null)
            {
                AllNbt.Add($"PushZ:{Math.Round(minecartFurnace.PushZ.Value, 1)}d");
            }
            if (minecartFurnace.Fuel != null)
            {
                // Fuel is written as a short, so 3600 gives "Fuel:3600s".
                AllNbt.Add($"Fuel:{minecartFurnace.Fuel}s");
            }

            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncMinecartHopper
    {
        /// <summary>
        /// 漏斗矿车
        /// </summary>
        /// <param name="minecartHopper"></param>
        /// <returns></returns>
        public static string MinecartHopper(Base.Entity.Vehicles.MinecartHopper minecartHopper)
        {
            List<string> AllNbt = new List<string>();
            // The hopper minecart is passed where FuncMinecartChest expects a chest minecart, so
            // the shared minecart fields, items and loot table all come before the hopper fields.
            string minecartChest = FuncMinecartChest.MinecartChest(minecartHopper);
            // An empty chest fragment is skipped so the output does not start with a comma.
            if (!string.IsNullOrWhiteSpace(minecartChest))
            {
                AllNbt.Add(minecartChest);
            }
            if (minecartHopper.TransferCooldown != null)
            {
                AllNbt.Add($"TransferCooldown:{minecartHopper.TransferCooldown}");
            }
            if (minecartHopper.Enabled != null)
            {
                AllNbt.Add(minecartHopper.Enabled.Value ? "Enabled:1b" : "Enabled:0b");
            }

            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncMinecartSpawner
    {
        /// <summary>
        /// 刷怪笼矿车
        /// </summary>
        /// <param name="minecartSpawner"></param>
        /// <returns></returns>
        public static string MinecartSpawner(Base.Entity.Vehicles.MinecartSpawner minecartSpawner)
        {
            List<string> AllNbt = new List<string>();
            if (minecartSpawner.Minecarts != null)
            {
                AllNbt.Add(FuncMinecarts.Minecarts(minecartSpawner.Minecarts));
            }
            // The spawner minecart itself is passed to Block.FuncSpawner.Spawner, and that output
            // is appended after the shared minecart fields only when it is not blank.
            string spawner = Block.FuncSpawner.Spawner(minecartSpawner);
            if (!string.IsNullOrWhiteSpace(spawner))
            {
                AllNbt.Add(spawner);
            }
            return string.Join(",", AllNbt);
        }
    }
    /// <summary>
    /// 占位
    /// </summary>
    public static class FuncMinecartTnt
    {
        /// <summary>
        /// TNT矿车
        /// </summary>
        /// <param name="minecartTnt"></param>
        /// <returns></returns>
        public static string MinecartTnt(Base.Entity.Vehicles.MinecartTnt minecartTnt)
        {
            List<string> AllNbt = new List<string>();
            if (minecartTnt.Minecarts != null)
            {
                AllNbt.Add(FuncMinecarts.Minecarts(minecartTnt.Minecarts));
            }
            if (minecartTnt.TntFuse != null)
            {
                // The fuse is written under the key "TNTFuse" as a bare int.
                AllNbt.Add($"TNTFuse:{minecartTnt.TntFuse}");
            }

            return string.Join(",", AllNbt);
        }
    }
}
