/*
 * Builds Leash:{...} from whichever of the UUID and the X, Y, Z coordinates are set, so a Leash
 * with nothing set becomes Leash:{}.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Base;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncLeash
    {
        public static string Leash(MinecraftCommandHelper3Core.Base.Leash leash)
        {
            var leashDList = new List<string>();
            if (leash.UuidLeastMost != null)
            {
                leashDList.Add(FuncUuidLeastMost.UuidLeastMost(leash.UuidLeastMost, "UUID"));
            }
            if (leash.X != null)
            {
                // Coordinates are written as given, with no type suffix.
                leashDList.Add($"X:{leash.X}");
            }
            if (leash.Y != null)
            {
                leashDList.Add($"Y:{leash.Y}");
            }
            if (leash.Z != null)
            {
                leashDList.Add($"Z:{leash.Z}");
            }
            return $"Leash:{{{string.Join(",", leashDList)}}}";
        }
    }
}
