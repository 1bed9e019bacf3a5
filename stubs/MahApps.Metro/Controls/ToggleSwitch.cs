// A small stand-in for MahApps.Metro, written for this project (not the real library).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace MahApps.Metro.Controls
{
    /// <summary>A Header above an on/off switch (PART_Switch, a ToggleButton in Themes/Generic.xaml).</summary>
    [TemplatePart(Name = "PART_Switch", Type = typeof(ToggleButton))]
    public class ToggleSwitch : Control
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            nameof(IsChecked), typeof(bool?), typeof(ToggleSwitch),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Only Header and IsChecked are defined in this stub, while the MahApps.Metro ToggleSwitch
        /// also has properties for its on and off labels or content.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            nameof(Header), typeof(object), typeof(ToggleSwitch));
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent(
            nameof(Click), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ToggleSwitch));

        private ToggleButton _switch;

        static ToggleSwitch()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToggleSwitch), new FrameworkPropertyMetadata(typeof(ToggleSwitch)));
        }

        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public event RoutedEventHandler Click { add => AddHandler(ClickEvent, value); remove => RemoveHandler(ClickEvent, value); }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (_switch != null) _switch.Click -= OnSwitchClick;
            _switch = GetTemplateChild("PART_Switch") as ToggleButton;
            if (_switch != null) _switch.Click += OnSwitchClick;
        }

        // The ToggleButton has already flipped IsChecked (two-way bound) when its Click arrives.
        private void OnSwitchClick(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            RaiseEvent(new RoutedEventArgs(ClickEvent, this));
        }
    }
}
