/*
 * Writes a fish's bucket flag, puff state and packed variant as comma-joined NBT fields.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncFish
    {
        public static string Fish(Base.Entity.Mob.Fish fish)
        {
            var l = new System.Collections.Generic.List<string>();
            if (fish.FromBucket.HasValue)
            {
                l.Add((fish.FromBucket == true) ? "FromBucket:1b" : "FromBucket:0b");
            }
            if (fish.PuffState.HasValue)
            {
                l.Add($"PuffState:{(int)fish.PuffState.Value}");
            }
            // Variant is written only when all four parts are set, and each part takes one byte;
            // e.g. shape 1, pattern 2, color 3 and pattern color 4 give 1 | 512 | 196608 |
            // 67108864 = 67305985.
            if (fish.VariantShape != null && fish.VariantPattern != null && fish.VariantColor != null && fish.VariantColorForThePattern != null)
            {
                l.Add($"Variant:{(int)fish.VariantShape | ((int)fish.VariantPattern << 8) | ((int)fish.VariantColor << 16) | ((int)fish.VariantColorForThePattern << 24)}");
            }
            return string.Join(",", l);
        }
    }
}
