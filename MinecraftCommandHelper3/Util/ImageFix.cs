/*
 * Pixel helpers for WPF bitmaps. Each reads the pixels as 32-bit BGRA bytes through GetPixels,
 * converting the format when needed, then edits the byte array and builds a new frozen bitmap with
 * Create. The input image is not modified. Pixel (x, y) occupies bytes (y*width+x)*4 to +3 in B,
 * G, R, A order, and every loop below relies on that layout.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace MinecraftCommandHelper3.Util
{
    /// <summary>
    /// 图片处理工具(按Bgra32像素处理)
    /// </summary>
    public static class ImageFix
    {
        /// <summary>
        /// BitmapImage转为Bgra32格式的BitmapSource
        /// </summary>
        /// <param name="image">原图</param>
        /// <param name="keepDpi">true保留原图DPI，false统一为96DPI(像素尺寸即显示尺寸)</param>
        /// <returns></returns>
        public static BitmapSource BitmapImage2BitmapSource(this BitmapImage image, bool keepDpi = false)
        {
            // With keepDpi false, 96 DPI makes one pixel one device-independent unit, so the
            // displayed size equals the pixel size.
            return Create(image.PixelWidth, image.PixelHeight, GetPixels(image),
                keepDpi ? image.DpiX : 96, keepDpi ? image.DpiY : 96);
        }

        /// <summary>
        /// 将图中指定颜色替换为目标颜色
        /// </summary>
        /// <param name="source">原图</param>
        /// <param name="fromBgra">被替换的颜色(B,G,R,A)</param>
        /// <param name="toBgra">目标颜色(B,G,R,A)</param>
        /// <returns></returns>
        public static BitmapSource ChangeColor(this BitmapSource source, byte[] fromBgra, byte[] toBgra)
        {
            byte[] pixels = GetPixels(source);
            // Steps one pixel at a time; all four channels must match exactly, alpha included, and
            // both arrays need at least four bytes.
            for (int i = 0; i < pixels.Length; i += 4)
            {
                if (pixels[i] == fromBgra[0] && pixels[i + 1] == fromBgra[1] &&
                    pixels[i + 2] == fromBgra[2] && pixels[i + 3] == fromBgra[3])
                {
                    Array.Copy(toBgra, 0, pixels, i, 4);
                }
            }
            return Create(source.PixelWidth, source.PixelHeight, pixels, source.DpiX, source.DpiY);
        }

        /// <summary>
        /// 以指定颜色生成与原图同尺寸的渐变图案
        /// </summary>
        /// <param name="source">原图(取尺寸)</param>
        /// <param name="bgra">渐变颜色(B,G,R,A)</param>
        /// <param name="gradient">true为Gradient(上实下透)，false为Gradient Up(下实上透)</param>
        /// <returns></returns>
        public static BitmapSource ChangeColor(this BitmapSource source, byte[] bgra, bool gradient)
        {
            int width = source.PixelWidth, height = source.PixelHeight;
            // Builds a new buffer and reads only the size and DPI of the source, never its pixels.
            byte[] pixels = new byte[width * height * 4];
            for (int y = 0; y < height; y++)
            {
                // t runs from 0 on the top row to 1 on the bottom; a single-row image uses t = 0
                // to avoid dividing by zero.
                double t = height > 1 ? (double)y / (height - 1) : 0;
                // With height 5 and alpha 200, t is 0, 0.25, 0.5, 0.75, 1, so gradient true gives
                // rows 200, 150, 100, 50, 0 and false gives the reverse.
                byte alpha = (byte)Math.Round(bgra[3] * (gradient ? 1 - t : t));
                for (int x = 0; x < width; x++)
                {
                    int i = (y * width + x) * 4;
                    pixels[i] = bgra[0];
                    pixels[i + 1] = bgra[1];
                    pixels[i + 2] = bgra[2];
                    pixels[i + 3] = alpha;
                }
            }
            return Create(width, height, pixels, source.DpiX, source.DpiY);
        }

        /// <summary>
        /// 将上层图片按透明度叠加到下层图片上(结果为下层尺寸)
        /// </summary>
        /// <param name="bottom">下层</param>
        /// <param name="top">上层</param>
        /// <returns></returns>
        public static BitmapSource Merger(BitmapSource bottom, BitmapSource top)
        {
            // Only the overlap of the two sizes is blended; the rest of the bottom image is
            // unchanged and any part of the top image beyond it is ignored, and separate widths
            // give each buffer its own row stride.
            int width = bottom.PixelWidth, height = bottom.PixelHeight, topWidth = top.PixelWidth;
            byte[] pixels = GetPixels(bottom);
            byte[] over = GetPixels(top);
            for (int y = 0; y < Math.Min(height, top.PixelHeight); y++)
            {
                for (int x = 0; x < Math.Min(width, topWidth); x++)
                {
                    int i = (y * width + x) * 4, j = (y * topWidth + x) * 4;
                    double aTop = over[j + 3] / 255d, aBottom = pixels[i + 3] / 255d;
                    // Standard over compositing: top red at alpha 128 (about 0.502) over opaque
                    // blue gives aOut 1, red about 128 and blue about 127.
                    double aOut = aTop + aBottom * (1 - aTop);
                    for (int c = 0; c < 3; c++)
                    {
                        // Dividing by aOut turns premultiplied sums back into straight color; when
                        // both pixels are fully transparent the color is set to 0 to avoid
                        // dividing by zero.
                        pixels[i + c] = aOut <= 0 ? (byte)0
                            : (byte)Math.Round((over[j + c] * aTop + pixels[i + c] * aBottom * (1 - aTop)) / aOut);
                    }
                    pixels[i + 3] = (byte)Math.Round(aOut * 255);
                }
            }
            return Create(width, height, pixels, bottom.DpiX, bottom.DpiY);
        }

        /// <summary>
        /// 按整数倍放大图片(最近邻，保持像素风格)
        /// </summary>
        /// <param name="source">原图</param>
        /// <param name="scale">倍数</param>
        /// <returns></returns>
        public static BitmapSource ChangeSize(this BitmapSource source, int scale)
        {
            int width = source.PixelWidth, height = source.PixelHeight;
            byte[] pixels = GetPixels(source);
            // The output is scale times larger in each direction, e.g. 2x2 at scale 3 becomes 6x6
            // using 144 bytes.
            byte[] scaled = new byte[width * scale * height * scale * 4];
            for (int y = 0; y < height * scale; y++)
            {
                for (int x = 0; x < width * scale; x++)
                {
                    // Integer division maps each output pixel back to its source pixel: at scale
                    // 3, x 0 to 2 read source 0 and x 3 to 5 read source 1.
                    Array.Copy(pixels, ((y / scale) * width + x / scale) * 4, scaled, (y * width * scale + x) * 4, 4);
                }
            }
            return Create(width * scale, height * scale, scaled, source.DpiX, source.DpiY);
        }

        /// <summary>
        /// 取得Bgra32像素数组
        /// </summary>
        private static byte[] GetPixels(BitmapSource source)
        {
            // Converts other formats so every caller gets exactly four bytes per pixel.
            if (source.Format != PixelFormats.Bgra32)
            {
                source = new FormatConvertedBitmap(source, PixelFormats.Bgra32, null, 0);
            }
            byte[] pixels = new byte[source.PixelWidth * source.PixelHeight * 4];
            // The stride is width*4 because Bgra32 rows are packed without padding here.
            source.CopyPixels(pixels, source.PixelWidth * 4, 0);
            return pixels;
        }

        /// <summary>
        /// 由Bgra32像素数组生成图片
        /// </summary>
        private static BitmapSource Create(int width, int height, byte[] pixels, double dpiX, double dpiY)
        {
            WriteableBitmap bitmap = new WriteableBitmap(width, height, dpiX, dpiY, PixelFormats.Bgra32, null);
            bitmap.WritePixels(new Int32Rect(0, 0, width, height), pixels, width * 4, 0);
            // Freezing makes the bitmap read-only and usable from other threads.
            bitmap.Freeze();
            return bitmap;
        }
    }
}
