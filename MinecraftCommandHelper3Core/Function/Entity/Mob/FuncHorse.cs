/*
 * Builds a horse's SNBT fields from the shared breeding and horse fragments plus a packed Variant
 * number.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Enum;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncHorse
    {
        public static string Horse(Base.Entity.Mob.Horse horse)
        {
            List<string> parameters = new List<string>();

            if (horse.MobsBreed != null) parameters.Add(FuncMobsBreed.MobsBreed(horse.MobsBreed));
            if (horse.MobHorses != null) parameters.Add(FuncMobHorses.MobHorses(horse.MobHorses));
            // Variant packs the base color into the low byte and the marking above it, so base
            // color 3 with marking 2 gives 3 | (2 << 8) = 515; both must be set or Variant is left
            // out.
            if (horse.VariantMarking != null && horse.VariantBaseColor != null) parameters.Add($"Variant:{((int)horse.VariantBaseColor | ((int)horse.VariantMarking << 8))}");

            return string.Join(",", parameters);
        }
    }
}
