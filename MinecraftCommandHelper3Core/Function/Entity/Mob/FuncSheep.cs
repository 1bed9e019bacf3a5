/*
 * Builds a sheep's SNBT fields: the shared breeding fields, Sheared as 1b or 0b and Color as the
 * enum's integer value, each only when set and joined by commas.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncSheep
    {
        public static string Sheep(Base.Entity.Mob.Sheep sheep)
        {
            List<string> parameters = new List<string>();

            if (sheep.MobsBreed != null) parameters.Add(FuncMobsBreed.MobsBreed(sheep.MobsBreed));
            if (sheep.Sheared != null) parameters.Add(Convert.ToBoolean(sheep.Sheared) ? "Sheared:1b" : "Sheared:0b");
            if (sheep.Color != null) parameters.Add($"Color:{(int)sheep.Color}");

            return string.Join(",", parameters);
        }
    }
}
