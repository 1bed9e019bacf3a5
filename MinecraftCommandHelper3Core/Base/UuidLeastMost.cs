/*
 * Holds a UUID as four nullable 32-bit parts (Most1, Most2, Least1, Least2). Three constructors
 * fill them from a text UUID, from four numeric strings, or from an int array. When the input is
 * too short, each constructor leaves the parts null; the string-array one can leave only the later
 * parts null.
 */
using System;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// UUID(传统转换器)
    /// </summary>
    [Serializable]
    public class UuidLeastMost
    {
        /// <summary>
        /// UUID(传统转换器)
        /// </summary>
        /// <param name="uuid"></param>
        public UuidLeastMost(string uuid)
        {
            // Strips braces and hyphens and uppercases the rest before Uuid.CalcMostLeastInt sees
            // it, so "{ab-Cd}" becomes "ABCD".
            var uu =
                //移除分割符
                uuid.Replace("{", "")
                    .Replace("}", "")
                    .Replace("-", "")
                    //转为大写
                    .ToUpper();
            int[] int32s = Uuid.CalcMostLeastInt(uu);
            // Fewer than four results leave all four parts null rather than partly filled.
            if (int32s.Length < 4)
            {
                return;
            }
            Most1 = int32s[0];
            Most2 = int32s[1];
            Least1 = int32s[2];
            Least2 = int32s[3];
        }

        /// <summary>
        /// UUID(传统转换器)
        /// </summary>
        /// <param name="uuidInts"></param>
        public UuidLeastMost(string[] uuidInts)
        {
            // Parts are assigned in order and the exception is swallowed. So a parse failure or
            // missing element at index 2 keeps Most1 and Most2 but leaves Least1 and Least2 null.
            try
            {
                Most1 = int.Parse(uuidInts[0]);
                Most2 = int.Parse(uuidInts[1]);
                Least1 = int.Parse(uuidInts[2]);
                Least2 = int.Parse(uuidInts[3]);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// UUID(传统转换器)
        /// </summary>
        /// <param name="uuidMostLeast"></param>
        public UuidLeastMost(int[] uuidMostLeast)
        {
            // Same length guard as the text constructor; elements past index 3 are ignored.
            if (uuidMostLeast.Length < 4)
            {
                return;
            }
            Most1 = uuidMostLeast[0];
            Most2 = uuidMostLeast[1];
            Least1 = uuidMostLeast[2];
            Least2 = uuidMostLeast[3];
        }

        /// <summary>
        /// UUID最大值(前半部分)
        /// </summary>
        public int? Most1 { get; set; }
        /// <summary>
        /// UUID最大值(后半部分)
        /// </summary>
        public int? Most2 { get; set; }
        /// <summary>
        /// UUID最小值(前半部分)
        /// </summary>
        public int? Least1 { get; set; }
        /// <summary>
        /// UUID最小值(后半部分)
        /// </summary>
        public int? Least2 { get; set; }
    }
}
