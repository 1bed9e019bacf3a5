/*
 * Writes a skull block by passing its SkullOwner to FuncSkullOwner.SkullOwner; with no owner the
 * result is an empty string.
 */
using MinecraftCommandHelper3Core.Base.Block;

using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncSkull
    {
        public static string Skull(Skull skull)
        {
            List<string> codes = new List<string>();

            if (skull.SkullOwner != null) codes.Add(FuncSkullOwner.SkullOwner(skull.SkullOwner));
            
            return string.Join(",", codes);
        }
    }
}
