/*
 * Writes the carried block state under the key carriedBlockState, wrapping the FuncBlockState
 * fragment in braces so it forms a nested compound; nothing is written when BlockState is null.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public class FuncEnderman
    {
        public static string Enderman(Base.Entity.Mob.Enderman enderman)
        {
            List<string> parameters = new List<string>();

            if (enderman.BlockState != null) parameters.Add("carriedBlockState:{" + FuncBlockState.BlockState(enderman.BlockState) + "}");

            return string.Join(",", parameters);
        }
    }
}
