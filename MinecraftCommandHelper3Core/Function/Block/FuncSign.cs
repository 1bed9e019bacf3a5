/*
 * Writes a sign's four text lines, each rendered by FuncTellrawString.Tellraw and escaped into a
 * quoted string literal by JsonConvert.ToString, then the colour as its ToString form in quotes.
 */
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Other.Function;

using System.Collections.Generic;

using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncSign
    {
        public static string Sign(Sign sign)
        {
            List<string> codes = new List<string>();

            // Each line is independent, so setting only Text3 writes just Text3.
            if (sign.Text1 != null) codes.Add("Text1:" + JsonConvert.ToString(FuncTellrawString.Tellraw(sign.Text1)));
            if (sign.Text2 != null) codes.Add("Text2:" + JsonConvert.ToString(FuncTellrawString.Tellraw(sign.Text2)));
            if (sign.Text3 != null) codes.Add("Text3:" + JsonConvert.ToString(FuncTellrawString.Tellraw(sign.Text3)));
            if (sign.Text4 != null) codes.Add("Text4:" + JsonConvert.ToString(FuncTellrawString.Tellraw(sign.Text4)));
            if (sign.Color != null) codes.Add("Color:\"" + sign.Color.ToString() + "\"");

            return string.Join(",", codes);
        }
    }
}
