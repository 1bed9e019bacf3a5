/*
 * Handles the editing events of the block-entity window: each handler copies one control's value
 * into a per-block field (_commandBlock, _comparator, _conduit, _enchantingTable, _endGateway,
 * _furnace) or a per-slot item field, and most then call ResultChanged. Slot checkboxes open a
 * child Item window non-modally. Its Loaded handler fills it with the slot's stored item and slot
 * number, and its Closed handler writes the result back, so a slot field changes only after the
 * child window closes. Custom names work the same way through a Tellraw window opened by
 * right-click, while their text boxes throw away anything typed.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using MinecraftCommandHelper3.Command;
using MinecraftCommandHelper3.Resource;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Block;
using Item = MinecraftCommandHelper3.Command.Item;

namespace MinecraftCommandHelper3.Base
{
    /// <summary>
    /// BlockEntity.xaml の相互作用ロジック
    /// </summary>
    public partial class BlockEntity : MetroWindow
    {
        #region Chest

        /// <summary>
        /// Chest slot 19. Checking the box opens an Item window for slot 19. Unchecking does not
        /// clear _chest19, so the earlier item is kept and loaded again if the box is re-checked.
        /// Slots 20 to 26 below repeat this shape, each with its own field and slot number.
        /// </summary>
        private void Chest19_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a bool?, and .Value throws if it is null, so this needs a two-state
            // checkbox. Click fires after the toggle, so true means the user has just checked it.
            if (Chest19.IsChecked.Value)
            {
                // Owner = this makes the child window stay above this window and close when this
                // window closes, as owned windows do in WPF.
                Item itemBox = new Item
                {
                    Owner = this
                };

                // Filling the window waits for Loaded, so it runs after Show. Passing the stored
                // _chest19 lets a re-opened slot start from the previous choice.
                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_chest19);
                    itemBox.SetSlot(19);
                };

                // Show is non-modal, so this method returns at once. _chest19 is replaced, and
                // ResultChanged runs, only when the child closes, whichever way it is closed.
                itemBox.Closed += (o, args) =>
                {
                    _chest19 = itemBox.GetResult();
                    ResultChanged();
                };

                itemBox.Show();
            }
            else
            {
                // Unchecked: _chest19 keeps its item and only ResultChanged runs, with the box now
                // unchecked.
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 20: same flow as slot 19, but reads and writes _chest20.
        /// </summary>
        private void Chest20_Click(object sender, RoutedEventArgs e)
        {
            if (Chest20.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_chest20);
                    // Slot number 20 goes to the window together with the stored item.
                    itemBox.SetSlot(20);
                };

                itemBox.Closed += (o, args) =>
                {
                    _chest20 = itemBox.GetResult();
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
        /// Slot 21: same flow, bound to _chest21.
        /// </summary>
        private void Chest21_Click(object sender, RoutedEventArgs e)
        {
            if (Chest21.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_chest21);
                    itemBox.SetSlot(21);
                };

                itemBox.Closed += (o, args) =>
                {
                    _chest21 = itemBox.GetResult();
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
        /// Slot 22: same flow, bound to _chest22.
        /// </summary>
        private void Chest22_Click(object sender, RoutedEventArgs e)
        {
            if (Chest22.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_chest22);
                    itemBox.SetSlot(22);
                };

                itemBox.Closed += (o, args) =>
                {
                    // The field is overwritten with whatever GetResult returns when the window
                    // closes.
                    _chest22 = itemBox.GetResult();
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
        /// Slot 23: same flow, bound to _chest23.
        /// </summary>
        private void Chest23_Click(object sender, RoutedEventArgs e)
        {
            if (Chest23.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_chest23);
                    itemBox.SetSlot(23);
                };

                itemBox.Closed += (o, args) =>
                {
                    _chest23 = itemBox.GetResult();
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
        /// Slot 24: same flow, bound to _chest24.
        /// </summary>
        private void Chest24_Click(object sender, RoutedEventArgs e)
        {
            if (Chest24.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_chest24);
                    itemBox.SetSlot(24);
                };

                itemBox.Closed += (o, args) =>
                {
                    _chest24 = itemBox.GetResult();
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
        /// Slot 25: same flow, bound to _chest25.
        /// </summary>
        private void Chest25_Click(object sender, RoutedEventArgs e)
        {
            if (Chest25.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_chest25);
                    itemBox.SetSlot(25);
                };

                itemBox.Closed += (o, args) =>
                {
                    _chest25 = itemBox.GetResult();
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
        /// Slot 26, the last chest slot handled here: same flow, bound to _chest26.
        /// </summary>
        private void Chest26_Click(object sender, RoutedEventArgs e)
        {
            if (Chest26.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_chest26);
                    itemBox.SetSlot(26);
                };

                itemBox.Closed += (o, args) =>
                {
                    _chest26 = itemBox.GetResult();
                    ResultChanged();
                };

                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        #endregion

        #region Dispenser Dropper

        /// <summary>
        /// Dispenser/dropper slots 0 to 8 follow the chest-slot flow. The handler suffix, field
        /// suffix and SetSlot number always match; for example, ChestDispenser4 uses
        /// _dispenserDropper4 and SetSlot(4).
        /// </summary>
        private void ChestDispenser0_Click(object sender, RoutedEventArgs e)
        {
            if (ChestDispenser0.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    // The stored _dispenserDropper0 is handed in, so re-opening slot 0 shows the
                    // last choice.
                    itemBox.SetResult(_dispenserDropper0);
                    itemBox.SetSlot(0);
                };

                itemBox.Closed += (o, args) =>
                {
                    _dispenserDropper0 = itemBox.GetResult();
                    ResultChanged();
                };

                itemBox.Show();
            }
            else
            {
                // Unchecking keeps _dispenserDropper0 as it is.
                ResultChanged();
            }
        }

        /// <summary>
        /// Slot 1: same flow, bound to _dispenserDropper1.
        /// </summary>
        private void ChestDispenser1_Click(object sender, RoutedEventArgs e)
        {
            if (ChestDispenser1.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_dispenserDropper1);
                    itemBox.SetSlot(1);
                };

                itemBox.Closed += (o, args) =>
                {
                    _dispenserDropper1 = itemBox.GetResult();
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
        /// Slot 2: same flow, bound to _dispenserDropper2.
        /// </summary>
        private void ChestDispenser2_Click(object sender, RoutedEventArgs e)
        {
            if (ChestDispenser2.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_dispenserDropper2);
                    itemBox.SetSlot(2);
                };

                itemBox.Closed += (o, args) =>
                {
                    _dispenserDropper2 = itemBox.GetResult();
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
        /// Slot 3: same flow, bound to _dispenserDropper3.
        /// </summary>
        private void ChestDispenser3_Click(object sender, RoutedEventArgs e)
        {
            if (ChestDispenser3.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_dispenserDropper3);
                    itemBox.SetSlot(3);
                };

                itemBox.Closed += (o, args) =>
                {
                    _dispenserDropper3 = itemBox.GetResult();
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
        /// Slot 4: same flow, bound to _dispenserDropper4.
        /// </summary>
        private void ChestDispenser4_Click(object sender, RoutedEventArgs e)
        {
            if (ChestDispenser4.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_dispenserDropper4);
                    itemBox.SetSlot(4);
                };

                itemBox.Closed += (o, args) =>
                {
                    _dispenserDropper4 = itemBox.GetResult();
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
        /// Slot 5: same flow, bound to _dispenserDropper5.
        /// </summary>
        private void ChestDispenser5_Click(object sender, RoutedEventArgs e)
        {
            if (ChestDispenser5.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_dispenserDropper5);
                    itemBox.SetSlot(5);
                };

                itemBox.Closed += (o, args) =>
                {
                    _dispenserDropper5 = itemBox.GetResult();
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
        /// Slot 6: same flow, bound to _dispenserDropper6.
        /// </summary>
        private void ChestDispenser6_Click(object sender, RoutedEventArgs e)
        {
            if (ChestDispenser6.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_dispenserDropper6);
                    itemBox.SetSlot(6);
                };

                itemBox.Closed += (o, args) =>
                {
                    _dispenserDropper6 = itemBox.GetResult();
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
        /// Slot 7: same flow, bound to _dispenserDropper7.
        /// </summary>
        private void ChestDispenser7_Click(object sender, RoutedEventArgs e)
        {
            if (ChestDispenser7.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_dispenserDropper7);
                    itemBox.SetSlot(7);
                };

                itemBox.Closed += (o, args) =>
                {
                    _dispenserDropper7 = itemBox.GetResult();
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
        /// Slot 8, the last dispenser/dropper slot: same flow, bound to _dispenserDropper8.
        /// </summary>
        private void ChestDispenser8_Click(object sender, RoutedEventArgs e)
        {
            if (ChestDispenser8.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_dispenserDropper8);
                    itemBox.SetSlot(8);
                };

                itemBox.Closed += (o, args) =>
                {
                    _dispenserDropper8 = itemBox.GetResult();
                    ResultChanged();
                };

                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        #endregion

        #region CommandBlock

        /// <summary>
        /// Right-clicking the name box opens a Tellraw window. This is the only way the command
        /// block's name is set, because the box itself rejects typing.
        /// </summary>
        private void CommandBlockCustomName_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            Tellraw tellrawBox = new Tellraw
            {
                Owner = this
            };

            tellrawBox.Loaded += (o, args) =>
            {
                // A null name is not passed in, so a first-time window starts from its own
                // defaults; an existing name is loaded for editing.
                if (_commandBlock.CustomName != null) tellrawBox.SetResult(_commandBlock.CustomName);
            };

            tellrawBox.Closed += (o, args) =>
            {
                // On close, the name is replaced with whatever GetResult returns, with no check.
                _commandBlock.CustomName = tellrawBox.GetResult();
                ResultChanged();
            };

            tellrawBox.Show();
        }

        /// <summary>
        /// Typed text is wiped at once. The name is kept in _commandBlock.CustomName and is never
        /// read from this box.
        /// </summary>
        private void CommandBlockCustomName_TextChanged(object sender, TextChangedEventArgs e)
        {
            //文字の入力を行わない
            CommandBlockCustomName.Text = string.Empty;
        }

        private void CommandBlockCommand_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Runs on every keystroke and copies the text as-is, so an empty box stores an empty
            // string, not null.
            _commandBlock.Command = CommandBlockCommand.Text;
            ResultChanged();
        }

        private void CommandBlockSuccessCount_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The explicit double? to int? conversion turns an empty spinner into null and
            // truncates a fraction toward zero; for example, 2.9 becomes 2.
            _commandBlock.SuccessCount = (int?)CommandBlockSuccessCount.Value;
            ResultChanged();
        }

        private void CommandBlockLastOutput_TextChanged(object sender, TextChangedEventArgs e)
        {
            _commandBlock.LastOutput = CommandBlockLastOutput.Text;
            ResultChanged();
        }

        private void CommandBlockLastExecution_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Same conversion into long?; for example, 12.5 becomes 12 and an empty spinner
            // becomes null.
            _commandBlock.LastExecution = (long?)CommandBlockLastExecution.Value;
            ResultChanged();
        }

        private void CommandBlockTrackOutput_Click(object sender, RoutedEventArgs e)
        {
            // Mapping is inverted here: checked stores null and unchecked stores an explicit
            // false. Powered, Auto and ConditionMet do the reverse, storing true when checked and
            // null when not.
            if (CommandBlockTrackOutput.IsChecked.Value)
            {
                _commandBlock.TrackOutput = null;
            }
            else
            {
                _commandBlock.TrackOutput = false;
            }
            ResultChanged();
        }

        private void CommandBlockPowered_Click(object sender, RoutedEventArgs e)
        {
            // Unchecked stores null, not false.
            if (CommandBlockPowered.IsChecked.Value)
            {
                _commandBlock.Powered = true;
            }
            else
            {
                _commandBlock.Powered = null;
            }
            ResultChanged();
        }

        private void CommandBlockAuto_Click(object sender, RoutedEventArgs e)
        {
            // Checked stores true, unchecked stores null.
            if (CommandBlockAuto.IsChecked.Value)
            {
                _commandBlock.Auto = true;
            }
            else
            {
                _commandBlock.Auto = null;
            }
            ResultChanged();
        }

        private void CommandBlockConditionMet_Click(object sender, RoutedEventArgs e)
        {
            // Checked stores true, unchecked stores null.
            if (CommandBlockConditionMet.IsChecked.Value)
            {
                _commandBlock.ConditionMet = true;
            }
            else
            {
                _commandBlock.ConditionMet = null;
            }
            ResultChanged();
        }

        private void CommandBlockUpdateLastExecution_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same inverted mapping as TrackOutput: checked stores null, unchecked stores
            // false.
            if (CommandBlockUpdateLastExecution.IsChecked.Value)
            {
                _commandBlock.UpdateLastExecution = null;
            }
            else
            {
                _commandBlock.UpdateLastExecution = false;
            }
            ResultChanged();
        }

        #endregion

        #region Comparator

        private void ComparatorOutputSignal_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Converts to int? like SuccessCount: empty gives null and fractions are truncated.
            _comparator.OutputSignal = (int?)ComparatorOutputSignal.Value;
            ResultChanged();
        }
        #endregion

        #region Conduit

        private void ConduitTarget_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Empty or whitespace-only text, such as "   ", gives null. Any other text goes to
            // UuidLeastMost on every keystroke, so partly typed input reaches its constructor too.
            _conduit.Target = string.IsNullOrWhiteSpace(ConduitTarget.Text) ? null : new UuidLeastMost(ConduitTarget.Text);
            ResultChanged();
        }
        #endregion

        #region EnchantTable
        /// <summary>
        /// Same Tellraw flow as the command block name, but reads and writes
        /// _enchantingTable.CustomName.
        /// </summary>
        private void EnchantTableCustomName_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            Tellraw tellrawBox = new Tellraw
            {
                Owner = this
            };

            tellrawBox.Loaded += (o, args) =>
            {
                if (_enchantingTable.CustomName != null) tellrawBox.SetResult(_enchantingTable.CustomName);
            };

            tellrawBox.Closed += (o, args) =>
            {
                _enchantingTable.CustomName = tellrawBox.GetResult();
                ResultChanged();
            };

            tellrawBox.Show();
        }

        /// <summary>
        /// Typed text is thrown away, as in the command block name box; the name comes only from
        /// the right-click window.
        /// </summary>
        private void EnchantTableCustomName_TextChanged(object sender, TextChangedEventArgs e)
        {
            //文字の入力を行わない
            EnchantTableCustomName.Text = string.Empty;
        }
        #endregion

        #region EndGateway
        private void EndGatewayAge_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Age is stored as long?, with null for an empty spinner and fractions truncated.
            _endGateway.Age = (long?)EndGatewayAge.Value;
            ResultChanged();
        }

        private void EndGatewayExactTeleport_Click(object sender, RoutedEventArgs e)
        {
            // Checked stores true, unchecked stores null.
            if (EndGatewayExactTeleport.IsChecked.Value)
            {
                _endGateway.ExactTeleport = true;
            }
            else
            {
                _endGateway.ExactTeleport = null;
            }
            ResultChanged();
        }

        private void EndGatewayX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // X, Y and Z are separate int? fields, so clearing one spinner nulls only that
            // coordinate and leaves the other two set.
            _endGateway.X = (int?)EndGatewayX.Value;
            ResultChanged();
        }

        private void EndGatewayY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _endGateway.Y = (int?)EndGatewayY.Value;
            ResultChanged();
        }

        private void EndGatewayZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _endGateway.Z = (int?)EndGatewayZ.Value;
            ResultChanged();
        }
        #endregion

        #region Furnace
        /// <summary>
        /// Same Tellraw flow, writing into _furnace.CustomName.
        /// </summary>
        private void FurnaceCustomName_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            Tellraw tellrawBox = new Tellraw
            {
                Owner = this
            };

            tellrawBox.Loaded += (o, args) =>
            {
                if (_furnace.CustomName != null) tellrawBox.SetResult(_furnace.CustomName);
            };

            tellrawBox.Closed += (o, args) =>
            {
                _furnace.CustomName = tellrawBox.GetResult();
                ResultChanged();
            };

            tellrawBox.Show();
        }

        /// <summary>
        /// Typed text is thrown away; the name comes only from the right-click window.
        /// </summary>
        private void FurnaceCustomName_TextChanged(object sender, TextChangedEventArgs e)
        {
            //文字の入力を行わない
            FurnaceCustomName.Text = string.Empty;
        }

        private void FurnaceLock_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Lock takes the text as typed, so a blank box stores an empty string, unlike Conduit,
            // which turns blank input into null.
            _furnace.Lock = FurnaceLock.Text;
            ResultChanged();
        }

        private void FurnaceBurnTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The double? to short? conversion keeps null and truncates fractions. A value outside
            // -32768 to 32767 has no defined result under C#'s unchecked conversion, so the
            // spinner should stay within that range.
            _furnace.BurnTime = (short?)FurnaceBurnTime.Value;
            ResultChanged();
        }

        private void FurnaceCookTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Same short? conversion and range as BurnTime.
            _furnace.CookTime = (short?)FurnaceCookTime.Value;
            ResultChanged();
        }

        private void FurnaceCookTimeTotal_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Same short? conversion and range as BurnTime.
            _furnace.CookTimeTotal = (short?)FurnaceCookTimeTotal.Value;
            ResultChanged();
        }

        /// <summary>
        /// Furnace slots 0 to 2 use the Item-window flow with _furnace0 to _furnace2. These slot
        /// fields are separate from _furnace, which holds the furnace's other settings.
        /// </summary>
        private void Furnace0_Click(object sender, RoutedEventArgs e)
        {
            if (Furnace0.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_furnace0);
                    itemBox.SetSlot(0);
                };

                itemBox.Closed += (o, args) =>
                {
                    _furnace0 = itemBox.GetResult();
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
        /// Slot 1: same flow, bound to _furnace1.
        /// </summary>
        private void Furnace1_Click(object sender, RoutedEventArgs e)
        {
            if (Furnace1.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_furnace1);
                    itemBox.SetSlot(1);
                };

                itemBox.Closed += (o, args) =>
                {
                    _furnace1 = itemBox.GetResult();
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
        /// Slot 2: same flow, bound to _furnace2.
        /// </summary>
        private void Furnace2_Click(object sender, RoutedEventArgs e)
        {
            if (Furnace2.IsChecked.Value)
            {
                Item itemBox = new Item
                {
                    Owner = this
                };

                itemBox.Loaded += (o, args) =>
                {
                    itemBox.SetResult(_furnace2);
                    itemBox.SetSlot(2);
                };

                itemBox.Closed += (o, args) =>
                {
                    _furnace2 = itemBox.GetResult();
                    ResultChanged();
                };

                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        private void FurnaceRecipeUsed_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The RecipeUsed spinner fills RecipeUsedSize as short?, with the same null handling,
            // truncation and range as BurnTime.
            _furnace.RecipeUsedSize = (short?)FurnaceRecipeUsed.Value;
            ResultChanged();
        }

        #endregion

    }
}
