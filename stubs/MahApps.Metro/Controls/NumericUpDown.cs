// A small stand-in for MahApps.Metro, written for this project (not the real library).
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace MahApps.Metro.Controls
{
    /// <summary>Which characters may be typed: digits (Numbers), plus a decimal separator (Decimal), or both (All).</summary>
    [Flags]
    public enum NumericInput { Numbers = 1, Decimal = 2, All = Numbers | Decimal }

    /// <summary>A TextBox with up/down buttons editing a nullable number kept within Minimum..Maximum.</summary>
    [TemplatePart(Name = "PART_TextBox", Type = typeof(TextBox))]
    [TemplatePart(Name = "PART_Up", Type = typeof(ButtonBase))]
    [TemplatePart(Name = "PART_Down", Type = typeof(ButtonBase))]
    public class NumericUpDown : Control
    {
        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            nameof(ValueChanged), RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<double?>), typeof(NumericUpDown));
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(double?), typeof(NumericUpDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged, ClampValue));
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
            nameof(Minimum), typeof(double), typeof(NumericUpDown), new PropertyMetadata(double.MinValue, OnRangeChanged));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
            nameof(Maximum), typeof(double), typeof(NumericUpDown), new PropertyMetadata(double.MaxValue, OnRangeChanged));
        public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register(
            nameof(Interval), typeof(double), typeof(NumericUpDown), new PropertyMetadata(1d));
        public static readonly DependencyProperty StringFormatProperty = DependencyProperty.Register(
            nameof(StringFormat), typeof(string), typeof(NumericUpDown), new PropertyMetadata(string.Empty, (d, e) => ((NumericUpDown)d).ShowValue()));
        public static readonly DependencyProperty NumericInputModeProperty = DependencyProperty.Register(
            nameof(NumericInputMode), typeof(NumericInput), typeof(NumericUpDown), new PropertyMetadata(NumericInput.All));

        private TextBox _textBox;
        private bool _typing;

        static NumericUpDown()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NumericUpDown), new FrameworkPropertyMetadata(typeof(NumericUpDown)));
        }

        public double? Value { get => (double?)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public double Minimum { get => (double)GetValue(MinimumProperty); set => SetValue(MinimumProperty, value); }
        public double Maximum { get => (double)GetValue(MaximumProperty); set => SetValue(MaximumProperty, value); }
        public double Interval { get => (double)GetValue(IntervalProperty); set => SetValue(IntervalProperty, value); }
        public string StringFormat { get => (string)GetValue(StringFormatProperty); set => SetValue(StringFormatProperty, value); }
        public NumericInput NumericInputMode { get => (NumericInput)GetValue(NumericInputModeProperty); set => SetValue(NumericInputModeProperty, value); }

        /// <summary>
        /// ValueChanged is this stub's only event. MahApps' NumericUpDown also raises
        /// ValueIncremented, ValueDecremented, MaximumReached and MinimumReached.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<double?> ValueChanged { add => AddHandler(ValueChangedEvent, value); remove => RemoveHandler(ValueChangedEvent, value); }

        private static object ClampValue(DependencyObject d, object value)
        {
            var n = (NumericUpDown)d;
            return value is double v ? Math.Max(n.Minimum, Math.Min(n.Maximum, v)) : value;
        }

        private static void OnRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => d.CoerceValue(ValueProperty);

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var n = (NumericUpDown)d;
            if (!n._typing) n.ShowValue();
            n.RaiseEvent(new RoutedPropertyChangedEventArgs<double?>((double?)e.OldValue, (double?)e.NewValue, ValueChangedEvent));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (_textBox != null)
            {
                _textBox.TextChanged -= OnTextChanged;
                _textBox.LostKeyboardFocus -= OnTextLostFocus;
                _textBox.PreviewTextInput -= OnPreviewTextInput;
            }
            _textBox = GetTemplateChild("PART_TextBox") as TextBox;
            if (_textBox != null)
            {
                ShowValue();
                _textBox.TextChanged += OnTextChanged;
                _textBox.LostKeyboardFocus += OnTextLostFocus;
                _textBox.PreviewTextInput += OnPreviewTextInput;
            }
            if (GetTemplateChild("PART_Up") is ButtonBase up) up.Click += (s, e) => Step(Interval);
            if (GetTemplateChild("PART_Down") is ButtonBase down) down.Click += (s, e) => Step(-Interval);
        }

        /// <summary>
        /// Here steps come only from the arrow keys and the template buttons. MahApps'
        /// NumericUpDown also steps on the mouse wheel (InterceptMouseWheel) and speeds up while a
        /// button is held (Speedup).
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Key == Key.Up) { Step(Interval); e.Handled = true; }
            else if (e.Key == Key.Down) { Step(-Interval); e.Handled = true; }
        }

        private void Step(double delta)
        {
            // Rounding removes binary noise such as 0.1 + 0.2 = 0.30000000000000004.
            Value = Math.Round((Value ?? 0) + delta, 10);
            _textBox?.SelectAll();
        }

        private void ShowValue()
        {
            if (_textBox == null) return;
            string format = StringFormat, text = string.Empty;
            if (Value is double v)
                text = string.IsNullOrEmpty(format) ? v.ToString(CultureInfo.CurrentCulture)
                    : format.Contains("{") ? string.Format(CultureInfo.CurrentCulture, format, v)
                    : v.ToString(format, CultureInfo.CurrentCulture);
            if (_textBox.Text != text) _textBox.Text = text;
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            string text = _textBox.Text.Trim();
            double? parsed = null;
            if (text.Length > 0)
            {
                if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double v)
                    || double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out v)) parsed = v;
                else return; // unfinished input such as "-": keep the last value
            }
            _typing = true;
            try { Value = parsed; } finally { _typing = false; }
        }

        // Show the kept (clamped, formatted) value once editing ends.
        private void OnTextLostFocus(object sender, KeyboardFocusChangedEventArgs e) => ShowValue();

        private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            foreach (char c in e.Text)
            {
                bool ok = char.IsDigit(c) || c == '-' || c == '+'
                    || ((NumericInputMode & NumericInput.Decimal) != 0 && (c == '.' || separator.IndexOf(c) >= 0 || c == 'e' || c == 'E'));
                if (!ok) { e.Handled = true; return; }
            }
        }
    }
}
