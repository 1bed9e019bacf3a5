/*
 * Builds a vindicator's SNBT fields: the shared raid fragment from FuncMobsRaid first, then the
 * Johnny flag as 1b or 0b, each only when set and joined by commas.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncIllagerVindication
    {
        public static string IllagerVindication(Base.Entity.Mob.IllagerVindication illagerVindication)
        {
            List<string> parameters = new List<string>();

            if (illagerVindication.MobsRaid != null) parameters.Add(FuncMobsRaid.MobsRaid(illagerVindication.MobsRaid));
            if (illagerVindication.Johnny != null) parameters.Add(Convert.ToBoolean(illagerVindication.Johnny) ? "Johnny:1b" : "Johnny:0b");

            return string.Join(",", parameters);
        }
    }
}
