/*
 * Splits a 32-digit hex UUID into four ints, one per 8 digits. GenerateInt does the same for a new
 * random Guid written in "N" form.
 */
using System;
using System.Globalization;

namespace MinecraftCommandHelper3Core.Util
{
    /// <summary>
    /// UUID 工具
    /// </summary>
    public static class Uuid
    {
        /// <summary>
        /// 将32位十六进制UUID转为4个int(Most高位, Most低位, Least高位, Least低位)
        /// </summary>
        public static int[] CalcMostLeastInt(string uuid)
        {
            if (uuid == null || uuid.Length != 32)
            {
                return new int[0];
            }

            int[] result = new int[4];
            for (int i = 0; i < 4; i++)
            {
                if (!uint.TryParse(uuid.Substring(i * 8, 8), NumberStyles.HexNumber, null, out uint part))
                {
                    return new int[0];
                }

                // Each chunk is read as unsigned and then reinterpreted: "FFFFFFFF" gives -1 and
                // "7FFFFFFF" gives 2147483647. Null, a wrong length or a non-hex chunk returns an
                // empty array instead.
                result[i] = unchecked((int)part);
            }

            return result;
        }

        /// <summary>
        /// 生成随机UUID的4个int
        /// </summary>
        public static int[] GenerateInt()
        {
            return CalcMostLeastInt(Guid.NewGuid().ToString("N"));
        }
    }
}
