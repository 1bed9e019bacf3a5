/*
 * Writes the shared block-entity header: the id as a quoted string and the x, y, z coordinates,
 * each only when set, joined by commas.
 */
using MinecraftCommandHelper3Core.Base.Block;

using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncBlockEntity
    {
        public static string EntityBlock(BlockEntity entityBlock)
        {
            List<string> codes = new List<string>();

            // Id is written through its ToString form inside double quotes.
            if (entityBlock.Id != null) codes.Add("id:\"" + entityBlock.Id.ToString() + "\"");
            if (entityBlock.X != null) codes.Add(string.Format("x:{0}", entityBlock.X));
            if (entityBlock.Y != null) codes.Add(string.Format("y:{0}", entityBlock.Y));
            if (entityBlock.Z != null) codes.Add(string.Format("z:{0}", entityBlock.Z));

            return string.Join(",", codes);
        }
    }
}
