/*
 * Builds an endermite's SNBT fields: Lifetime as a plain number and PlayerSpawned as a 1b or 0b
 * byte, each only when set, joined by commas in that order.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncEndermite
    {
        public static string Endermite(Base.Entity.Mob.Endermite endermite)
        {
            List<string> parameters = new List<string>();

            if (endermite.Lifetime != null) parameters.Add($"Lifetime:{endermite.Lifetime}");
            if (endermite.PlayerSpawned != null) parameters.Add(Convert.ToBoolean(endermite.PlayerSpawned) ? "PlayerSpawned:1b" : "PlayerSpawned:0b");

            return string.Join(",", parameters);
        }
    }
}
