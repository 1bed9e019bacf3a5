/*
 * Builds a pig's SNBT fields from the shared breeding fragment and the Saddle flag written as 1b
 * or 0b, omitting whichever member is null.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncPig
    {
        public static string Pig(Base.Entity.Mob.Pig pig)
        {
            List<string> parameters = new List<string>();

            if (pig.MobsBreed != null) parameters.Add(FuncMobsBreed.MobsBreed(pig.MobsBreed));
            if (pig.Saddle != null) parameters.Add(Convert.ToBoolean(pig.Saddle) ? "Saddle:1b" : "Saddle:0b");

            return string.Join(",", parameters);
        }
    }
}
