/*
 * Packs the six hide options into one HideFlags bit mask.
 */
using MinecraftCommandHelper3Core.Base;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncHideFlags
    {
        /// <summary>
        /// 生成Json文本
        /// </summary>
        /// <param name="hideFlags"></param>
        /// <returns></returns>
        public static string HideFlags(MinecraftCommandHelper3Core.Base.HideFlags hideFlags)
        {
            // Each option adds a distinct power of two, so the sum acts as a bitwise OR. Hiding
            // enchantments and the unbreakable line gives 1 + 4 = 5, nothing set gives
            // HideFlags:0, and all six give 63.
            var c = 0;
            if (hideFlags.HideEnchantment)
            {
                c += 0b1;
            }
            if (hideFlags.HideAttribute)
            {
                c += 0b10;
            }
            if (hideFlags.HideUnbreakable)
            {
                c += 0b100;
            }
            if (hideFlags.HideCanDestroy)
            {
                c += 0b1000;
            }
            if (hideFlags.HideCanPlaceOn)
            {
                c += 0b10000;
            }
            if (hideFlags.HideAlmostInfo)
            {
                c += 0b100000;
            }
            return $"HideFlags:{c}";
        }
    }
}
