/*
 * Writes the Pumpkin flag as Pumpkin:1b or Pumpkin:0b when it is set; a null flag leaves the
 * result as an empty string.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncSnowman
    {
        public static string Snowman(Base.Entity.Mob.Snowman snowman)
        {
            List<string> parameters = new List<string>();

            if (snowman.Pumpkin != null) parameters.Add(Convert.ToBoolean(snowman.Pumpkin) ? "Pumpkin:1b" : "Pumpkin:0b");

            return string.Join(",", parameters);
        }
    }
}
