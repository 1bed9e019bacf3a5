// A small stand-in for MahApps.Metro, written for this project (not the real library).
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MahApps.Metro.Controls
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : RoutedEventArgs
    {
        public ItemClickEventArgs(object clickedItem) { ClickedItem = clickedItem; }
        public object ClickedItem { get; }
    }

    /// <summary>A list of menu items (PART_ItemsList in Themes/Generic.xaml) beside the Content.</summary>
    [TemplatePart(Name = "PART_ItemsList", Type = typeof(ListBox))]
    public class HamburgerMenu : ContentControl
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(object), typeof(HamburgerMenu));
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register(
            nameof(ItemTemplate), typeof(DataTemplate), typeof(HamburgerMenu));

        private ListBox _list;

        static HamburgerMenu()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HamburgerMenu), new FrameworkPropertyMetadata(typeof(HamburgerMenu)));
        }

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }

        /// <summary>
        /// Raised only for items of PART_ItemsList. MahApps' HamburgerMenu also has
        /// OptionsItemsSource with OptionsItemClick, SelectedItem and IsPaneOpen, which this stub
        /// lacks.
        /// </summary>
        public event ItemClickEventHandler ItemClick;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (_list != null) { _list.PreviewMouseLeftButtonUp -= OnListClick; _list.PreviewKeyDown -= OnListKey; }
            _list = GetTemplateChild("PART_ItemsList") as ListBox;
            if (_list != null) { _list.PreviewMouseLeftButtonUp += OnListClick; _list.PreviewKeyDown += OnListKey; }
        }

        // Raised on every click of an item, also when it is already selected.
        private void OnListClick(object sender, MouseButtonEventArgs e)
        {
            if (ItemsControl.ContainerFromElement(_list, (DependencyObject)e.OriginalSource) is ListBoxItem container)
                RaiseItemClick(_list.ItemContainerGenerator.ItemFromContainer(container));
        }

        private void OnListKey(object sender, KeyEventArgs e)
        {
            if ((e.Key == Key.Enter || e.Key == Key.Space) && _list.SelectedItem != null) { e.Handled = true; RaiseItemClick(_list.SelectedItem); }
        }

        protected virtual void RaiseItemClick(object item) => ItemClick?.Invoke(this, new ItemClickEventArgs(item));
    }

    /// <summary>
    /// Only Label and Tag exist here, on a plain DependencyObject. MahApps' HamburgerMenuItem is a
    /// Freezable that also carries Command and IsEnabled.
    /// </summary>
    public class HamburgerMenuItem : DependencyObject
    {
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
            nameof(Label), typeof(string), typeof(HamburgerMenuItem));
        public static readonly DependencyProperty TagProperty = DependencyProperty.Register(
            nameof(Tag), typeof(object), typeof(HamburgerMenuItem));

        public string Label { get => (string)GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
        public object Tag { get => GetValue(TagProperty); set => SetValue(TagProperty, value); }
    }

    public class HamburgerMenuIconItem : HamburgerMenuItem
    {
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
            nameof(Icon), typeof(object), typeof(HamburgerMenuIconItem));

        public object Icon { get => GetValue(IconProperty); set => SetValue(IconProperty, value); }
    }

    public class HamburgerMenuItemCollection : ObservableCollection<HamburgerMenuItem> { }
}
