/*
 * Writes a moving piston's NBT body: a nested blockState compound, the facing as its enum integer,
 * progress as a float, and the extending and source flags as 1b or 0b.
 */
using MinecraftCommandHelper3Core.Base.Block;

using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncPiston
    {
        public static string Piston(Piston piston)
        {
            List<string> codes = new List<string>();

            if (piston.BlockState != null) codes.Add("blockState:{" + FuncBlockState.BlockState(piston.BlockState) + "}");
            if (piston.Facing != null) codes.Add(string.Format("facing:{0}", (int)piston.Facing.Value));
            // Progress is rounded to one decimal place before the f suffix, so 0.46 becomes 0.5f.
            if (piston.Progress != null) codes.Add(string.Format("progress:{0}f", Math.Round(piston.Progress.Value, 1)));
            if (piston.Extending != null) codes.Add(piston.Extending.Value ? "extending:1b" : "extending:0b");
            if (piston.Source != null) codes.Add(piston.Source.Value ? "source:1b" : "source:0b");

            return string.Join(",", codes);
        }
    }
}
