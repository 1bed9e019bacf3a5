/*
 * A WPF window that edits a list of potion effects, or suspicious stew effects when the item is
 * suspicious_stew, and shows the command text generated from them. A caller sets the item kind and
 * may load an existing ItemPotion, the user adds and removes effects with the buttons, and
 * GetResult writes both lists back onto that potion. Every edit ends in ResultChanged, which
 * rebuilds the listbox and the output text from the lists, so listbox positions always match list
 * indices.
 */
using System.Collections.Generic;
using MahApps.Metro.Controls;
using MinecraftCommandHelper3Core;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function;
using MinecraftCommandHelper3Core.Util;
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace MinecraftCommandHelper3.Base
{
    public partial class Potion : MetroWindow
    {
        private ItemPotion _potion = new ItemPotion();
        private List<PotionEffects> _potions = new List<PotionEffects>();
        private List<SuspiciousStewEffect> _stews = new List<SuspiciousStewEffect>();
        /// <summary>
        /// Chooses the mode: only suspicious_stew uses the stew list; null or any other item uses
        /// the potion list.
        /// </summary>
        private EnumItems? _item;

        public Potion()
        {
            InitializeComponent();
        }

        public void SetItem(EnumItems? item)
        {
            _item = item;
        }

        public void SetPotion(ItemPotion potion)
        {
            _potion = potion;
            // Null lists are swapped for empty ones so Add and RemoveAt can be used later; the
            // display lookups in ResultChanged depend on Effectbox already holding its items.
            _potions = potion.CustomPotionEffects ?? new List<PotionEffects>();
            _stews = potion.StewBackup ?? new List<SuspiciousStewEffect>();
            ResultChanged();
        }

        public ItemPotion GetResult()
        {
            // Both lists are written back in either mode, so an empty list replaces the null that
            // ResultChanged may have stored.
            _potion.CustomPotionEffects = _potions;
            _potion.StewBackup = _stews;
            return _potion;
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (var o in EnumPotionEffectsLang.GetName())
            {
                Effectbox.Items.Add(o);
            }
            ResultOut.Visibility = Visibility.Collapsed;
            // bool.Parse throws unless the setting reads True or False in any case; when it is
            // true, the click handler is called directly to switch to the text view.
            if (bool.Parse(Config.GetSetting("[Personalize]", "ShowResultBox")))
            {
                ShowResultbox.IsChecked = true;
                ShowResultbox_Click(this, new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left)
                {
                    RoutedEvent = ButtonBase.ClickEvent
                });
            }

        }

        private void ResultChanged()
        {
            ResultListbox.Items.Clear();
            if (_item == EnumItems.suspicious_stew)
            {
                foreach (var o in _stews)
                {
                    // Effects are looked up in Effectbox at EffectId - 1, which relies on the enum
                    // starting at 1 in the same order as the names.
                    if (o.EffectId == null)
                        ResultListbox.Items.Add("空效果");
                    else
                    {
                        // Duration is in ticks at 20 per second, so 250 is shown as 12.5s.
                        if (o.EffectDuration != null)
                            ResultListbox.Items.Add(string.Format("{0} {1}s", (Effectbox.Items[(int)o.EffectId - 1] as ObjList)?.Description, Math.Round((double)o.EffectDuration / 20, 1)));
                        else
                            ResultListbox.Items.Add((Effectbox.Items[(int)o.EffectId - 1] as ObjList)?.Description ?? "");
                    }

                }
                ResultOut.Text = FuncSuspiciousStewEffects.Stew(_stews);
                return;
            }

            // An empty list is stored as null before generating the command.
            _potion.CustomPotionEffects = _potions.Count > 0 ? _potions : null;
            foreach (var o in _potions)
            {
                // Amplifier is zero-based, so amplifier 1 shows as level 002L.
                ResultListbox.Items.Add(string.Concat((o.Amplifier + 1).ToString().PadLeft(3, '0'), "L ", (Effectbox.Items[(int)o.Id - 1] as ObjList)?.Description));
            }
            ResultOut.Text = FuncItemPotion.ItemPotion(_potion);
        }

        private void AddBtn_Click(object sender, RoutedEventArgs e)
        {
            if (Effectbox.SelectedIndex == -1) return;
            if (_item == EnumItems.suspicious_stew)
            {
                var stew = new SuspiciousStewEffect
                {
                    EffectId = (EnumPotionEffects?)(Effectbox.SelectedItem as ObjList)?.EnumValue,
                    EffectDuration = (int?)Duration.Value
                };
                _stews.Add(stew);
            }
            else
            {
                var potion = new PotionEffects
                {
                    Id = (EnumPotionEffects)(Effectbox.SelectedItem as ObjList)?.EnumValue,
                    Duration = (int?)Duration.Value
                };
                // Level is entered from 1, so level 3 is stored as amplifier 2; with no level the
                // amplifier stays unset.
                if (Level.Value != null)
                    potion.Amplifier = (byte?)(Level.Value - 1);
                // An unchecked or indeterminate box leaves particles shown.
                potion.ShowParticles = !(HideParticle.IsChecked != null && (bool)HideParticle.IsChecked);
                _potions.Add(potion);
            }
            ResultChanged();
            // The inputs are cleared only after the new effect has been added and shown.
            Effectbox.SelectedIndex = -1;
            Level.Value = null;
            Duration.Value = null;

        }

        private void RemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            if (ResultListbox.SelectedIndex != -1)
            {
                if (_item == EnumItems.suspicious_stew)
                {
                    // The listbox index is also the list index because ResultChanged adds rows in
                    // list order.
                    _stews.RemoveAt(ResultListbox.SelectedIndex);
                }
                else
                {
                    _potions.RemoveAt(ResultListbox.SelectedIndex);
                }

            }
            ResultChanged();
        }

        private void ShowResultbox_Click(object sender, RoutedEventArgs e)
        {
            // Checked shows the raw command text in place of the effect list.
            if (ShowResultbox.IsChecked != null && (bool)ShowResultbox.IsChecked)
            {
                ResultListbox.Visibility = Visibility.Collapsed;
                ResultOut.Visibility = Visibility.Visible;
            }
            else
            {
                ResultListbox.Visibility = Visibility.Visible;
                ResultOut.Visibility = Visibility.Collapsed;
            }
        }

        private void Color_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Marked handled so the right-click goes no further than opening the picker.
            e.Handled = true;
            var color = new ColorSelect
            {
                Owner = this
            };
            if (Color.Value != null)
                color.Loaded += (o, args) => color.SetColor((int)Color.Value);
            // Writing the picked color back raises Color_ValueChanged, which updates the potion.
            color.Closed += (o, args) => Color.Value = color.GetColorDecimal();
            color.Show();
        }

        private void Color_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The same value goes to both color fields, and clearing the box sets both to null.
            _potion.CustomPotionColor = (int?)Color.Value;
            _potion.ArrowUsedColor = (int?)Color.Value;
        }
    }
}
