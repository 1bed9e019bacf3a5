// A small stand-in for MahApps.Metro, written for this project (not the real library).
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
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

    /// <summary>
    /// This stub's MetroTabItem is an empty subclass of TabItem, unlike MahApps.Metro, whose
    /// MetroTabItem adds close-button properties such as CloseButtonEnabled.
    /// </summary>
    public class MetroTabItem : TabItem { }

    /// <summary>Attached Watermark text; NumericUpDown shows it while empty, and so do TextBox and ComboBox,
    /// whose styles in Styles/Controls.xaml set ShowWatermark.</summary>
    public static class TextBoxHelper
    {
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.RegisterAttached(
            "Watermark", typeof(string), typeof(TextBoxHelper), new FrameworkPropertyMetadata(string.Empty));

        public static string GetWatermark(DependencyObject obj) => (string)obj.GetValue(WatermarkProperty);
        public static void SetWatermark(DependencyObject obj, string value) => obj.SetValue(WatermarkProperty, value);

        public static readonly DependencyProperty ShowWatermarkProperty = DependencyProperty.RegisterAttached(
            "ShowWatermark", typeof(bool), typeof(TextBoxHelper), new PropertyMetadata(false, (d, e) =>
            {
                var box = (Control)d;
                box.Loaded += (o, args) => WatermarkAdorner.Attach(box);
                if (box.IsLoaded) WatermarkAdorner.Attach(box);
            }));

        public static bool GetShowWatermark(DependencyObject obj) => (bool)obj.GetValue(ShowWatermarkProperty);
        public static void SetShowWatermark(DependencyObject obj, bool value) => obj.SetValue(ShowWatermarkProperty, value);

        /// <summary>Draws the box's Watermark, faded, over the visible box while its text (or selection) is empty.</summary>
        private class WatermarkAdorner : Adorner
        {
            /// <summary>
            /// This stub draws the watermark as an adorner on the box's adorner layer, whereas
            /// MahApps.Metro shows it through an element inside the control template.
            /// </summary>
            public static void Attach(Control box)
            {
                var layer = AdornerLayer.GetAdornerLayer(box);
                if (layer != null && !string.IsNullOrEmpty(GetWatermark(box)) && layer.GetAdorners(box) == null)
                    layer.Add(new WatermarkAdorner(box));
            }

            private WatermarkAdorner(Control box) : base(box)
            {
                IsHitTestVisible = false;
                box.IsVisibleChanged += (o, e) => InvalidateVisual();
                if (box is TextBox textBox) textBox.TextChanged += (o, e) => InvalidateVisual();
                if (box is ComboBox comboBox) comboBox.SelectionChanged += (o, e) => InvalidateVisual();
            }

            protected override void OnRender(DrawingContext drawingContext)
            {
                var box = (Control)AdornedElement;
                if (!box.IsVisible || (box is TextBox textBox ? textBox.Text.Length > 0 : ((ComboBox)box).SelectedItem != null)) return;
                var text = new FormattedText(GetWatermark(box), CultureInfo.CurrentCulture, box.FlowDirection,
                    new Typeface(box.FontFamily, box.FontStyle, box.FontWeight, box.FontStretch), box.FontSize, box.Foreground,
                    VisualTreeHelper.GetDpi(box).PixelsPerDip);
                var top = box.VerticalContentAlignment == VerticalAlignment.Center
                    ? (box.ActualHeight - text.Height) / 2
                    : box.BorderThickness.Top + box.Padding.Top;
                drawingContext.PushOpacity(0.5);
                drawingContext.DrawText(text, new Point(box.BorderThickness.Left + box.Padding.Left + 2, top));
                drawingContext.Pop();
            }
        }
    }
}
