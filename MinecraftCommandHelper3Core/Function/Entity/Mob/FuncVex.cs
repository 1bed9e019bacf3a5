/*
 * Builds a vex's SNBT fields from its bound position and LifeTicks.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncVex
    {
        public static string Vex(Base.Entity.Mob.Vex vex)
        {
            List<string> parameters = new List<string>();

            // The three bound coordinates are written together or not at all, so a vex with only
            // BoundX and BoundY set gets no bound fields.
            if (vex.BoundX != null && vex.BoundY != null && vex.BoundZ != null)
            {
                parameters.Add($"BoundX:{vex.BoundX}");
                parameters.Add($"BoundY:{vex.BoundY}");
                parameters.Add($"BoundZ:{vex.BoundZ}");
            }
            if (vex.LifeTicks != null) parameters.Add($"LifeTicks:{vex.LifeTicks}");

            return string.Join(",", parameters);
        }
    }
}
