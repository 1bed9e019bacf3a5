/*
 * Writes a panda's breed fragment and its two genes as comma-joined NBT fields.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncPanda
    {
        public static string Panda(Base.Entity.Mob.Panda panda)
        {
            var l = new System.Collections.Generic.List<string>();
            if (panda.MobsBreed != null)
            {
                l.Add(FuncMobsBreed.MobsBreed(panda.MobsBreed));
            }
            if (panda.MainGene.HasValue)
            {
                // Each gene is written as its enum member name inside double quotes, not as an
                // integer.
                l.Add($"MainGene:\"{panda.MainGene}\"");
            }
            if (panda.HiddenGene.HasValue)
            {
                l.Add($"HiddenGene:\"{panda.HiddenGene}\"");
            }
            return string.Join(",", l);
        }
    }
}
