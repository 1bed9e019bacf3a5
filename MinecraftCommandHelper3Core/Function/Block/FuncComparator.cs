/*
 * Writes a comparator's OutputSignal as a plain integer entry, or returns an empty string when it
 * is unset.
 */
using MinecraftCommandHelper3Core.Base.Block;

using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncComparator
    {
        public static string Comparator(Comparator comparator)
        {
            List<string> codes = new List<string>();

            if (comparator.OutputSignal != null) codes.Add(string.Format("OutputSignal:{0}", comparator.OutputSignal));

            return string.Join(",", codes);
        }
    }
}
