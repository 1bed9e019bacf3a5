/*
 * Builds a zombie's SNBT fields: the baby and door-breaking flags as 1b or 0b bytes and the two
 * drowning timers as plain numbers, each only when set. FuncZombiePigman and FuncZombieVillager
 * call this method for their leading fields.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncZombie
    {
        public static string Zombie(Base.Entity.Mob.Zombie zombie)
        {
            List<string> parameters = new List<string>();

            if (zombie.IsBaby != null) parameters.Add(Convert.ToBoolean(zombie.IsBaby) ? "IsBaby:1b" : "IsBaby:0b");
            if (zombie.CanBreakDoors != null) parameters.Add(Convert.ToBoolean(zombie.CanBreakDoors) ? "CanBreakDoors:1b" : "CanBreakDoors:0b");
            if (zombie.DrownedConversionTime != null) parameters.Add($"DrownedConversionTime:{zombie.DrownedConversionTime}");
            if (zombie.InWaterTime != null) parameters.Add($"InWaterTime:{zombie.InWaterTime}");

            return string.Join(",", parameters);
        }
    }
}
