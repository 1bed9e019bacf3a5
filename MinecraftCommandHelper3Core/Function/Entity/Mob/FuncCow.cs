/*
 * Writes only the shared breeding fields for a cow by delegating to FuncMobsBreed; a null
 * MobsBreed gives an empty string.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncCow
    {
        public static string Cow(Base.Entity.Mob.Cow cow)
        {
            List<string> parameters = new List<string>();

            if (cow.MobsBreed != null) parameters.Add(FuncMobsBreed.MobsBreed(cow.MobsBreed));

            return string.Join(",", parameters);
        }
    }
}
