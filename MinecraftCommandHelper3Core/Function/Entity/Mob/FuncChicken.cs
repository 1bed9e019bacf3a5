/*
 * Builds a chicken's SNBT fields from its optional members in a fixed order: the jockey flag as a
 * byte, then the egg timer, then the shared breeding fields.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncChicken
    {
        public static string Chicken(Base.Entity.Mob.Chicken chicken)
        {
            List<string> parameters = new List<string>();

            if (chicken.IsChickenJockey != null) parameters.Add(Convert.ToBoolean(chicken.IsChickenJockey) ? "IsChickenJockey:1b" : "IsChickenJockey:0b");
            if (chicken.EggLayTime != null) parameters.Add($"EggLayTime:{chicken.EggLayTime}");

            // The breeding fragment is appended as is, so its comma-separated fields merge into
            // the same flat list.
            if (chicken.MobsBreed != null) parameters.Add(FuncMobsBreed.MobsBreed(chicken.MobsBreed));

            return string.Join(",", parameters);
        }
    }
}
