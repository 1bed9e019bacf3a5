/*
 * Builds SNBT fields for a horse that can carry a chest: the shared breeding and horse fragments,
 * then the chest flag and, with a chest, its inventory. FuncLlama reuses this method for its
 * leading fields.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Enum;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncHorseChested
    {
        public static string HorseChested(Base.Entity.Mob.HorseChested horse)
        {
            List<string> parameters = new List<string>();

            if (horse.MobsBreed != null) parameters.Add(FuncMobsBreed.MobsBreed(horse.MobsBreed));
            if (horse.MobHorses != null) parameters.Add(FuncMobHorses.MobHorses(horse.MobHorses));
            if (horse.ChestedHorse != null)
            {
                parameters.Add(Convert.ToBoolean(horse.ChestedHorse) ? "ChestedHorse:1b" : "ChestedHorse:0b");
                // Items are written only when ChestedHorse is true, so an Items list on a horse
                // without a chest is dropped.
                if ((bool)horse.ChestedHorse && horse.Items != null) parameters.Add("Items:[" + string.Join(",", horse.Items.Select(t => "{" + FuncItemSlot.ItemSlot(t) + "}").ToList()) + "]");
            }

            return string.Join(",", parameters);
        }
    }
}
