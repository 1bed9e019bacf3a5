/*
 * Builds a slime's SNBT fields: Size as a plain number and the ground flag as 1b or 0b under the
 * lower-case key wasOnGround, each only when set.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncSlime
    {
        public static string Slime(Base.Entity.Mob.Slime slime)
        {
            List<string> parameters = new List<string>();

            if (slime.Size != null) parameters.Add($"Size:{slime.Size}");
            if (slime.WasOnGround != null) parameters.Add(Convert.ToBoolean(slime.WasOnGround) ? "wasOnGround:1b" : "wasOnGround:0b");

            return string.Join(",", parameters);
        }
    }
}
