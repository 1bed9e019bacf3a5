/*
 * Builds an ocelot's SNBT fields by chaining the shared breeding and tamed fragments from their
 * helpers, then adding Trusting as 1b or 0b; null members are left out.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncOcelot
    {
        public static string Ocelot(Base.Entity.Mob.Ocelot ocelot)
        {
            List<string> parameters = new List<string>();

            if (ocelot.MobsBreed != null) parameters.Add(FuncMobsBreed.MobsBreed(ocelot.MobsBreed));
            if (ocelot.MobsTamed != null) parameters.Add(FuncMobsTamed.MobsTamed(ocelot.MobsTamed));
            if (ocelot.Trusting != null) parameters.Add(Convert.ToBoolean(ocelot.Trusting) ? "Trusting:1b" : "Trusting:0b");

            return string.Join(",", parameters);
        }
    }
}
