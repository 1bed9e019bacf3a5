/*
 * Builds the creeper's NBT fields as one comma-joined string, writing only the values that are
 * set; booleans become 1b or 0b.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncCreeper
    {
        public static string Creeper(Base.Entity.Mob.Creeper creeper)
        {
            var l = new System.Collections.Generic.List<string>();
            if (creeper.Powered.HasValue)
            {
                l.Add(creeper.Powered.Value == true ? "powered:1b" : "powered:0b");
            }
            if (creeper.ExplosionRadius.HasValue)
            {
                // The b and s suffixes mark NBT byte and short, e.g. ExplosionRadius 3 and Fuse 30
                // give ExplosionRadius:3b,Fuse:30s.
                l.Add($"ExplosionRadius:{creeper.ExplosionRadius}b");
            }
            if (creeper.Fuse.HasValue)
            {
                l.Add($"Fuse:{creeper.Fuse}s");
            }
            if (creeper.Ignited.HasValue)
            {
                l.Add(creeper.Ignited.Value == true ? "ignited:1b" : "ignited:0b");
            }
            return string.Join(",", l);
        }
    }
}
