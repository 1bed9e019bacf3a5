/*
 * Lets the user edit a list of enchantments in a window. The Id combo box and Level input add
 * entries, the remove button deletes the selected row, and SetEnchant and GetResult replace or
 * read the list. Every change goes through ResultChanged, which rebuilds both the list box and the
 * generated text from _enchantments. A check box chooses which of the two views is shown.
 */
using MinecraftCommandHelper3Core;
using System.Collections.Generic;
using System.Windows;

namespace MinecraftCommandHelper3.Base
{
    /// <summary>
    /// Enchant.xaml の相互作用ロジック
    /// </summary>
    public partial class Enchant
    {
        /// <summary>
        /// List box row i always shows element i of this list, and RemoveBtn_Click depends on that.
        /// </summary>
        private List<MinecraftCommandHelper3Core.Base.Enchantment> _enchantments = new List<MinecraftCommandHelper3Core.Base.Enchantment>();
        public Enchant()
        {
            InitializeComponent();
        }

        public void SetEnchant(List<MinecraftCommandHelper3Core.Base.Enchantment> enchantments)
        {
            // Keeps the caller's list object itself, so later adds and removes change that same
            // list.
            _enchantments = enchantments;
            ResultChanged();
        }

        public List<MinecraftCommandHelper3Core.Base.Enchantment> GetResult()
        {
            return _enchantments;
        }

        private void ResultChanged()
        {
            ResultListbox.Items.Clear();
            foreach (MinecraftCommandHelper3Core.Base.Enchantment c in _enchantments)
                ResultListbox.Items.Add($"{c.Lvl.ToString().PadLeft(3, '0')}x {MinecraftCommandHelper3Core.Enum.EnumEnchantmentLang.GetName(c.Id)}");
            ResultOut.Text = MinecraftCommandHelper3Core.Function.FuncEnchantment.Enchantment(_enchantments);
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (MinecraftCommandHelper3Core.Util.ObjList name in MinecraftCommandHelper3Core.Enum.EnumEnchantmentLang.GetName())
                Id.Items.Add(name);
            Id.SelectedIndex = 0;
            // bool.Parse throws unless the setting reads true or false, in any letter case.
            if (bool.Parse(Config.GetSetting("[Personalize]", "ShowResultBox")))
            {
                ShowResultbox.IsChecked = true;
                // Setting IsChecked from code does not raise Click, so the handler is called to
                // apply the matching visibility.
                ShowResultbox_Click(this, new RoutedEventArgs { RoutedEvent = System.Windows.Controls.Primitives.ButtonBase.ClickEvent });
            }
        }

        private void AddBtn_Click(object sender, RoutedEventArgs e)
        {
            MinecraftCommandHelper3Core.Base.Enchantment _Base = new MinecraftCommandHelper3Core.Base.Enchantment
            {
                Id = (MinecraftCommandHelper3Core.Enum.EnumEnchantment)(Id.SelectedItem as MinecraftCommandHelper3Core.Util.ObjList).EnumValue
            };
            // With no level entered, Lvl keeps whatever value the new Enchantment starts with.
            if (Level.Value != null)
                _Base.Lvl = (short)Level.Value;
            _enchantments.Add(_Base);
            Id.SelectedIndex = 0;
            Level.Value = null;
            ResultChanged();
        }

        private void RemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            // A value of -1 means no row is selected.
            if (ResultListbox.SelectedIndex != -1)
            {
                _enchantments.RemoveAt(ResultListbox.SelectedIndex);
                ResultChanged();
            }
        }

        private void ShowResultbox_Click(object sender, RoutedEventArgs e)
        {
            // When checked, the generated text is shown. When unchecked, the list is shown.
            if ((bool)ShowResultbox.IsChecked)
            {
                ResultOut.Visibility = Visibility.Visible;
                ResultListbox.Visibility = Visibility.Collapsed;
            }
            else
            {
                ResultOut.Visibility = Visibility.Collapsed;
                ResultListbox.Visibility = Visibility.Visible;
            }
        }
    }
}
