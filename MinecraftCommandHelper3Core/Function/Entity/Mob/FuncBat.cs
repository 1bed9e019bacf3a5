/*
 * Turns a bat's optional BatFlags into SNBT byte form, 1b for true and 0b for false; when BatFlags
 * is null the result is an empty string.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncBat
    {
        public static string Bat(Base.Entity.Mob.Bat bat)
        {
            List<string> parameters = new List<string>();

            if (bat.BatFlags != null) parameters.Add(Convert.ToBoolean(bat.BatFlags) ? "BatFlags:1b" : "BatFlags:0b");

            return string.Join(",", parameters);
        }
    }
}
