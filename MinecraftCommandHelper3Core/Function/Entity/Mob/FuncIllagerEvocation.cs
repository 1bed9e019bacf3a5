/*
 * Builds an evoker's SNBT fields from the shared raid fragment produced by FuncMobsRaid followed
 * by SpellTicks as a plain number, skipping whichever member is null.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Enum;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncIllagerEvocation
    {
        public static string Illager(Base.Entity.Mob.IllagerEvocation illager)
        {
            List<string> parameters = new List<string>();

            if (illager.MobsRaid != null) parameters.Add(FuncMobsRaid.MobsRaid(illager.MobsRaid));
            if (illager.SpellTicks != null) parameters.Add($"SpellTicks:{illager.SpellTicks}");

            return string.Join(",", parameters);
        }
    }
}
