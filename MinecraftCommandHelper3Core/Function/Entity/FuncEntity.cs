/*
 * Turns an entity's common data into a comma-separated run of SNBT-style key:value pairs with no
 * enclosing braces, so callers wrap it themselves. Each property is emitted only when set, in a
 * fixed order. Doubles, floats, shorts and bytes get the d, f, s and b suffixes. The UUID, the
 * custom name text and the mob, projectile, vehicle and other sections are rendered by other
 * helpers, and their strings are appended as returned. Passengers are rendered by calling Entity
 * again for each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Function.Entity.Mob;
using MinecraftCommandHelper3Core.Other.Function;
using Newtonsoft.Json;

// ReSharper disable RedundantNameQualifier

namespace MinecraftCommandHelper3Core.Function.Entity
{
    public static class FuncEntity
    {
        /// <summary>
        /// 实体通用数据
        /// </summary>
        public static string Entity(Base.Entity.Entity entity)
        {
            var l = new List<string>();
            if (entity.Id != null)
            {
                l.Add("id:\"" + entity.Id + "\"");
            }
            // Position is written only when all three axes are set; a partial position is dropped
            // entirely. Values are rounded to two decimals, so 12.3456 becomes 12.35d.
            if (entity.PosX != null && entity.PosY != null && entity.PosZ != null)
            {
                l.Add($"Pos:[{Math.Round(entity.PosX.Value, 2)}d,{Math.Round(entity.PosY.Value, 2)}d,{Math.Round(entity.PosZ.Value, 2)}d]");
            }
            if (entity.MotionX != null && entity.MotionY != null && entity.MotionZ != null)
            {
                l.Add($"Motion:[{Math.Round(entity.MotionX.Value, 3)}d,{Math.Round(entity.MotionY.Value, 3)}d,{Math.Round(entity.MotionZ.Value, 3)}d]");
            }
            // Rotation needs both angles. Yaw comes first, then pitch, each rounded to three
            // decimals with an f suffix.
            if (entity.RotationYaw != null && entity.RotationPitch != null)
            {
                l.Add($"Rotation:[{Math.Round(entity.RotationYaw.Value, 3)}f,{Math.Round(entity.RotationPitch.Value, 3)}f]");
            }
            if (entity.FallDistance != null)
            {
                l.Add($"FallDistance:{Math.Round(entity.FallDistance.Value, 2)}f");
            }
            if (entity.Fire != null)
            {
                l.Add($"Fire:{entity.Fire.Value}s");
            }
            if (entity.Air != null)
            {
                l.Add($"Air:{entity.Air.Value}s");
            }
            if (entity.OnGround != null)
            {
                l.Add(entity.OnGround.Value ? "OnGround:1b" : "OnGround:0b");
            }
            if (entity.NoGravity != null)
            {
                l.Add(entity.NoGravity.Value ? "NoGravity:1b" : "NoGravity:0b");
            }
            // The enum dimension takes precedence and is written as its integer value; the free
            // Dimension value is used only when the enum is unset.
            if (entity.DimensionVanilla != null)
            {
                l.Add($"Dimension:{(int)entity.DimensionVanilla.Value}");
            }
            else if (entity.Dimension != null)
            {
                l.Add($"Dimension:{entity.Dimension}");
            }
            if (entity.Invulnerable != null)
            {
                l.Add(entity.Invulnerable.Value ? "Invulnerable:1b" : "Invulnerable:0b");
            }
            if (entity.PortalCooldown != null)
            {
                l.Add($"PortalCooldown:{entity.PortalCooldown}");
            }
            if (entity.UuidLeastMost != null)
            {
                l.Add(FuncUuidLeastMost.UuidLeastMost(entity.UuidLeastMost));
            }
            // The name text is built by the tellraw helper. JsonConvert.ToString then wraps it in
            // double quotes and escapes its inner quotes and backslashes, so the JSON text sits
            // inside one quoted string.
            if (entity.CustomName != null)
            {
                l.Add("CustomName:" + JsonConvert.ToString(FuncTellrawString.Tellraw(entity.CustomName)));
            }
            if (entity.CustomNameVisible != null)
            {
                l.Add(entity.CustomNameVisible.Value ? "CustomNameVisible:1b" : "CustomNameVisible:0b");
            }
            if (entity.Silent != null)
            {
                l.Add(entity.Silent.Value ? "Silent:1b" : "Silent:0b");
            }
            // Each passenger is rendered recursively and wrapped in braces, so two passengers give
            // Passengers:[{...},{...}] and an empty list gives Passengers:[]. Nesting follows the
            // passenger tree to any depth.
            if (entity.Passengers != null)
            {
                l.Add("Passengers:[" + string.Join(",", entity.Passengers.Select(t => $"{{{Entity(t)}}}").ToList()) + "]");
            }
            if (entity.Glowing != null)
            {
                l.Add(entity.Glowing.Value ? "Glowing:1b" : "Glowing:0b");
            }
            // Tags are wrapped in double quotes as they are, with no escaping.
            if (entity.Tags != null)
            {
                l.Add("Tags:[" + string.Join(",", entity.Tags.Select(t => "\"" + t + "\"").ToList()) + "]");
            }
            if (entity.UniversalMobs != null)
            {
                l.Add(FuncUniversalMobs.Mobs(entity.UniversalMobs));
            }
            if (entity.UniversalProjectiles != null)
            {
                l.Add(FuncUniversalProjectiles.Projectiles(entity.UniversalProjectiles));
            }
            if (entity.UniversalVehicles != null)
            {
                l.Add(FuncUniversalVehicles.Vehicles(entity.UniversalVehicles));
            }
            if (entity.UniversalOther != null)
            {
                l.Add(FuncUniversalOthers.Other(entity.UniversalOther));
            }
            return string.Join(",", l);
        }
    }
}
