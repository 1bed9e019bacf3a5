/*
 * Returns the shared breed fragment for a polar bear, or an empty string when no breed data is
 * set.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncPolarBear
    {
        public static string PolarBear(Base.Entity.Mob.PolarBear polarBear)
        {
            var l = new System.Collections.Generic.List<string>();
            if (polarBear.MobsBreed != null)
            {
                l.Add(FuncMobsBreed.MobsBreed(polarBear.MobsBreed));
            }
            return string.Join(",", l);
        }
    }
}
