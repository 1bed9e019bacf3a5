/*
 * Emits the DragonPhase field in the value's default string form when it is set, and an empty
 * string when the phase is null.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncDragon
    {
        public static string Dragon(Base.Entity.Mob.Dragon dragon)
        {
            List<string> parameters = new List<string>();

            if (dragon.DragonPhase != null) parameters.Add($"DragonPhase:{dragon.DragonPhase}");

            return string.Join(",", parameters);
        }
    }
}
