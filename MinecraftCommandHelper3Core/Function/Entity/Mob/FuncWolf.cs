/*
 * Builds a wolf's SNBT fields by chaining the shared breeding and tamed fragments, then Angry as
 * 1b or 0b and CollarColor as the enum's integer value, each only when set.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Enum;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncWolf
    {
        public static string Wolf(Base.Entity.Mob.Wolf wolf)
        {
            List<string> parameters = new List<string>();

            if (wolf.MobsBreed != null) parameters.Add(FuncMobsBreed.MobsBreed(wolf.MobsBreed));
            if (wolf.MobsTamed != null) parameters.Add(FuncMobsTamed.MobsTamed(wolf.MobsTamed));
            if (wolf.Angry != null) parameters.Add(Convert.ToBoolean(wolf.Angry) ? "Angry:1b" : "Angry:0b");
            if (wolf.CollarColor != null) parameters.Add($"CollarColor:{(int)wolf.CollarColor}");

            return string.Join(",", parameters);
        }
    }
}
