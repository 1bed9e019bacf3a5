/*
 * Renders banner previews. BannerGenerator loads the background image and recolours its white
 * pixels to the banner's base colour. It then layers one recoloured pattern image per pattern in
 * list order, so later patterns cover earlier ones, and finally resizes the result. BannerGet
 * supplies each pattern image from application resources and falls back to the background image
 * when a pattern's file cannot be loaded. Recolouring, layering and resizing go through ImageFix.
 */
using MinecraftCommandHelper3Core;
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Enum;
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace MinecraftCommandHelper3.Util
{
    /// <summary>
    /// Banner工具类
    /// </summary>
    public static class UtilBanner
    {
        /// <summary>
        /// Banner预览图片生成器
        /// </summary>
        /// <param name="banner">正在编辑中的Banner图案</param>
        /// <param name="previewPattern">预览中的图案</param>
        /// <returns></returns>
        public static BitmapSource BannerGenerator(Banner banner, BannerPattern previewPattern)
        {
            /*
                算法：
                覆盖Background图片的白色底色为banner.base色
             */
            //取得背景色
            byte[] color = EnumColorWoolLang.GetBannerColor(banner.Base);
            //获取背景
            BitmapSource imageSource = ImageFix.ChangeColor(ImageFix.BitmapImage2BitmapSource(
                new BitmapImage(new Uri(@"pack://application:,,,/Image/Banner/background.png")), false),
                //白底色
                new byte[] { 255, 255, 255, 255 },
                //目标颜色
                new byte[] { color[2], color[1], color[0], 255 });
            //复制一份图案列表，并将待预览图案加入列表末尾
            //列表有可能为空，创建一份空列表供使用
            List<BannerPattern> patternsList = banner.Patterns == null
                ? new List<BannerPattern>()
                : new List<BannerPattern>(banner.Patterns);
            //将预览图案加入列表中
            if (previewPattern != null)
            {
                // Working on a copy leaves banner.Patterns unchanged, and because the preview
                // pattern is added last it is drawn over every existing pattern.
                patternsList.Add(previewPattern);
            }
            //有图案则循环处理
            if (patternsList.Count > 0)
            {
                foreach (BannerPattern pattern in patternsList)
                {
                    //Gradient，直接加色
                    if (pattern.Pattern == EnumPatterns.gra)
                    {
                        // Each colour from GetBannerColor has its first three bytes reversed and
                        // 255 appended before use, so {10, 20, 30} becomes {30, 20, 10, 255}, the
                        // same layout as the white key used for the background.
                        byte[] colorBanner = EnumColorWoolLang.GetBannerColor(pattern.Color);
                        imageSource = ImageFix.Merger(imageSource,
                            ImageFix.ChangeColor(BannerGet(pattern.Pattern), new byte[] { colorBanner[2], colorBanner[1], colorBanner[0], 255 }, true));
                    }
                    //反向Gradient，直接加色
                    else if (pattern.Pattern == EnumPatterns.gru)
                    {
                        byte[] colorBanner = EnumColorWoolLang.GetBannerColor(pattern.Color);
                        // Same as the gra branch except that the flag passed to ChangeColor is
                        // false instead of true.
                        imageSource = ImageFix.Merger(imageSource,
                            ImageFix.ChangeColor(BannerGet(pattern.Pattern), new byte[] { colorBanner[2], colorBanner[1], colorBanner[0], 255 }, false));
                    }
                    //其他的花样，将黑色替换为图案颜色后叠加
                    else
                    {
                        byte[] colorBanner = EnumColorWoolLang.GetBannerColor(pattern.Color);
                        imageSource = ImageFix.Merger(imageSource,
                            ImageFix.ChangeColor(BannerGet(pattern.Pattern), new byte[] { 0, 0, 0, 255 },
                                new byte[] { colorBanner[2], colorBanner[1], colorBanner[0], 255 }));
                    }
                }
            }
            // Runs whether or not any pattern was applied, so an empty list still returns the
            // resized, base-coloured background.
            return ImageFix.ChangeSize(imageSource, 13);
        }

        /// <summary>
        /// Banner获得
        /// </summary>
        /// <param name="patterns"></param>
        /// <returns></returns>
        public static BitmapSource BannerGet(EnumPatterns patterns)
        {
            try
            {
                // The resource name comes from the enum name; for example, EnumPatterns.gra loads
                // t_gra.png under Image/Banner. If loading throws, the plain background is
                // returned, so the merge step still gets an image.
                return ImageFix.BitmapImage2BitmapSource(
                    new BitmapImage(new Uri(@"pack://application:,,,/Image/Banner/t_" + patterns + ".png")), false);
            }
            catch (Exception)
            {
                return ImageFix.BitmapImage2BitmapSource(new BitmapImage(new Uri(@"pack://application:,,,/Image/Banner/background.png")), false);
            }
        }
    }
}
