/*
 * Handles the editing events for the beehive, brewing stand, campfire and chest sections of the
 * BlockEntity window. Each handler copies a control's value, or the result of a child editor
 * window, into a private field that holds that block's data, then calls ResultChanged so the
 * output is rebuilt. Item slots, bee entities and tellraw names are edited in modeless child
 * windows. Their Loaded handler seeds the window with the stored value and their Closed handler
 * reads the result back, so a stored field changes only when its child window closes. Beehive bees
 * and campfire entries are first staged in separate fields, then committed to their lists by an
 * add button.
 */
using MahApps.Metro.Controls;
using Microsoft.Win32;
using MinecraftCommandHelper3.Command;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Function;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Item = MinecraftCommandHelper3.Command.Item;
namespace MinecraftCommandHelper3.Base
{
    /// <summary>
    /// BlockEntity.xaml 的交互逻辑
    /// </summary>
    public partial class BlockEntity : MetroWindow
    {
        /// <summary>
        /// Checking the bee box opens a Summon window to edit the bee entity data held in
        /// _beehiveBee. Unchecking only rebuilds the result and leaves the stored data as it is.
        /// IsChecked.Value expects a two-state box, because a null IsChecked would throw.
        /// </summary>
        private void BeehiveBee_Click(object sender, RoutedEventArgs e)
        {
            if (BeehiveBee.IsChecked.Value)
            {
                // Show is modeless, so this method returns at once and the real work happens in
                // the Loaded and Closed handlers attached below.
                var entityBox = new Summon { Owner = this };
                entityBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    // A fresh Summon model is built on each opening, so only the stored entity tag
                    // carries over from one opening to the next.
                    MinecraftCommandHelper3Core.Other.Base.Summon entity = new()
                    {
                    };
                    // An empty _beehiveBee means no bee data has been set yet, so the window
                    // starts from its own defaults.
                    if (!_beehiveBee.IsEmpty())
                    {
                        entity.EntityTag = _beehiveBee;
                    }
                    // The entity type is pinned to bee whatever the model held, so the window
                    // always opens on a bee.
                    if (entity.Entity != EnumEntities.bee)
                    {
                        entity.Entity = EnumEntities.bee;
                    }

                    entityBox.SetResult(entity);
                };
                entityBox.Closed += (object o, EventArgs args) =>
                {
                    // The edited model is read back when the window closes. A null EntityTag keeps
                    // the previous _beehiveBee.
                    MinecraftCommandHelper3Core.Other.Base.Summon result = entityBox.GetResult();
                    if (result.EntityTag != null)
                    {
                        _beehiveBee = result.EntityTag;
                    }
                    // The id is forced back to bee in case it was changed inside the window, so
                    // picking another entity there still stores a bee here.
                    if (_beehiveBee.Id != EnumEntities.bee)
                    {
                        _beehiveBee.Id = EnumEntities.bee;
                    }
                    ResultChanged();
                };
                entityBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Commits the staged bee. The two tick inputs and the entity data in _beehiveBee become
        /// one BeehiveBee, which is appended to _beehiveBees.
        /// </summary>
        private void BeehiveAddBtn_Click(object sender, RoutedEventArgs e)
        {
            // Casting the double? values to int? drops the fraction, e.g. 40.9 becomes 40. An
            // empty box gives null, and an empty staged entity gives null EntityData rather than
            // an empty one.
            BeehiveBee beehiveBee = new()
            {
                MinOccupationTicks = BeehiveMinOccupationTicks.Value == null ? null : (int?)BeehiveMinOccupationTicks.Value,
                TicksInHive = BeehiveTicksInHive.Value == null ? null : (int?)BeehiveTicksInHive.Value,
                EntityData = _beehiveBee.IsEmpty() ? null : _beehiveBee
            };

            _beehiveBees.Add(beehiveBee);
            // Resetting the staged fields afterwards starts the next bee from a blank entity and
            // empty inputs. Setting IsChecked from code does not raise Click, so no Summon window
            // opens here.
            this._beehiveBee = new Entity();
            BeehiveMinOccupationTicks.Value = null;
            BeehiveTicksInHive.Value = null;
            BeehiveBee.IsChecked = false;
            ResultChanged();
        }

        /// <summary>
        /// Removes the selected bee by its list box index, which relies on the list box rows
        /// matching _beehiveBees one to one. With no selection the index is -1, so nothing is
        /// removed, but the result is still rebuilt.
        /// </summary>
        private void BeehiveRemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            if (BeehiveResultListbox.SelectedIndex != -1)
            {
                _beehiveBees.RemoveAt(BeehiveResultListbox.SelectedIndex);
            }

            ResultChanged();
        }

        /// <summary>
        /// Right-clicking the brewing stand name box opens a Tellraw editor for the custom name.
        /// The editor is seeded with the current name only when one is set, so a first opening
        /// starts blank.
        /// </summary>
        private void BrewingStandCustomName_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            var tellrawBox = new Tellraw { Owner = this };
            tellrawBox.Loaded += (object o, RoutedEventArgs args) =>
            {
                if (_brewingStand.CustomName != null)
                {
                    tellrawBox.SetResult(_brewingStand.CustomName);
                }
            };
            tellrawBox.Closed += (object o, EventArgs args) =>
            {
                // Whatever the window returns replaces the stored name, and the result is rebuilt.
                _brewingStand.CustomName = tellrawBox.GetResult();
                ResultChanged();
            };
            tellrawBox.Show();
        }

        /// <summary>
        /// Any text typed into this box is wiped straight away, so the brewing stand's name can be
        /// set only through the right-click Tellraw editor.
        /// </summary>
        private void BrewingStandCustomName_TextChanged(object sender, TextChangedEventArgs e)
        {
            BrewingStandCustomName.Text = string.Empty;
        }

        /// <summary>
        /// Each keystroke copies the lock text into _brewingStand and rebuilds the result. An empty
        /// box stores an empty string, not null.
        /// </summary>
        private void BrewingStandLock_TextChanged(object sender, TextChangedEventArgs e)
        {
            _brewingStand.Lock = BrewingStandLock.Text;
            ResultChanged();
        }

        /// <summary>
        /// Brew time is truncated to int?, e.g. 200.6 becomes 200. An empty box stores null.
        /// </summary>
        private void BrewingStandBrewTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _brewingStand.BrewTime = BrewingStandBrewTime.Value == null ? null : (int?)BrewingStandBrewTime.Value;
            ResultChanged();
        }

        /// <summary>
        /// Fuel is narrowed to byte?, dropping any fraction, e.g. 12.9 becomes 12. An empty box
        /// stores null.
        /// </summary>
        private void BrewingStandFuel_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _brewingStand.Fuel = BrewingStandFuel.Value == null ? null : (byte?)BrewingStandFuel.Value;
            ResultChanged();
        }

        /// <summary>
        /// Slot 0 of the brewing stand. Checking the box opens an Item window seeded with
        /// _brewingStand0 and told its slot number, and closing that window stores the edited item
        /// back and rebuilds the result. Unchecking only rebuilds the result and keeps the stored
        /// item for the next opening.
        /// </summary>
        private void BrewingStandItem0_Click(object sender, RoutedEventArgs e)
        {
            if (BrewingStandItem0.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    // The stored item is loaded first and the slot number is applied after it, so
                    // the window works on the slot this checkbox stands for.
                    itemBox.SetResult(_brewingStand0);
                    itemBox.SetSlot(0);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _brewingStand0 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Same flow as slot 0, for _brewingStand1 and slot 1.
        /// </summary>
        private void BrewingStandItem1_Click(object sender, RoutedEventArgs e)
        {
            if (BrewingStandItem1.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_brewingStand1);
                    itemBox.SetSlot(1);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _brewingStand1 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Same flow as slot 0, for _brewingStand2 and slot 2.
        /// </summary>
        private void BrewingStandItem2_Click(object sender, RoutedEventArgs e)
        {
            if (BrewingStandItem2.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_brewingStand2);
                    itemBox.SetSlot(2);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _brewingStand2 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Same flow as slot 0, for _brewingStand3 and slot 3.
        /// </summary>
        private void BrewingStandItem3_Click(object sender, RoutedEventArgs e)
        {
            if (BrewingStandItem3.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_brewingStand3);
                    itemBox.SetSlot(3);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _brewingStand3 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Same flow as slot 0, for _brewingStand4 and slot 4, the last brewing stand slot handled
        /// here.
        /// </summary>
        private void BrewingStandItem4_Click(object sender, RoutedEventArgs e)
        {
            if (BrewingStandItem4.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_brewingStand4);
                    itemBox.SetSlot(4);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _brewingStand4 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Stages the item for the next campfire entry in _campfireItemLast. Unlike the other item
        /// boxes, it never calls ResultChanged, because nothing reaches the result until the add
        /// button commits the entry. Unchecking does nothing here, but it makes the add button use
        /// an empty slot instead.
        /// </summary>
        private void CampfireItem_Click(object sender, RoutedEventArgs e)
        {
            if (CampfireItem.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_campfireItemLast);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    // Only the staged field is updated. The committed list is untouched until the
                    // add button is pressed.
                    _campfireItemLast = itemBox.GetResult();
                };
                itemBox.Show();
            }
        }

        /// <summary>
        /// Appends one entry across the three parallel lists _campfireItems, _campfireTimes and
        /// _campfireTotalTimes. These lists always grow together, so index i refers to the same
        /// entry in each.
        /// </summary>
        private void CampfireAddBtn_Click(object sender, RoutedEventArgs e)
        {
            // The checkbox state decides whether the staged item is used, so an item edited and
            // then unchecked is not added.
            _campfireItems.Add(CampfireItem.IsChecked.Value ? _campfireItemLast : new ItemSlot { });
            _campfireTimes.Add(CampfireCookingTimes.Value == null ? 0 : (int)CampfireCookingTimes.Value);
            // An empty cooking time becomes 0 and an empty total becomes 600. For example, a time
            // of 45.8 with an empty total adds 45 and 600.
            _campfireTotalTimes.Add(CampfireCookingTotal.Value == null ? 600 : (int)CampfireCookingTotal.Value);
            // Clearing the staged item and the inputs makes the next entry start blank. Setting
            // IsChecked from code raises no Click, so no Item window opens.
            _campfireItemLast = new ItemSlot { };
            CampfireItem.IsChecked = false;
            CampfireCookingTimes.Value = null;
            CampfireCookingTotal.Value = null;
            ResultChanged();
        }

        /// <summary>
        /// Removes the selected entry from all three parallel lists at the same index, so they stay
        /// aligned. With no selection (-1), nothing is removed and the result is only rebuilt.
        /// </summary>
        private void CampfireRemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            if (CampfireListbox.SelectedIndex != -1)
            {
                _campfireItems.RemoveAt(CampfireListbox.SelectedIndex);
                _campfireTimes.RemoveAt(CampfireListbox.SelectedIndex);
                _campfireTotalTimes.RemoveAt(CampfireListbox.SelectedIndex);
            }

            ResultChanged();
        }

        /// <summary>
        /// Right-clicking the chest name box opens a Tellraw editor for the custom name shared by
        /// chests, dispensers and droppers through _chestDispenserDropper.
        /// </summary>
        private void ChestCustomName_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled stops the right-button-up event from travelling further
            // once the editor is being opened.
            e.Handled = true;
            var tellrawBox = new Tellraw { Owner = this };
            tellrawBox.Loaded += (object o, RoutedEventArgs args) =>
            {
                if (_chestDispenserDropper.CustomName != null)
                {
                    tellrawBox.SetResult(_chestDispenserDropper.CustomName);
                }
            };
            tellrawBox.Closed += (object o, EventArgs args) =>
            {
                _chestDispenserDropper.CustomName = tellrawBox.GetResult();
                ResultChanged();

                // The box shows the name rendered by FuncTellrawString.Tellraw rather than its raw
                // form, and it is cleared when the name is null. The result is rebuilt before this
                // text is updated.
                ChestCustomName.Text = _chestDispenserDropper.CustomName == null ? null : FuncTellrawString.Tellraw(_chestDispenserDropper.CustomName);
            };
            tellrawBox.Show();
        }

        /// <summary>
        /// Each keystroke copies the lock text into _chestDispenserDropper and rebuilds the result.
        /// An empty box stores an empty string.
        /// </summary>
        private void ChestLock_TextChanged(object sender, TextChangedEventArgs e)
        {
            _chestDispenserDropper.Lock = ChestLock.Text;
            ResultChanged();
        }

        /// <summary>
        /// The loot table text is stored as typed, with no check of its form, and the result is
        /// rebuilt on every change.
        /// </summary>
        private void ChestLoottable_TextChanged(object sender, TextChangedEventArgs e)
        {
            _chestDispenserDropper.LootTable = ChestLoottable.Text;
            ResultChanged();
        }

        /// <summary>
        /// The seed is truncated to long?, e.g. 12345.7 becomes 12345. An empty box stores null.
        /// </summary>
        private void ChestLoottableSeed_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _chestDispenserDropper.LootTableSeed = ChestLoottableSeed.Value == null ? null : (long?)ChestLoottableSeed.Value;
            ResultChanged();
        }

        /// <summary>
        /// Chest slot 0. Checking the box opens a modeless Item window seeded with _chest0 and slot
        /// 0, and closing it writes the edited item back and rebuilds the result. Unchecking keeps
        /// _chest0 and only rebuilds the result. Each ChestN handler below pairs checkbox ChestN
        /// with field _chestN and slot N.
        /// </summary>
        private void Chest0_Click(object sender, RoutedEventArgs e)
        {
            if (Chest0.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    // The stored item is passed in before the slot number, so the window opens on
                    // the current contents of this slot.
                    itemBox.SetResult(_chest0);
                    itemBox.SetSlot(0);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    // The closed window's result replaces the stored item outright. There is no
                    // separate cancel path here.
                    _chest0 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 1: same flow as slot 0, with _chest1.
        /// </summary>
        private void Chest1_Click(object sender, RoutedEventArgs e)
        {
            if (Chest1.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest1);
                    itemBox.SetSlot(1);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest1 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 2: same flow as slot 0, with _chest2.
        /// </summary>
        private void Chest2_Click(object sender, RoutedEventArgs e)
        {
            if (Chest2.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest2);
                    itemBox.SetSlot(2);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest2 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 3: same flow as slot 0, with _chest3.
        /// </summary>
        private void Chest3_Click(object sender, RoutedEventArgs e)
        {
            if (Chest3.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest3);
                    itemBox.SetSlot(3);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest3 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 4: same flow as slot 0, with _chest4.
        /// </summary>
        private void Chest4_Click(object sender, RoutedEventArgs e)
        {
            if (Chest4.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest4);
                    itemBox.SetSlot(4);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest4 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 5: same flow as slot 0, with _chest5.
        /// </summary>
        private void Chest5_Click(object sender, RoutedEventArgs e)
        {
            if (Chest5.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest5);
                    itemBox.SetSlot(5);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest5 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 6: same flow as slot 0, with _chest6.
        /// </summary>
        private void Chest6_Click(object sender, RoutedEventArgs e)
        {
            if (Chest6.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest6);
                    itemBox.SetSlot(6);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest6 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 7: same flow as slot 0, with _chest7.
        /// </summary>
        private void Chest7_Click(object sender, RoutedEventArgs e)
        {
            if (Chest7.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest7);
                    itemBox.SetSlot(7);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest7 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 8: same flow as slot 0, with _chest8, the last slot of the first nine here.
        /// </summary>
        private void Chest8_Click(object sender, RoutedEventArgs e)
        {
            if (Chest8.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest8);
                    itemBox.SetSlot(8);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest8 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 9: same flow as slot 0, with _chest9.
        /// </summary>
        private void Chest9_Click(object sender, RoutedEventArgs e)
        {
            if (Chest9.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest9);
                    itemBox.SetSlot(9);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest9 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 10: same flow as slot 0, with _chest10.
        /// </summary>
        private void Chest10_Click(object sender, RoutedEventArgs e)
        {
            if (Chest10.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest10);
                    itemBox.SetSlot(10);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest10 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 11: same flow as slot 0, with _chest11.
        /// </summary>
        private void Chest11_Click(object sender, RoutedEventArgs e)
        {
            if (Chest11.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest11);
                    itemBox.SetSlot(11);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest11 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 12: same flow as slot 0, with _chest12.
        /// </summary>
        private void Chest12_Click(object sender, RoutedEventArgs e)
        {
            if (Chest12.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest12);
                    itemBox.SetSlot(12);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest12 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 13: same flow as slot 0, with _chest13.
        /// </summary>
        private void Chest13_Click(object sender, RoutedEventArgs e)
        {
            if (Chest13.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest13);
                    itemBox.SetSlot(13);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest13 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 14: same flow as slot 0, with _chest14.
        /// </summary>
        private void Chest14_Click(object sender, RoutedEventArgs e)
        {
            if (Chest14.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest14);
                    itemBox.SetSlot(14);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest14 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 15: same flow as slot 0, with _chest15.
        /// </summary>
        private void Chest15_Click(object sender, RoutedEventArgs e)
        {
            if (Chest15.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest15);
                    itemBox.SetSlot(15);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest15 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 16: same flow as slot 0, with _chest16.
        /// </summary>
        private void Chest16_Click(object sender, RoutedEventArgs e)
        {
            if (Chest16.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest16);
                    itemBox.SetSlot(16);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest16 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 17: same flow as slot 0, with _chest17.
        /// </summary>
        private void Chest17_Click(object sender, RoutedEventArgs e)
        {
            if (Chest17.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest17);
                    itemBox.SetSlot(17);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest17 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 18: same flow as slot 0, with _chest18, the highest chest slot handled in this part
        /// of the class.
        /// </summary>
        private void Chest18_Click(object sender, RoutedEventArgs e)
        {
            if (Chest18.IsChecked.Value)
            {
                var itemBox = new Item { Owner = this };
                itemBox.Loaded += (object o, RoutedEventArgs args) =>
                {
                    itemBox.SetResult(_chest18);
                    // Slot number 18 must match the checkbox and field used here. Passing another
                    // number would make the window edit a different slot than the one stored in
                    // _chest18.
                    itemBox.SetSlot(18);
                };
                itemBox.Closed += (object o, EventArgs args) =>
                {
                    _chest18 = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }
    }
}
