/*
 * Supplies lookup tables for color choices. Three methods build lists that pair a Chinese display
 * label with a wool, banner or tellraw color enum value. A fourth maps a banner color to a fixed
 * three-byte array. Every method constructs a fresh list or array on each call and keeps no shared
 * state, so calls can happen in any order and callers may change what they receive without
 * affecting later calls.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// Groups the label builders and the banner byte lookup; it has no fields, so each method
    /// depends only on its argument.
    /// </summary>
    public static class EnumColorWoolLang
    {
        /// <summary>
        /// Entries run in the same order as EnumColorWool is declared, White through Black, so an
        /// entry's list index equals its enum's integer value; for example index 14 holds Red,
        /// whose value is 14. Keeping the list and the enum in step preserves that match.
        /// </summary>
        public static System.Collections.Generic.List<Util.ObjList> GetWoolName()
        {
            return new System.Collections.Generic.List<Util.ObjList>
            {
                new Util.ObjList("白色", EnumColorWool.White),
                new Util.ObjList("橙色", EnumColorWool.Orange),
                new Util.ObjList("浅紫", EnumColorWool.Magenta),
                new Util.ObjList("浅蓝", EnumColorWool.LightBlue),
                new Util.ObjList("黄色", EnumColorWool.Yellow),
                new Util.ObjList("浅绿", EnumColorWool.LightGreen),
                new Util.ObjList("粉红", EnumColorWool.Pink),
                new Util.ObjList("深灰", EnumColorWool.DarkGrey),
                new Util.ObjList("浅灰", EnumColorWool.LightGrey),
                new Util.ObjList("青色", EnumColorWool.Cyan),
                new Util.ObjList("紫色", EnumColorWool.Purple),
                new Util.ObjList("蓝色", EnumColorWool.Blue),
                new Util.ObjList("棕色", EnumColorWool.Brown),
                new Util.ObjList("绿色", EnumColorWool.Green),
                new Util.ObjList("红色", EnumColorWool.Red),
                new Util.ObjList("黑色", EnumColorWool.Black),
            };
        }

        /// <summary>
        /// Lists the same sixteen labels as GetWoolName but in reverse, Black first and White last,
        /// each paired with the EnumColorBanner member of the same name.
        /// </summary>
        public static System.Collections.Generic.List<Util.ObjList> GetBannerName()
        {
            return new System.Collections.Generic.List<Util.ObjList>
            {
                new Util.ObjList("黑色", EnumColorBanner.Black),
                new Util.ObjList("红色", EnumColorBanner.Red),
                new Util.ObjList("绿色", EnumColorBanner.Green),
                new Util.ObjList("棕色", EnumColorBanner.Brown),
                new Util.ObjList("蓝色", EnumColorBanner.Blue),
                new Util.ObjList("紫色", EnumColorBanner.Purple),
                new Util.ObjList("青色", EnumColorBanner.Cyan),
                new Util.ObjList("浅灰", EnumColorBanner.LightGrey),
                new Util.ObjList("深灰", EnumColorBanner.DarkGrey),
                new Util.ObjList("粉红", EnumColorBanner.Pink),
                new Util.ObjList("浅绿", EnumColorBanner.LightGreen),
                new Util.ObjList("黄色", EnumColorBanner.Yellow),
                new Util.ObjList("浅蓝", EnumColorBanner.LightBlue),
                new Util.ObjList("浅紫", EnumColorBanner.Magenta),
                new Util.ObjList("橙色", EnumColorBanner.Orange),
                new Util.ObjList("白色", EnumColorBanner.White),
            };
        }

        /// <summary>
        /// Builds a new three-byte array on every call, so a caller can modify the result without
        /// changing what later calls return.
        /// </summary>
        public static byte[] GetBannerColor(EnumColorBanner color)
        {
            switch (color)
            {
                case EnumColorBanner.Red:
                    return new byte[] { 153, 51, 51 };
                case EnumColorBanner.Green:
                    return new byte[] { 102, 127, 51 };
                case EnumColorBanner.Brown:
                    return new byte[] { 102, 76, 51 };
                case EnumColorBanner.Blue:
                    return new byte[] { 51, 76, 178 };
                case EnumColorBanner.Purple:
                    return new byte[] { 127, 63, 178 };
                case EnumColorBanner.Cyan:
                    return new byte[] { 76, 127, 153 };
                case EnumColorBanner.LightGrey:
                    return new byte[] { 153, 153, 153 };
                case EnumColorBanner.DarkGrey:
                    return new byte[] { 76, 76, 76 };
                case EnumColorBanner.Pink:
                    return new byte[] { 242, 172, 165 };
                case EnumColorBanner.LightGreen:
                    return new byte[] { 172, 204, 25 };
                case EnumColorBanner.Yellow:
                    return new byte[] { 229, 229, 51 };
                case EnumColorBanner.LightBlue:
                    return new byte[] { 102, 153, 216 };
                case EnumColorBanner.Magenta:
                    return new byte[] { 178, 76, 216 };
                case EnumColorBanner.Orange:
                    return new byte[] { 216, 127, 51 };
                case EnumColorBanner.White:
                    return new byte[] { 255, 255, 255 };
                // Black shares its branch with default, so both Black and any value with no case
                // of its own, such as an integer cast to EnumColorBanner that matches no member,
                // get { 25, 25, 25 } instead of an exception.
                case EnumColorBanner.Black:
                default:
                    return new byte[] { 25, 25, 25 };
            }
        }

        /// <summary>
        /// Builds seventeen entries, sixteen colors plus a final reset entry labelled 重置. Unlike
        /// the wool and banner lists, these pair labels with the lower-case, underscore-separated
        /// EnumColorTellraw members.
        /// </summary>
        public static System.Collections.Generic.List<Util.ObjList> GetTellrawName()
        {
            return new System.Collections.Generic.List<Util.ObjList>
            {
                new Util.ObjList("白色", EnumColorTellraw.white),
                new Util.ObjList("黑色", EnumColorTellraw.black),
                new Util.ObjList("蓝色", EnumColorTellraw.blue),
                new Util.ObjList("深蓝", EnumColorTellraw.dark_blue),
                new Util.ObjList("绿色", EnumColorTellraw.green),
                new Util.ObjList("深绿", EnumColorTellraw.dark_green),
                new Util.ObjList("青色", EnumColorTellraw.aqua),
                new Util.ObjList("深青", EnumColorTellraw.dark_aqua),
                new Util.ObjList("红色", EnumColorTellraw.red),
                new Util.ObjList("深红", EnumColorTellraw.dark_red),
                new Util.ObjList("浅紫", EnumColorTellraw.light_purple),
                new Util.ObjList("深紫", EnumColorTellraw.dark_purple),
                new Util.ObjList("黄色", EnumColorTellraw.yellow),
                new Util.ObjList("金色", EnumColorTellraw.gold),
                new Util.ObjList("灰色", EnumColorTellraw.gray),
                new Util.ObjList("深灰", EnumColorTellraw.dark_gray),
                new Util.ObjList("重置", EnumColorTellraw.reset),
            };
        }
    }

    /// <summary>
    /// Members take the implicit values 0 to 15 in declaration order, which GetWoolName mirrors;
    /// inserting or reordering a member shifts every later value.
    /// </summary>
    public enum EnumColorWool
    {
        White,
        Orange,
        Magenta,
        LightBlue,
        Yellow,
        LightGreen,
        Pink,
        DarkGrey,
        LightGrey,
        Cyan,
        Purple,
        Blue,
        Brown,
        Green,
        Red,
        Black
    }
}
