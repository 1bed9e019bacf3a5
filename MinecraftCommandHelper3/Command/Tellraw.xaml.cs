/*
 * Implements a window for composing a Minecraft tellraw message as a list of styled text
 * components. Form controls write into one in-progress component, and each change calls
 * ResultChanged, which rebuilds the preview lists and the command text from the committed list and
 * the draft. The Add button moves the draft into the committed list and starts a fresh one. Nested
 * windows of the same type, or an Item window, edit hover text, hover items and the "with"
 * arguments; their result is read back in their Closed handler. The committed list can be saved to
 * or loaded from a file through StreamHelper.
 */
using MahApps.Metro.Controls;
using Microsoft.Win32;
using MinecraftCommandHelper3Core;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Base;
using MinecraftCommandHelper3Core.Other.Function;
using MinecraftCommandHelper3Core.Util;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace MinecraftCommandHelper3.Command
{
    /// <summary>
    /// Tellraw.xaml 的交互逻辑
    /// </summary>
    public partial class Tellraw : MetroWindow
    {
        /// <summary>
        /// Committed components, in order; GetResult returns this field itself, and SetResult and
        /// Read_Click replace it.
        /// </summary>
        private List<TellrawString> _tellraws = new List<TellrawString>();
        /// <summary>
        /// Draft component that the form controls write into until AddBtn_Click moves it into
        /// _tellraws.
        /// </summary>
        private TellrawString _tellraw = new TellrawString();
        public Tellraw()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the live list, so a caller that changes it changes this window's data too.
        /// </summary>
        public List<TellrawString> GetResult()
        {
            return _tellraws;
        }

        /// <summary>
        /// Takes the given list as the committed list and refreshes every preview so they match it.
        /// </summary>
        public void SetResult(List<TellrawString> tellraws)
        {
            _tellraws = tellraws;
            ResultChanged();
        }

        /// <summary>
        /// Rebuilds all output from state: WithList from the draft's With entries, TextList from
        /// _tellraws, SingleResultOut from the draft, and ResultOut from the whole list. Both lists
        /// are cleared first, so item N in each list is entry N of its source, which the remove
        /// buttons rely on.
        /// </summary>
        private void ResultChanged()
        {

            WithList.Items.Clear();
            // With stays null until the first argument is added, so null is treated as no
            // arguments.
            if (_tellraw.With != null)
                foreach (TellrawString tellraw in _tellraw.With)
                {
                    _ = WithList.Items.Add(AnalysisTellrawString(tellraw));
                }
            TextList.Items.Clear();
            foreach (TellrawString tellraw in _tellraws)
            {
                _ = TextList.Items.Add(AnalysisTellrawString(tellraw));
            }
            // An empty draft shows a blank single result instead of command text for an empty
            // component.
            SingleResultOut.Text = _tellraw.IsEmpty() ? string.Empty : FuncTellrawString.Tellraw(_tellraw);
            ResultOut.Text = FuncTellrawString.Tellraw(_tellraws);
        }

        /// <summary>
        /// Builds a preview TextBlock for one component by mapping its color and style flags to WPF
        /// properties and choosing one label from its content fields.
        /// </summary>
        private TextBlock AnalysisTellrawString(TellrawString s)
        {
            TextBlock textBlock = new TextBlock
            {
                Margin = new Thickness(0, 0, 5, 0)
            };

            // Colors not listed below keep the default foreground.
            if (s.Color != null)
            {
                switch (s.Color)
                {
                    case EnumColorTellraw.black:
                        textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 63, 63, 63));
                        break;
                    case EnumColorTellraw.white:
                        // White is the only case that also sets a grey background, so white text
                        // shows on a light list.
                        textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                        textBlock.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 190, 190, 190));
                        break;
                    case EnumColorTellraw.blue:
                        textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 63, 63, 254));
                        break;
                    case EnumColorTellraw.dark_blue:
                        textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 0, 190));
                        break;
                    case EnumColorTellraw.green:
                        textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 63, 254, 63));
                        break;
                    case EnumColorTellraw.dark_green:
                        textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 190, 0));
                        break;
                    case EnumColorTellraw.aqua:
                        textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 63, 254, 254));
                        break;
                    case EnumColorTellraw.dark_aqua:
                        textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 190, 190));
                        break;
                    case EnumColorTellraw.red:
                        textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 254, 63, 63));
                        break;
                    case EnumColorTellraw.dark_red:
                        textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 190, 0, 0));
                        break;
                    case EnumColorTellraw.light_purple:
                        textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 254, 63, 254));
                        break;
                    case EnumColorTellraw.dark_purple:
                        textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 190, 0, 190));
                        break;
                    case EnumColorTellraw.yellow:
                        textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 254, 254, 63));
                        break;
                    case EnumColorTellraw.gold:
                        textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 217, 163, 52));
                        break;
                    case EnumColorTellraw.gray:
                        textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 190, 190, 190));
                        break;
                }
            }
            if (s.Bold)
                textBlock.FontWeight = FontWeights.Bold;
            if (s.Italic)
                textBlock.FontStyle = FontStyles.Italic;

            // Strikethrough and underline may both be set, so they need a collection; underline
            // alone can use the shared TextDecorations.Underline.
            if (s.Strikethrough)
            {
                TextDecorationCollection textDecorationCollection = new TextDecorationCollection
                {
                    TextDecorations.Strikethrough
                };

                if (s.Underlined)
                    textDecorationCollection.Add(TextDecorations.Underline);
                textBlock.TextDecorations = textDecorationCollection;
            }
            else if (s.Underlined)
                textBlock.TextDecorations = TextDecorations.Underline;

            // Label sources are checked in order keybind, score, translate, text, and each one
            // found overwrites the last, so text wins. For example, Text "hi" with Translate
            // "chat.type" shows "hi".
            if (s.Keybind != null)
            {
                // Looks up the keybind's display name by the enum's integer value as an index into
                // the Keybind combo items, so that item order must match the enum order, and the
                // items must already be filled by MetroWindow_Loaded.
                textBlock.Text = string.Format("按键:{0}", Keybind.Items[(int)s.Keybind]);
            }
            if (!string.IsNullOrWhiteSpace(s.ScoreName))
            {
                // Name only shows "@p"; name and objective show "@p@kills"; with a score value of
                // 3 it shows "@p@kills:3".
                textBlock.Text = string.IsNullOrWhiteSpace(s.ScoreObjective) ? s.ScoreName :
                    s.ScoreValue == null ? s.ScoreName + "@" + s.ScoreObjective : string.Format("{0}@{1}:{2}", s.ScoreName, s.ScoreObjective, s.ScoreValue);
            }
            if (!string.IsNullOrWhiteSpace(s.Translate))
            {
                textBlock.Text = s.Translate;
            }
            // IsNullOrEmpty rather than IsNullOrWhiteSpace, so text made only of spaces still
            // replaces the other labels.
            if (!string.IsNullOrEmpty(s.Text))
            {
                textBlock.Text = s.Text;
            }

            // Event markers are appended only to a visible label, so a component with no content
            // yields an empty TextBlock.
            if (!string.IsNullOrWhiteSpace(textBlock.Text))
            {
                if (s.ClickEvent != null)
                    textBlock.Text += " +CE";
                if (s.HoverEvent != null)
                    textBlock.Text += " +HE";
            }

            return textBlock;
        }

        /// <summary>
        /// Fills the combo boxes and applies the saved preference for showing the raw command
        /// instead of the preview lists.
        /// </summary>
        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            ResultOut.Visibility = Visibility.Hidden;
            // Each combo item is an ObjList; the selection handlers cast SelectedItem back to
            // ObjList and read EnumValue.
            foreach (var name in EnumKeybindLang.GetName())
            {
                _ = Keybind.Items.Add(name);
            }
            foreach (var name in EnumColorWoolLang.GetTellrawName())
            {
                _ = Color.Items.Add(name);
            }
            foreach (var name in EnumTellrawEventLang.GetClickName())
            {
                _ = ClickEvent.Items.Add(name);
            }
            foreach (var name in EnumTellrawEventLang.GetHoverName())
            {
                _ = HoverEvent.Items.Add(name);
            }

            // bool.Parse throws unless the setting reads "True" or "False", ignoring case.
            if (bool.Parse(Config.GetSetting("[Personalize]", "ShowResultBox")))
            {
                ShowResultbox.IsChecked = true;
                // Calls the click handler directly with a built event argument so that the checked
                // state already set is applied to the visibility of the output box and lists.
                ShowResultbox_Click(this, new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left) { RoutedEvent = System.Windows.Controls.Primitives.ButtonBase.ClickEvent });
            }
        }

        /// <summary>
        /// Loads a committed list from a user-picked file, after the same account check that
        /// Save_Click makes.
        /// </summary>
        private void Read_Click(object sender, RoutedEventArgs e)
        {
            // An empty account name or that one fixed name gets an error dialog and no file
            // dialog.
            if (string.IsNullOrWhiteSpace(Config.AccountName) || Config.AccountName == "PelreNix")
            {
                _ = MahApps.Metro.Controls.Dialogs.DialogManager.ShowMessageAsync(this, "错误", "导入功能是捐助后开放的便捷功能。", MahApps.Metro.Controls.Dialogs.MessageDialogStyle.Affirmative,
                    new MahApps.Metro.Controls.Dialogs.MetroDialogSettings { AffirmativeButtonText = "确认", NegativeButtonText = "取消", AnimateShow = true });
                return;
            }
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog()
            {
                Multiselect = false,
                InitialDirectory = Config.FavoriteTellrawPathDir,
                Filter = "Tellraw Files (*.tellraw)|*.tellraw|All Files (*.*)|*.*",
                FilterIndex = 0,
                RestoreDirectory = true,
            };
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    object obj = StreamHelper.DeserializeObj(openFileDialog.FileName);
                    // Only an exact List<TellrawString> is accepted; any other deserialized type
                    // is ignored without a message.
                    if (obj.GetType() == typeof(List<TellrawString>))
                    {
                        // Keeps the previous list so that, if refreshing with the loaded one
                        // throws, the old list is put back.
                        List<TellrawString> tellraws = _tellraws;
                        try
                        {
                            _tellraws = obj as List<TellrawString>;
                            ResultChanged();
                        }
                        catch (Exception) { _tellraws = tellraws; }
                    }
                }
                catch (Exception) { _ = MahApps.Metro.Controls.Dialogs.DialogManager.ShowMessageAsync(this, "错误", "目标文件加载失败", MahApps.Metro.Controls.Dialogs.MessageDialogStyle.Affirmative,
                                        new MahApps.Metro.Controls.Dialogs.MetroDialogSettings { AffirmativeButtonText = "确认", NegativeButtonText = "取消", AnimateShow = true }); }
            }
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Config.AccountName) || Config.AccountName == "PelreNix")
            {
                _ = MahApps.Metro.Controls.Dialogs.DialogManager.ShowMessageAsync(this, "错误", "导出功能是捐助后开放的便捷功能。", MahApps.Metro.Controls.Dialogs.MessageDialogStyle.Affirmative,
                    new MahApps.Metro.Controls.Dialogs.MetroDialogSettings { AffirmativeButtonText = "确认", NegativeButtonText = "取消", AnimateShow = true });
                return;
            }
            // The file name has a timestamp precise to the second, so two saves within the same
            // second produce the same path.
            string name = DateTime.Now.ToString("yyyyMMddHHmmss");
            StreamHelper.SerializeObj(Config.FavoriteTellrawPathDir + "\\tellraw_" + name + ".tellraw", _tellraws);
            _ = MahApps.Metro.Controls.Dialogs.DialogManager.ShowMessageAsync(this, "完成", "保存完成：" + Config.FavoriteTellrawPathDir + "\\tellraw_" + name + ".tellraw", MahApps.Metro.Controls.Dialogs.MessageDialogStyle.Affirmative,
                new MahApps.Metro.Controls.Dialogs.MetroDialogSettings { AffirmativeButtonText = "确认", NegativeButtonText = "取消", AnimateShow = true });
        }

        /// <summary>
        /// Switches between the raw command box and the two preview lists; exactly one of the two
        /// views is visible at a time.
        /// </summary>
        private void ShowResultbox_Click(object sender, RoutedEventArgs e)
        {
            if (ShowResultbox.IsChecked.Value)
            {
                ResultOut.Visibility = Visibility.Visible;
                WithList.Visibility = Visibility.Hidden;
                TextList.Visibility = Visibility.Hidden;
            }
            else
            {
                ResultOut.Visibility = Visibility.Hidden;
                WithList.Visibility = Visibility.Visible;
                TextList.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Each text and value handler below copies one control into the draft and refreshes, so
        /// the previews follow every keystroke.
        /// </summary>
        private void Textbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            _tellraw.Text = Textbox.Text;
            ResultChanged();
        }

        private void Translatebox_TextChanged(object sender, TextChangedEventArgs e)
        {
            _tellraw.Translate = Translatebox.Text;
            ResultChanged();
        }

        private void ScoreName_TextChanged(object sender, TextChangedEventArgs e)
        {
            _tellraw.ScoreName = ScoreName.Text;
            ResultChanged();
        }

        private void ScoreObjective_TextChanged(object sender, TextChangedEventArgs e)
        {
            _tellraw.ScoreObjective = ScoreObjective.Text;
            ResultChanged();
        }

        private void ScoreValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Casting double? to int? truncates toward zero, so 2.7 becomes 2, and null stays
            // null.
            _tellraw.ScoreValue = (int?)ScoreValue.Value;
            ResultChanged();
        }

        /// <summary>
        /// A right click clears the selection; the resulting SelectionChanged sets the draft field
        /// back to null.
        /// </summary>
        private void Keybind_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            Keybind.SelectedIndex = -1;
        }

        private void Keybind_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index -1 means no selection, either after a right click or after the reset in
            // AddBtn_Click.
            if (Keybind.SelectedIndex == -1)
                _tellraw.Keybind = null;
            else
                _tellraw.Keybind = (EnumKeybind)(Keybind.SelectedItem as ObjList).EnumValue;
            ResultChanged();
        }

        private void Color_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            Color.SelectedIndex = -1;
        }

        private void Color_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Color.SelectedIndex == -1)
                _tellraw.Color = null;
            else
                _tellraw.Color = (EnumColorTellraw)(Color.SelectedItem as ObjList).EnumValue;
            ResultChanged();
        }

        /// <summary>
        /// These handlers run on user clicks only; setting IsChecked from code, as AddBtn_Click
        /// does, does not call them.
        /// </summary>
        private void Bold_Click(object sender, RoutedEventArgs e)
        {
            _tellraw.Bold = Bold.IsChecked.Value;
            ResultChanged();
        }

        private void Italic_Click(object sender, RoutedEventArgs e)
        {
            _tellraw.Italic = Italic.IsChecked.Value;
            ResultChanged();
        }

        private void Underlined_Click(object sender, RoutedEventArgs e)
        {
            _tellraw.Underlined = Underlined.IsChecked.Value;
            ResultChanged();
        }

        private void Strikethrough_Click(object sender, RoutedEventArgs e)
        {
            _tellraw.Strikethrough = Strikethrough.IsChecked.Value;
            ResultChanged();
        }

        private void Obfuscated_Click(object sender, RoutedEventArgs e)
        {
            _tellraw.Obfuscated = Obfuscated.IsChecked.Value;
            ResultChanged();
        }

        private void ClickEvent_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ClickEvent.SelectedIndex = -1;
        }

        private void ClickEvent_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ClickEvent.SelectedIndex == -1)
                _tellraw.ClickEvent = null;
            else
                _tellraw.ClickEvent = (EnumTellrawClickEvent)(ClickEvent.SelectedItem as ObjList).EnumValue;
            ResultChanged();
        }

        private void ClickEventValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            _tellraw.ClickEventValue = ClickEventValue.Text;
            ResultChanged();
        }

        private void Insertion_TextChanged(object sender, TextChangedEventArgs e)
        {
            _tellraw.Insertion = Insertion.Text;
            ResultChanged();
        }

        private void HoverEvent_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            HoverEvent.SelectedIndex = -1;
        }

        private void HoverEvent_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (HoverEvent.SelectedIndex == -1)
                _tellraw.HoverEvent = null;
            else
                _tellraw.HoverEvent = (EnumTellrawHoverEvent)(HoverEvent.SelectedItem as ObjList).EnumValue;
            ResultChanged();
        }

        /// <summary>
        /// With a hover type selected, a right click opens an editor for that type, and marking the
        /// event handled stops further handling of that right click.
        /// </summary>
        private void HoverEventValue_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (HoverEvent.SelectedIndex != -1)
            {
                e.Handled = true;
                switch ((EnumTellrawHoverEvent)(HoverEvent.SelectedItem as ObjList).EnumValue)
                {
                    case EnumTellrawHoverEvent.show_text:
                        // A nested Tellraw window edits hover text; its existing value is loaded
                        // only once the child raises Loaded.
                        Tellraw tellrawBox = new Tellraw() { Owner = this };
                        tellrawBox.Loaded += delegate
                        {
                            if (_tellraw.HoverEventText != null)
                                tellrawBox.SetResult(new List<TellrawString> { _tellraw.HoverEventText });
                        };
                        tellrawBox.Closed += delegate
                        {
                            List<TellrawString> tellraws = tellrawBox.GetResult();
                            // Only the child's first committed entry is kept; an empty list clears
                            // the hover text, and a draft the child never added is lost.
                            _tellraw.HoverEventText = tellraws.Count > 0 ? tellraws[0] : null;
                            ResultChanged();
                        };
                        tellrawBox.Show();
                        break;
                    case EnumTellrawHoverEvent.show_item:
                        Item itembox = new Item() { Owner = this };
                        itembox.Loaded += delegate
                        {
                            if (_tellraw.HoverEventItem != null)
                                itembox.SetResult(_tellraw.HoverEventItem);
                        };
                        itembox.Closed += delegate
                        {
                            // The Item window's result is stored as it is returned, with no null
                            // check here.
                            _tellraw.HoverEventItem = itembox.GetResult();
                            ResultChanged();
                        };
                        itembox.Show();
                        break;
                }
            }
        }

        /// <summary>
        /// Typed text is cleared at once, so this box holds no value and acts only as the target of
        /// the right click above; the nested TextChanged sees an empty string and changes nothing.
        /// </summary>
        private void HoverEventValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            HoverEventValue.Text = string.Empty;
        }

        /// <summary>
        /// Adds one "with" argument from a nested editor, creating the list on first use; closing
        /// the child with nothing committed adds nothing.
        /// </summary>
        private void AddWithBtn_Click(object sender, RoutedEventArgs e)
        {
            Tellraw tellrawBox = new Tellraw() { Owner = this };
            tellrawBox.Closed += delegate
            {
                List<TellrawString> tellraws = tellrawBox.GetResult();
                if (tellraws.Count > 0)
                {
                    if (_tellraw.With == null)
                        _tellraw.With = new List<TellrawString>();
                    _tellraw.With.Add(tellraws[0]);
                    ResultChanged();
                }
            };
            tellrawBox.Show();
        }

        private void RemoveWithBtn_Click(object sender, RoutedEventArgs e)
        {
            // Removal needs a selected row; WithList rows match With entries in order because
            // ResultChanged rebuilds them together.
            if (WithList.SelectedIndex != -1 && _tellraw.With != null)
            {
                // Removing the last argument sets With back to null instead of leaving an empty
                // list, matching how ResultChanged checks With.
                if (_tellraw.With.Count == 1)
                    _tellraw.With = null;
                else
                    _tellraw.With.RemoveAt(WithList.SelectedIndex);
                ResultChanged();
            }
        }

        /// <summary>
        /// Commits the draft and starts a new one, then clears the form.
        /// </summary>
        private void AddBtn_Click(object sender, RoutedEventArgs e)
        {
            _tellraws.Add(_tellraw);
            // A new instance is created before the controls are reset, so the change handlers
            // fired by the reset write into the new draft and not into the entry just committed.
            _tellraw = new TellrawString();
            ResultChanged();

            Textbox.Text = string.Empty;
            Translatebox.Text = string.Empty;
            ScoreName.Text = string.Empty;
            ScoreObjective.Text = string.Empty;
            ScoreValue.Value = null;
            Keybind.SelectedIndex = -1;
            Color.SelectedIndex = -1;
            Bold.IsChecked = false;
            Underlined.IsChecked = false;
            Obfuscated.IsChecked = false;
            Italic.IsChecked = false;
            Strikethrough.IsChecked = false;
            ClickEvent.SelectedIndex = -1;
            ClickEventValue.Text = string.Empty;
            Insertion.Text = string.Empty;
            HoverEvent.SelectedIndex = -1;
            HoverEventValue.Text = string.Empty;
        }
        private void RemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            // TextList rows line up with _tellraws, so the selected row index is the list index to
            // remove.
            if (TextList.SelectedIndex != -1)
            {
                _tellraws.RemoveAt(TextList.SelectedIndex);
                ResultChanged();
            }
        }
    }
}
