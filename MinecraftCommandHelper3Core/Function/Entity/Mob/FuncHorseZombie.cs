/*
 * Writes a zombie horse's fields by chaining the shared breeding and horse fragments, each from
 * its own helper, joined by commas; with both null the result is an empty string.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Enum;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncHorseZombie
    {
        public static string HorseZombie(Base.Entity.Mob.HorseZombie horse)
        {
            List<string> parameters = new List<string>();

            if (horse.MobsBreed != null) parameters.Add(FuncMobsBreed.MobsBreed(horse.MobsBreed));
            if (horse.MobHorses != null) parameters.Add(FuncMobHorses.MobHorses(horse.MobHorses));

            return string.Join(",", parameters);
        }
    }
}
