/*
 * Builds a summon command from the namespaced entity id, the X, Y and Z tokens, and an optional
 * tag wrapped in braces from FuncEntity.Entity.
 */
using MinecraftCommandHelper3Core.Function.Entity;
using MinecraftCommandHelper3Core.Other.Base;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Other.Function
{
    public static class FuncCmdSummon
    {
        public static string Summon(Summon summon)
        {
            List<string> command = new List<string> { "summon", "minecraft:" + summon.Entity.ToString() };

            // With NowCoord the value becomes an offset after "~", so 0 gives "~" and 2.567 gives
            // "~2.57". Without NowCoord it is absolute, so 0 gives "0".
            string x = summon.NowCoord && summon.X == 0 ? "" : $"{Math.Round(summon.X, 2)}";
            command.Add(!summon.NowCoord ? x ?? "" : "~" + x);

            string y = summon.NowCoord && summon.Y == 0 ? "" : $"{Math.Round(summon.Y, 2)}";
            command.Add(!summon.NowCoord ? y ?? "" : "~" + y);

            string z = summon.NowCoord && summon.Z == 0 ? "" : $"{Math.Round(summon.Z, 2)}";
            command.Add(!summon.NowCoord ? z ?? "" : "~" + z);

            if (summon.EntityTag != null)
            {
                command.Add("{" + FuncEntity.Entity(summon.EntityTag) + "}");
            }

            return string.Join(" ", command);
        }
    }
}
