/*
 * Renders a block state's Name as Name:"..." without surrounding braces, and returns an empty
 * string when Name is null, so the caller builds the enclosing compound.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Base;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncBlockState
    {
        /// <summary>
        /// 生成Json文本
        /// </summary>
        /// <param name="blockState"></param>
        /// <returns></returns>
        public static string BlockState(MinecraftCommandHelper3Core.Base.BlockState blockState)
        {
            var blocks = new List<string>();
            if (blockState.Name != null)
            {
                blocks.Add($"Name:\"{blockState.Name.ToString()}\"");
            }

            return string.Join(",", blocks);
        }
    }
}
