/*
 * Emits the Invul field in the value's default string form when it is set, and an empty string
 * otherwise.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncWither
    {
        public static string Wither(Base.Entity.Mob.Wither wither)
        {
            List<string> parameters = new List<string>();

            if (wither.Invul != null) parameters.Add($"Invul:{wither.Invul}");

            return string.Join(",", parameters);
        }
    }
}
