/*
 * Turns a cat's settings into comma-separated NBT fields. The shared breed and tamed fragments
 * come first, then CatType and CollarColor. Unset fields are skipped, so a cat with nothing set
 * yields an empty string.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncCat
    {
        public static string Cat(Base.Entity.Mob.Cat cat)
        {
            var l = new System.Collections.Generic.List<string>();
            if (cat.MobsBreed != null)
            {
                l.Add(FuncMobsBreed.MobsBreed(cat.MobsBreed));
            }
            if (cat.MobsTamed != null)
            {
                l.Add(FuncMobsTamed.MobsTamed(cat.MobsTamed));
            }
            if (cat.CatType.HasValue)
            {
                // Enum values are written as their integer value, not their name.
                l.Add($"CatType:{(int)cat.CatType.Value}");
            }
            if (cat.CollarColor.HasValue)
            {
                l.Add($"CollarColor:{(int)cat.CollarColor.Value}");
            }
            return string.Join(",", l);
        }
    }
}
