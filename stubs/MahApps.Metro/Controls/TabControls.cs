// A small stand-in for MahApps.Metro, written for this project (not the real library).
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace MahApps.Metro.Controls
{
    /// <summary>A TabControl that fades in the selected tab's content.</summary>
    public class MetroAnimatedSingleRowTabControl : TabControl
    {
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (GetTemplateChild("PART_SelectedContentHost") is UIElement host)
                host.BeginAnimation(OpacityProperty, new DoubleAnimation(0, 1, TimeSpan.FromMilliseconds(200)));
        }
    }

    public class MetroTabItem : TabItem { }

    /// <summary>Attached Watermark text; NumericUpDown shows it while empty.</summary>
    public static class TextBoxHelper
    {
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.RegisterAttached(
            "Watermark", typeof(string), typeof(TextBoxHelper), new FrameworkPropertyMetadata(string.Empty));

        public static string GetWatermark(DependencyObject obj) => (string)obj.GetValue(WatermarkProperty);
        public static void SetWatermark(DependencyObject obj, string value) => obj.SetValue(WatermarkProperty, value);
    }
}
