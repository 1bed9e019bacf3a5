/*
 * Builds a skeleton horse's SNBT fields: the shared breeding and horse fragments first, then the
 * trap flag as a 1b or 0b byte and the trap timer as a plain number, each written only when it is
 * set.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Enum;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncHorseSkeleton
    {
        public static string HorseSkeleton(Base.Entity.Mob.HorseSkeleton horse)
        {
            List<string> parameters = new List<string>();

            if (horse.MobsBreed != null) parameters.Add(FuncMobsBreed.MobsBreed(horse.MobsBreed));
            if (horse.MobHorses != null) parameters.Add(FuncMobHorses.MobHorses(horse.MobHorses));
            if (horse.SkeletonTrap != null) parameters.Add(Convert.ToBoolean(horse.SkeletonTrap) ? "SkeletonTrap:1b" : "SkeletonTrap:0b");
            if (horse.SkeletonTrapTime != null) parameters.Add($"SkeletonTrapTime:{horse.SkeletonTrapTime}");

            return string.Join(",", parameters);
        }
    }
}
