/*
 * Builds the comma-separated body of a banner's NBT compound, without outer braces: an optional
 * CustomName, the base colour, and a Patterns list whose entries Pattern renders and wraps in
 * braces.
 */
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Other.Function;

using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncBanner
    {
        public static string Banner(Banner banner)
        {
            List<string> codes = new List<string>();

            // JsonConvert.ToString turns the rendered name text into a quoted, escaped string
            // literal.
            if (banner.CustomName != null) codes.Add("CustomName:" + JsonConvert.ToString(FuncTellrawString.Tellraw(banner.CustomName)));
            // Base is written on every call, so the result is never empty.
            codes.Add(string.Format("Base:{0}", (int)banner.Base));
            if (banner.Patterns != null) codes.Add("Patterns:[" + string.Join(",", banner.Patterns.Select(t => "{" + Pattern(t) + "}").ToList()) + "]");

            return string.Join(",", codes);
        }

        private static string Pattern(BannerPattern pattern)
        {
            List<string> codes = new List<string>()
            {
                "Pattern:\"" + pattern.Pattern.ToString() + "\"",
                string.Format("Color:{0}", (int)pattern.Color)
            };

            return string.Join(",", codes);
        }
    }
}
