/*
 * Emits ExplosionPower in the value's default string form when it is set; a null power leaves the
 * result as an empty string.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncGhast
    {
        public static string Ghast(Base.Entity.Mob.Ghast ghast)
        {
            List<string> parameters = new List<string>();

            if (ghast.ExplosionPower != null) parameters.Add($"ExplosionPower:{ghast.ExplosionPower}");

            return string.Join(",", parameters);
        }
    }
}
