/*
 * Color picker window in which three numeric controls edit a color. Each edit refreshes the
 * preview and the decimal/hex text, while _result separately holds the color given back to the
 * caller. SetColor seeds both _result and the controls. OK copies the controls into _result before
 * closing, and Cancel closes without touching it, so GetColorDecimal and GetColorByteArray read
 * the committed color.
 */
using System;
using System.Windows;
using System.Windows.Media;
using MahApps.Metro.Controls;

namespace MinecraftCommandHelper3.Base
{
    /// <summary>
    /// ColorSelect.xaml 的交互逻辑
    /// 调用者在Closed中读取结果：确定时为所选颜色，取消或直接关闭时保持传入的颜色
    /// </summary>
    public partial class ColorSelect : MetroWindow
    {
        /// <summary>
        /// 交给调用者的颜色(R,G,B)
        /// </summary>
        private byte[] _result = { 0, 0, 0 };

        public ColorSelect()
        {
            InitializeComponent();
            // Starts both the result and the controls at black, so a caller that never calls
            // SetColor gets 0 back.
            SetColor(0, 0, 0);
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        /// <param name="rgb">十进制颜色(R*65536+G*256+B)</param>
        public void SetColor(int rgb)
        {
            // Unpacks each channel by shifting and masking to one byte, e.g. 16711935 gives r=255,
            // g=0, b=255; any bits above the lowest 24 are dropped by the masks.
            SetColor((byte)((rgb >> 16) & 255), (byte)((rgb >> 8) & 255), (byte)(rgb & 255));
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        public void SetColor(byte r, byte g, byte b)
        {
            // Replaces the committed result as well as the controls, so closing without OK returns
            // exactly this color.
            _result = new[] { r, g, b };
            Red.Value = r;
            Green.Value = g;
            Blue.Value = b;
        }

        /// <summary>
        /// 取得十进制颜色(R*65536+G*256+B)
        /// </summary>
        public int GetColorDecimal()
        {
            // Inverse of SetColor(int): r=255, g=0, b=255 packs to 16711680|0|255 = 16711935,
            // always within 0..16777215.
            return (_result[0] << 16) | (_result[1] << 8) | _result[2];
        }

        /// <summary>
        /// 取得颜色数组(R,G,B)
        /// </summary>
        public byte[] GetColorByteArray()
        {
            // Returns a fresh array, so changes by the caller do not reach _result.
            return new[] { _result[0], _result[1], _result[2] };
        }

        /// <summary>
        /// 当前编辑中的颜色(R,G,B)
        /// </summary>
        private byte[] CurrentColor()
        {
            // An empty control counts as 0, and fractional values are rounded to the nearest whole
            // number before the byte cast.
            return new[]
            {
                (byte)Math.Round(Red.Value ?? 0),
                (byte)Math.Round(Green.Value ?? 0),
                (byte)Math.Round(Blue.Value ?? 0)
            };
        }

        private void Rgb_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            byte[] color = CurrentColor();
            Preview.Fill = new SolidColorBrush(Color.FromRgb(color[0], color[1], color[2]));
            // Shows the packed decimal and the hex form, e.g. 255,0,255 shows "16711935 /
            // #FF00FF".
            ResultOut.Text = ((color[0] << 16) | (color[1] << 8) | color[2]) + " / #" + color[0].ToString("X2") + color[1].ToString("X2") + color[2].ToString("X2");
        }

        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            // The only place the edited color is committed into _result.
            _result = CurrentColor();
            Close();
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
