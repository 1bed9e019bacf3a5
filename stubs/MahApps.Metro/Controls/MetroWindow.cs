// A small stand-in for MahApps.Metro, written for this project (not the real library).
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace MahApps.Metro.Controls
{
    /// <summary>A plain Window that shows its RightWindowCommands above its content (see Themes/Generic.xaml).</summary>
    public class MetroWindow : Window
    {
        /// <summary>
        /// This stub has only a right-hand command area; MahApps' MetroWindow also has
        /// LeftWindowCommands.
        /// </summary>
        public static readonly DependencyProperty RightWindowCommandsProperty = DependencyProperty.Register(
            nameof(RightWindowCommands), typeof(WindowCommands), typeof(MetroWindow));
        public static readonly DependencyProperty ShowTitleBarProperty = DependencyProperty.Register(
            nameof(ShowTitleBar), typeof(bool), typeof(MetroWindow), new PropertyMetadata(true, OnChromeChanged));
        public static readonly DependencyProperty ShowMinButtonProperty = DependencyProperty.Register(
            nameof(ShowMinButton), typeof(bool), typeof(MetroWindow), new PropertyMetadata(true, OnChromeChanged));
        public static readonly DependencyProperty ShowMaxRestoreButtonProperty = DependencyProperty.Register(
            nameof(ShowMaxRestoreButton), typeof(bool), typeof(MetroWindow), new PropertyMetadata(true, OnChromeChanged));
        // Held only: ordinary windows already get the system drop shadow.
        public static readonly DependencyProperty EnableDWMDropShadowProperty = DependencyProperty.Register(
            nameof(EnableDWMDropShadow), typeof(bool), typeof(MetroWindow), new PropertyMetadata(false));

        static MetroWindow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MetroWindow), new FrameworkPropertyMetadata(typeof(MetroWindow)));
        }

        public MetroWindow()
        {
            SourceInitialized += (s, e) => ApplyChrome();
        }

        public WindowCommands RightWindowCommands { get => (WindowCommands)GetValue(RightWindowCommandsProperty); set => SetValue(RightWindowCommandsProperty, value); }
        public bool ShowTitleBar { get => (bool)GetValue(ShowTitleBarProperty); set => SetValue(ShowTitleBarProperty, value); }
        public bool ShowMinButton { get => (bool)GetValue(ShowMinButtonProperty); set => SetValue(ShowMinButtonProperty, value); }
        public bool ShowMaxRestoreButton { get => (bool)GetValue(ShowMaxRestoreButtonProperty); set => SetValue(ShowMaxRestoreButtonProperty, value); }
        public bool EnableDWMDropShadow { get => (bool)GetValue(EnableDWMDropShadowProperty); set => SetValue(EnableDWMDropShadowProperty, value); }

        private static void OnChromeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((MetroWindow)d).ApplyChrome();

        private const int GWL_STYLE = -16, WS_MAXIMIZEBOX = 0x10000, WS_MINIMIZEBOX = 0x20000;
        [DllImport("user32.dll")] private static extern int GetWindowLong(IntPtr hWnd, int index);
        [DllImport("user32.dll")] private static extern int SetWindowLong(IntPtr hWnd, int index, int value);

        // No title bar: a thin tool-window caption (close button only, still movable).
        // Hidden min/max buttons: cleared from the native window style, so ResizeMode stays as the app set it.
        private void ApplyChrome()
        {
            if (!ShowTitleBar && WindowStyle != WindowStyle.None) WindowStyle = WindowStyle.ToolWindow;
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            if (hwnd == IntPtr.Zero) return;
            int style = GetWindowLong(hwnd, GWL_STYLE);
            if (!ShowMinButton) style &= ~WS_MINIMIZEBOX;
            if (!ShowMaxRestoreButton) style &= ~WS_MAXIMIZEBOX;
            SetWindowLong(hwnd, GWL_STYLE, style);
        }
    }

    /// <summary>A horizontal row of command buttons shown in a MetroWindow's top bar.</summary>
    public class WindowCommands : ItemsControl
    {
        static WindowCommands()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsPanelProperty.OverrideMetadata(typeof(WindowCommands), new FrameworkPropertyMetadata(new ItemsPanelTemplate(panel)));
        }
    }
}
