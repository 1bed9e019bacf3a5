/*
 * Writes a conduit's Target through FuncUuidLeastMost.UuidLeastMost, passing Target as the key
 * name; with no target the result is empty.
 */
using MinecraftCommandHelper3Core.Base.Block;

using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncConduit
    {
        public static string Conduit(Conduit conduit)
        {
            List<string> codes = new List<string>();

            if (conduit.Target != null) codes.Add(FuncUuidLeastMost.UuidLeastMost(conduit.Target, "Target"));

            return string.Join(",", codes);
        }
    }
}
