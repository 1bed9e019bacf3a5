/*
 * Writes a bed's colour as its integer enum value under the lowercase key color, or returns an
 * empty string when no colour is set.
 */
using MinecraftCommandHelper3Core.Base.Block;

using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncBed
    {
        public static string Bed(Bed bed)
        {
            List<string> codes = new List<string>();

            if (bed.Color != null) codes.Add(string.Format("color:{0}", (int)bed.Color.Value));

            return string.Join(",", codes);
        }
    }
}
