/*
 * Writes an end gateway's Age as a long, ExactTeleport as 1b or 0b, and the exit position as a
 * nested ExitPortal compound.
 */
using MinecraftCommandHelper3Core.Base.Block;

using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncEndGateway
    {
        public static string EndGateway(EndGateway endGateway)
        {
            List<string> codes = new List<string>();

            if (endGateway.Age != null) codes.Add(string.Format("Age:{0}L", endGateway.Age));
            if (endGateway.ExactTeleport != null) codes.Add(endGateway.ExactTeleport.Value ? "ExactTeleport:1b" : "ExactTeleport:0b");
            // ExitPortal needs all three coordinates; if any one is unset, the whole entry is left
            // out.
            if(endGateway.X != null && endGateway.Y != null && endGateway.Z != null)
            {
                // Doubled braces print literal braces, giving ExitPortal:{X:1,Y:2,Z:3}.
                codes.Add(string.Format("ExitPortal:{{X:{0},Y:{1},Z:{2}}}", endGateway.X, endGateway.Y, endGateway.Z));
            }

            return string.Join(",", codes);
        }
    }
}
