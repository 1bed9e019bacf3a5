/*
 * Code-behind for a window that edits a map item's marker decorations and its display name and
 * colour. The input controls write into one pending decoration, which the Add button appends to
 * the map and then replaces with a copy, so later edits leave added entries untouched. Each change
 * to the map goes through ResultChanged, which rebuilds the list box and the command text from the
 * map. The display name and colour are set through Tellraw and ColorSelect child windows.
 */
using MinecraftCommandHelper3Core;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Util;
using MinecraftCommandHelper3.Command;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using MinecraftCommandHelper3Core.Function;

namespace MinecraftCommandHelper3.Base
{
    /// <summary>
    /// Map.xaml 的交互逻辑
    /// </summary>
    public partial class Map
    {
        /// <summary>
        /// The map being edited: its decorations list and, when not empty, its display.
        /// </summary>
        MinecraftCommandHelper3Core.Base.Map _map = new MinecraftCommandHelper3Core.Base.Map();
        /// <summary>
        /// The display being edited. ResultChanged attaches it to the map only when it is not
        /// empty.
        /// </summary>
        MapDisplay _mapDisplay = new MapDisplay();
        /// <summary>
        /// The pending decoration that the input controls write to. It is not part of the map until
        /// Add is pressed.
        /// </summary>
        MapDecoration _mapDecoration = new MapDecoration();

        public Map()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取 Map
        /// </summary>
        public MinecraftCommandHelper3Core.Base.Map GetResult()
        {
            return _map;
        }

        /// <summary>
        /// 设置 Map (Item 不可为 null!)
        /// </summary>
        public void SetResult(MinecraftCommandHelper3Core.Base.Map map)
        {
            // If the map has no display, the current display is kept, and ResultChanged attaches
            // it to the new map when it is not empty.
            _map = map;
            if (map.Display != null)
                _mapDisplay = map.Display;
            ResultChanged();
        }

        /// <summary>
        /// 结果改变
        /// </summary>
        void ResultChanged()
        {
            Resultbox.Items.Clear();
            if (_map.Decorations != null)
            {
                foreach (var t in _map.Decorations)
                {
                    // The type's label is found by using the enum value as an index into the Type
                    // combo box items. Those items are filled on load, so they must be in enum
                    // value order.
                    Resultbox.Items.Add($"{t.X}x{t.Z}:{Type.Items[(int)t.Type]}");
                }
            }
            // Setting the display to null when it is empty leaves it out of the output.
            _map.Display = _mapDisplay.IsEmpty() ? null : _mapDisplay;
            ResultOut.Text = FuncMap.Map(_map);
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            ResultOut.Visibility = Visibility.Collapsed;
            foreach (ObjList type in EnumMapLang.GetName())
            {
                Type.Items.Add(type);
            }
            // bool.Parse accepts only "true" or "false" (in any case) and throws on any other
            // setting text.
            if (bool.Parse(Config.GetSetting("[Personalize]", "ShowResultBox")))
            {
                ResultSwitch.IsChecked = true;
                // The handler reads only the check state, so these made-up event args are not
                // used.
                ResultSwitch_Click(this, new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left) {RoutedEvent = System.Windows.Controls.Primitives.ButtonBase.ClickEvent});
            }
        }

        private void ResultSwitch_Click(object sender, RoutedEventArgs e)
        {
            if (ResultSwitch.IsChecked.Value)
            {
                Resultbox.Visibility = Visibility.Collapsed;
                ResultOut.Visibility = Visibility.Visible;
            }
            else
            {
                Resultbox.Visibility = Visibility.Visible;
                ResultOut.Visibility = Visibility.Collapsed;
            }
        }

        private void DisplayName_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            Tellraw tellrawBox = new Tellraw { Owner = this };
            tellrawBox.Loaded += (o, args) =>
            {
                // The existing name is put into the window after it loads, so it opens ready for
                // editing.
                if (_mapDisplay.Name != null)
                    tellrawBox.SetResult(_mapDisplay.Name);
            };
            tellrawBox.Closed += (o, args) =>
            {
                // The window's result replaces the name when it closes, and the output is then
                // rebuilt.
                _mapDisplay.Name = tellrawBox.GetResult();
                ResultChanged();

            };
            tellrawBox.Show();
        }

        private void DisplayName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The box is cleared on every change, so text cannot be typed into it. The name is set
            // only through the right-click Tellraw window.
            DisplayName.Text = string.Empty;
        }

        private void DisplayColor_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            ColorSelect color = new ColorSelect { Owner = this };
            if (DisplayColor.Value != null)
            {
                color.Loaded += (o, args) =>
                {
                    color.SetColor((int)DisplayColor.Value.Value);
                };
            }
            color.Closed += (o, args) =>
            {
                // Setting the value raises DisplayColor_ValueChanged, which stores the colour and
                // rebuilds the output.
                DisplayColor.Value = color.GetColorDecimal();
            };
            color.Show();
        }

        private void DisplayColor_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The cast drops any fraction, so 255.9 becomes 255. A null value clears the colour.
            _mapDisplay.Mapcolor = (int?)DisplayColor.Value;
            ResultChanged();
        }

        private void Id_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The Id, Rot, Type, X and Z handlers change only the pending decoration. The output
            // stays the same until Add is pressed.
            _mapDecoration.Id = Id.Text;
        }

        private void Rot_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (Rot.Value != null)
                _mapDecoration.Rot = Rot.Value.Value;
        }

        private void Type_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // This clears the selection. The -1 check in SelectionChanged then keeps the type
            // chosen before.
            Type.SelectedIndex = -1;
        }

        private void Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Type.SelectedIndex != -1)
                _mapDecoration.Type = (EnumMapDecorationType)(Type.SelectedItem as ObjList).EnumValue;
        }

        private void X_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (X.Value != null)
                _mapDecoration.X = X.Value.Value;
        }

        private void Z_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (Z.Value != null)
                _mapDecoration.Z = Z.Value.Value;
        }

        private void AddBtn_Click(object sender, RoutedEventArgs e)
        {
            if (_map.Decorations == null)
                _map.Decorations = new System.Collections.Generic.List<MapDecoration>();
            _map.Decorations.Add(_mapDecoration);
            // A new copy is made so the added instance cannot change later, and the form values
            // carry over to the next entry.
            _mapDecoration = new MapDecoration
            {
                Id = _mapDecoration.Id,
                Rot = _mapDecoration.Rot,
                Type = _mapDecoration.Type,
                X = _mapDecoration.X,
                Z = _mapDecoration.Z
            };
            ResultChanged();
        }

        private void RemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            if (Resultbox.SelectedIndex != -1 && _map.Decorations != null)
            {
                // The list box index matches the decorations index, because ResultChanged adds
                // list items in list order.
                _map.Decorations.RemoveAt(Resultbox.SelectedIndex);
                if (_map.Decorations.Count == 0)
                    _map.Decorations = null;
                ResultChanged();
            }
        }
    }
}
