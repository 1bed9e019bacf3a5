/*
 * Writes an area effect cloud's timing, owner, radius, particle and potion data as comma-joined
 * NBT fields, skipping any value that is unset. The potion part comes from the shared item potion
 * writer and is appended last.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Other
{
    public static class FuncAreaEffectCloud
    {
        public static string AreaEffectCloud(Base.Entity.Other.AreaEffectCloud areaEffectCloud)
        {
            var l = new System.Collections.Generic.List<string>();
            if (areaEffectCloud.Age.HasValue)
            {
                l.Add($"Age:{areaEffectCloud.Age}");
            }
            if (areaEffectCloud.Color.HasValue)
            {
                l.Add($"Color:{areaEffectCloud.Color}");
            }
            if (areaEffectCloud.Duration.HasValue)
            {
                l.Add($"Duration:{areaEffectCloud.Duration}");
            }
            if (areaEffectCloud.ReapplicationDelay.HasValue)
            {
                l.Add($"ReapplicationDelay:{areaEffectCloud.ReapplicationDelay}");
            }
            if (areaEffectCloud.WaitTime.HasValue)
            {
                l.Add($"WaitTime:{areaEffectCloud.WaitTime}");
            }
            if (areaEffectCloud.Owner != null)
            {
                // The owner label passed to the UUID helper ends in the U+200C character.
                l.Add(FuncUuidLeastMost.UuidLeastMost(areaEffectCloud.Owner, "Owner\u200C"));
            }
            if (areaEffectCloud.DurationOnUse.HasValue)
            {
                // Float fields are rounded to two places and tagged f, e.g. 3.14159 becomes
                // DurationOnUse:3.14f.
                l.Add($"DurationOnUse:{System.Math.Round(areaEffectCloud.DurationOnUse.Value, 2)}f");
            }
            if (areaEffectCloud.Radius.HasValue)
            {
                l.Add($"Radius:{System.Math.Round(areaEffectCloud.Radius.Value, 2)}f");
            }
            if (areaEffectCloud.RadiusOnUse.HasValue)
            {
                l.Add($"RadiusOnUse:{System.Math.Round(areaEffectCloud.RadiusOnUse.Value, 2)}f");
            }
            if (areaEffectCloud.RadiusPerTick.HasValue)
            {
                l.Add($"RadiusPerTick:{System.Math.Round(areaEffectCloud.RadiusPerTick.Value, 2)}f");
            }
            if (areaEffectCloud.Particle.HasValue)
            {
                // Each parameter that is not null is prefixed with a space, so the quoted value
                // reads as the particle's enum name followed by its parameters, e.g.
                // Particle:"<name> P1 P2"; a null parameter adds nothing.
                string param1 = areaEffectCloud.ParticleParam1 == null ? "" : $" {areaEffectCloud.ParticleParam1}";
                string param2 = areaEffectCloud.ParticleParam2 == null ? "" : $" {areaEffectCloud.ParticleParam2}";
                l.Add("Particle:\"" + areaEffectCloud.Particle.ToString() + param1 + param2 + "\"");
            }
            if (areaEffectCloud.PotionEffects != null)
            {
                l.Add(FuncItemPotion.ItemPotion(areaEffectCloud.PotionEffects));
            }
            return string.Join(",", l);
        }
    }
}
