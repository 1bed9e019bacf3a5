/*
 * Code-behind for a dialog that builds a list of attributes, each of which can carry attribute
 * modifiers, and shows the resulting command text. Modifiers are collected first in a pending
 * list. Adding an attribute moves that list into it and starts a fresh pending list. Every change
 * to either list goes through one of the two refresh methods, which rebuild the matching list box
 * and then regenerate the command text. Callers seed the dialog with SetAttributes or SetModifiers
 * and read it back with GetAttributes or GetModifiers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using MahApps.Metro.Controls;
using MinecraftCommandHelper3Core;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3.Base
{
    public partial class Attribute
    {
        /// <summary>
        /// Held by reference, so after SetAttributes the adds and removes in this dialog change the
        /// caller's list directly.
        /// </summary>
        private List<MinecraftCommandHelper3Core.Base.Attribute> _attributes = new List<MinecraftCommandHelper3Core.Base.Attribute>();
        /// <summary>
        /// Pending modifiers not yet attached to an attribute; AddAttrBtn_Click hands this list to
        /// the new attribute and replaces it.
        /// </summary>
        private List<AttributeModifier> _modifiers = new List<AttributeModifier>();

        public Attribute()
        {
            InitializeComponent();
        }

        public void SetAttributes(List<MinecraftCommandHelper3Core.Base.Attribute> attributes)
        {
            _attributes = attributes;

            ResultAttributeChanged();
        }

        public void SetModifiers(List<AttributeModifier> modifiers)
        {
            _modifiers = modifiers;

            ResultModifyChanged();
        }

        public List<MinecraftCommandHelper3Core.Base.Attribute> GetAttributes()
        {
            return _attributes;
        }
        /// <summary>
        /// If an attribute exists at index, returns its modifiers or a new empty list when it has
        /// none; otherwise returns the pending list, e.g. with no attributes GetModifiers() returns
        /// the pending modifiers.
        /// </summary>
        public List<AttributeModifier> GetModifiers(int index = 0)
        {
            if (_attributes.Count > index)
            {
                return _attributes[index].AttributeModifiers ?? new List<AttributeModifier>();
            }
            else
            {
                return _modifiers;
            }
        }

        private void ResultOutChanged()
        {
            // With no attributes, the command is built from the pending modifiers alone, using
            // FuncAttributeType value 0; otherwise it is built from the attribute list only.
            ResultOut.Text = _attributes.Count == 0 ? FuncAttribute.AttributeModifier((FuncAttributeType) 0, _modifiers) : FuncAttribute.Attribute(_attributes);
        }

        private void ResultAttributeChanged()
        {
            AttributesListbox.Items.Clear();

            foreach (var item in _attributes)
            {
                // Types.Items is indexed by the enum value, so Types must be filled (see
                // MetroWindow_Loaded) and its items must be in enum order; an attribute with no
                // modifier list shows a count of 0.
                AttributesListbox.Items.Add(item.AttributeModifiers == null ? $"{Types.Items[(int) item.AttributeName]} x{item.Base} (0)" : $"{Types.Items[(int) item.AttributeName]} x{item.Base} ({item.AttributeModifiers.Count})");
            }

            ResultOutChanged();
        }

        private void ResultModifyChanged()
        {
            ModifiersListbox.Items.Clear();

            foreach (var item in _modifiers)
            {
                // Each row reads operation number, type, then amount, e.g. "0:<type> x1.5".
                ModifiersListbox.Items.Add(string.Format("{0}:{1} x{2}", (int) item.Operation, Types.Items[(int) item.AttributeName], item.Amount));
            }

            ResultOutChanged();
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            ResultOut.Visibility = Visibility.Collapsed;

            foreach (ObjList item in EnumAttributeLang.GetName())
            {
                Types.Items.Add(item);
            }

            Types.SelectedIndex = 0;

            foreach (ObjList item in EnumAttributeLang.GetSlotName())
            {
                Slot.Items.Add(item);
            }

            foreach (ObjList item in EnumAttributeLang.GetOperationName())
            {
                Operation.Items.Add(item);
            }

            // bool.Parse accepts only "true" or "false" (case-insensitive) and throws on anything
            // else.
            if (bool.Parse(Config.GetSetting("[Personalize]", "ShowResultBox")))
            {
                ShowResultbox.IsChecked = true;
                // Calls the click handler directly so the initial visibility matches the setting;
                // the handler ignores its arguments.
                ShowResultbox_Click(this, new MouseButtonEventArgs(InputManager.Current.PrimaryMouseDevice, 0, MouseButton.Left) { RoutedEvent = ButtonBase.ClickEvent });
            }
        }

        private void AddAttrBtn_Click(object sender, RoutedEventArgs e)
        {
            var attribute = new MinecraftCommandHelper3Core.Base.Attribute {AttributeName = (EnumAttribute) (Types.SelectedItem as ObjList).EnumValue};

            if (Base.Value != null)
            {
                // The cast truncates toward zero, e.g. 2.7 becomes 2.
                attribute.Base = (int) Base.Value.Value;
            }

            // With no pending modifiers the attribute keeps a null modifier list, which the list
            // box shows as (0).
            if (_modifiers.Count > 0)
            {
                attribute.AttributeModifiers = _modifiers;
            }

            _attributes.Add(attribute);
            // A new list is needed because the old one now belongs to the attribute; reusing it
            // would let later modifiers leak into that attribute.
            _modifiers = new List<AttributeModifier>();

            Types.SelectedIndex = 0;
            Base.Value = null;

            ResultAttributeChanged();
            // Refreshing the modifiers too clears the now-empty pending list from the display.
            ResultModifyChanged();
        }

        private void RemoveAttrBtn_Click(object sender, RoutedEventArgs e)
        {
            if (AttributesListbox.SelectedIndex != -1)
            {
                _attributes.RemoveAt(AttributesListbox.SelectedIndex);
                ResultAttributeChanged();
            }
        }

        private void AddModifyBtn_Click(object sender, RoutedEventArgs e)
        {
            var modifier = new AttributeModifier {AttributeName = (EnumAttribute) (Types.SelectedItem as ObjList).EnumValue};
            // The name comes from the enum member name with underscores turned into dots, e.g. a
            // member a_b gives "a.b".
            modifier.Name = modifier.AttributeName.ToString().Replace("_", ".");

            if (Amount.Value != null)
            {
                modifier.Amount = Amount.Value.Value;
            }

            if (Slot.SelectedIndex != -1)
            {
                modifier.Slot = (EnumAttributeSlot) (Slot.SelectedItem as ObjList).EnumValue;
            }

            if (Operation.SelectedIndex != -1)
            {
                modifier.Operation = (EnumAttributeOperation) (Operation.SelectedItem as ObjList).EnumValue;
            }

            if (string.IsNullOrWhiteSpace(UuidBox.Text))
            {
                modifier.UuidLeastMost = new UuidLeastMost(Uuid.GenerateInt());
            }
            else
            {
                try
                {
                    // Expects one number per line, the same layout
                    // UuidBox_PreviewMouseRightButtonUp writes; CR characters are stripped so CRLF
                    // text splits cleanly.
                    modifier.UuidLeastMost = new UuidLeastMost(UuidBox.Text.Replace("\r", "").Split('\n'));
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            // If parsing threw, the modifier is still added, just without a UUID set here.
            _modifiers.Add(modifier);

            Slot.SelectedIndex = -1;
            Amount.Value = null;
            // Types is left as is, so the next modifier keeps the same attribute type.
            Operation.SelectedIndex = -1;
            UuidBox.Text = string.Empty;

            ResultModifyChanged();
        }

        private void RemoveModifyBtn_Click(object sender, RoutedEventArgs e)
        {
            if (ModifiersListbox.SelectedIndex != -1)
            {
                _modifiers.RemoveAt(ModifiersListbox.SelectedIndex);
                ResultModifyChanged();
            }
        }

        private void Slot_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Right-click clears the slot so a modifier can be added without one.
            Slot.SelectedIndex = -1;
        }

        private void UuidBox_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Marks the event handled so it is not routed further; the box is then filled with
            // four freshly generated numbers.
            e.Handled = true;
            var array = Uuid.GenerateInt();
            UuidBox.Text = $"{array[0]}\r\n{array[1]}\r\n{array[2]}\r\n{array[3]}";
        }

        private void ShowResultbox_Click(object sender, RoutedEventArgs e)
        {
            // Shows either the command text or the two list boxes, never both.
            if (ShowResultbox.IsChecked.Value)
            {
                ResultOut.Visibility = Visibility.Visible;
                AttributesListbox.Visibility = Visibility.Collapsed;
                ModifiersListbox.Visibility = Visibility.Collapsed;
            }
            else
            {
                ResultOut.Visibility = Visibility.Collapsed;
                AttributesListbox.Visibility = Visibility.Visible;
                ModifiersListbox.Visibility = Visibility.Visible;
            }
        }
    }
}
