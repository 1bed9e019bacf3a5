/*
 * Writes the PlayerCreated flag as PlayerCreated:1b or PlayerCreated:0b when it is set, and an
 * empty string when it is null.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncVillagerGolem
    {
        public static string VillagerGolem(Base.Entity.Mob.VillagerGolem villagerGolem)
        {
            List<string> parameters = new List<string>();

            if (villagerGolem.PlayerCreated != null) parameters.Add(Convert.ToBoolean(villagerGolem.PlayerCreated) ? "PlayerCreated:1b" : "PlayerCreated:0b");

            return string.Join(",", parameters);
        }
    }
}
