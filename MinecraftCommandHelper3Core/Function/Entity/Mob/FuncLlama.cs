/*
 * Builds a llama's SNBT fields by first reusing the chested-horse fields, then adding variant,
 * strength, decor item and despawn delay when they are set.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncLlama
    {
        public static string Llama(Base.Entity.Mob.Llama llama)
        {
            List<string> parameters = new List<string>();

            string horseChested = FuncHorseChested.HorseChested(llama);
            // An empty chested-horse result is skipped so the joined output does not start with a
            // stray comma.
            if (!string.IsNullOrWhiteSpace(horseChested)) parameters.Add(horseChested);
            if (llama.Variant != null) parameters.Add($"Variant:{(int)llama.Variant}");
            if (llama.Strength != null) parameters.Add($"Strength:{llama.Strength}");
            // The decor item's slot fragment is wrapped in braces to form a nested compound.
            if (llama.DecorItem != null) parameters.Add("DecorItem:{" + FuncItemSlot.ItemSlot(llama.DecorItem) + "}");
            if (llama.DespawnDelay != null) parameters.Add($"DespawnDelay:{llama.DespawnDelay}");


            return string.Join(",", parameters);
        }
    }
}
