/*
 * Event handlers for the mob editor window. Each one copies a control's value into shared state
 * objects: _mobs, _leash, _equipmentHand and _equipmentArmor with their drop-chance twins, the
 * _mobsBrains list, _mobsBreed, _mobsTamed and _mobsRaid. It then calls ResultChanged so the
 * output is rebuilt from that state. Equipment checkboxes open an Item window that is seeded from
 * the current slot and writes back when it closes. Brain memories build up in a list that a
 * listbox mirrors. UUID boxes take one integer per line, and a right-click fills them with four
 * generated integers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MinecraftCommandHelper3.Command;
using MinecraftCommandHelper3.Resource;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Util;
using Item = MinecraftCommandHelper3.Command.Item;

namespace MinecraftCommandHelper3.Base
{
    /// <summary>
    ///     Mobs.xaml 的交互逻辑
    /// </summary>
    public partial class Mobs
    {
        /// <summary>
        /// When checked, NoAi is set to true; otherwise it is set to null, never false. Because the
        /// test is IsChecked == true, an indeterminate (null) checkbox counts as unchecked.
        /// </summary>
        private void MobNoAi_Click(object sender, RoutedEventArgs e)
        {
            if (MobNoAi.IsChecked == true)
                _mobs.NoAi = true;
            else
                _mobs.NoAi = null;
            ResultChanged();
        }

        /// <summary>
        /// Uses the same true-or-null mapping as MobNoAi_Click.
        /// </summary>
        private void MobPersistenceRequired_Click(object sender, RoutedEventArgs e)
        {
            if (MobPersistenceRequired.IsChecked == true)
                _mobs.PersistenceRequired = true;
            else
                _mobs.PersistenceRequired = null;
            ResultChanged();
        }

        /// <summary>
        /// Uses the same true-or-null mapping, applied to LeftHanded.
        /// </summary>
        private void MobLeftHanded_Click(object sender, RoutedEventArgs e)
        {
            if (MobLeftHanded.IsChecked == true)
                _mobs.LeftHanded = true;
            else
                _mobs.LeftHanded = null;
            ResultChanged();
        }

        /// <summary>
        /// Besides setting Leashed, this shows or collapses the grid of leash inputs. _leash is not
        /// cleared when unchecked, so its coordinates and UUID are still there after unchecking and
        /// checking again.
        /// </summary>
        private void MobLeashed_Click(object sender, RoutedEventArgs e)
        {
            if (MobLeashed.IsChecked == true)
            {
                _mobs.Leashed = true;
                MobLeashGrid.Visibility = Visibility.Visible;
            }
            else
            {
                _mobs.Leashed = null;
                MobLeashGrid.Visibility = Visibility.Collapsed;
            }
            ResultChanged();
        }

        private void MobLeashedX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Casting double? to int? truncates toward zero, so 3.7 becomes 3 and -2.5 becomes -2.
            // A null value stays null and clears the coordinate.
            _leash.X = (int?)MobLeashedX.Value;
            ResultChanged();
        }

        private void MobLeashedY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _leash.Y = (int?)MobLeashedY.Value;
            ResultChanged();
        }

        private void MobLeashedZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _leash.Z = (int?)MobLeashedZ.Value;
            ResultChanged();
        }

        private void MobLeashedUuid_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Marking the event handled stops the text box from handling the right-click itself.
            // Setting Text afterwards raises TextChanged, which is how the generated value reaches
            // _leash.
            e.Handled = true;
            var uuid = Uuid.GenerateInt();
            // Writes the four generated integers on four lines separated by CRLF, the layout that
            // the TextChanged parser splits apart.
            MobLeashedUuid.Text = $"{uuid[0]}\r\n{uuid[1]}\r\n{uuid[2]}\r\n{uuid[3]}";
        }

        private void MobLeashedUuid_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Carriage returns are removed and the text is split on line feeds, so CRLF and LF
            // input give the same parts: "1\r\n2\r\n3\r\n4" becomes ["1","2","3","4"]. Empty or
            // whitespace-only text sets null. A trailing newline adds an empty last element, which
            // is passed on unchanged.
            _leash.UuidLeastMost = string.IsNullOrWhiteSpace(MobLeashedUuid.Text)
                ? null
                : new UuidLeastMost(MobLeashedUuid.Text.Replace("\r", "").Split('\n'));
            ResultChanged();
        }

        private void EquipHandMain_Click(object sender, RoutedEventArgs e)
        {
            if (EquipHandMain.IsChecked == true)
            {
                // The Item window is modeless because Show is used, and Owner ties it to this
                // window. Both handlers are attached before Show so Loaded cannot fire before it
                // is subscribed.
                var item = new Item { Owner = this };
                item.Loaded += (o, args) =>
                {
                    // Loaded seeds the editor with whatever the slot already holds, so checking
                    // the box again edits the existing item instead of starting over.
                    item.SetResult(_equipmentHand.MainHand);
                };
                item.Closed += (o, args) =>
                {
                    // Closed writes back whatever GetResult returns, whichever way the window was
                    // closed. The checkbox stays checked even if the result is null.
                    _equipmentHand.MainHand = item.GetResult();
                    ResultChanged();
                };
                item.Show();
            }
            else
            {
                // Unchecking drops the stored item; checking again starts from null.
                _equipmentHand.MainHand = null;
                ResultChanged();
            }
        }

        /// <summary>
        /// Same open-seed-write-back flow as EquipHandMain_Click, for the off-hand slot.
        /// </summary>
        private void EquipHandOff_Click(object sender, RoutedEventArgs e)
        {
            if (EquipHandOff.IsChecked == true)
            {
                var item = new Item { Owner = this };
                item.Loaded += (o, args) =>
                {
                    item.SetResult(_equipmentHand.OffHand);
                };
                item.Closed += (o, args) =>
                {
                    _equipmentHand.OffHand = item.GetResult();
                    ResultChanged();
                };
                item.Show();
            }
            else
            {
                _equipmentHand.OffHand = null;
                ResultChanged();
            }
        }

        /// <summary>
        /// Same flow as the hand slots, for feet armor; the three armor handlers below follow it
        /// too.
        /// </summary>
        private void EquipArmorFeet_Click(object sender, RoutedEventArgs e)
        {
            if (EquipArmorFeet.IsChecked == true)
            {
                var item = new Item { Owner = this };
                item.Loaded += (o, args) =>
                {
                    item.SetResult(_equipmentArmor.FeetArmor);
                };
                item.Closed += (o, args) =>
                {
                    _equipmentArmor.FeetArmor = item.GetResult();
                    ResultChanged();
                };
                item.Show();
            }
            else
            {
                _equipmentArmor.FeetArmor = null;
                ResultChanged();
            }
        }

        /// <summary>
        /// Same flow, storing into LegArmor.
        /// </summary>
        private void EquipArmorLegs_Click(object sender, RoutedEventArgs e)
        {
            if (EquipArmorLegs.IsChecked == true)
            {
                var item = new Item { Owner = this };
                item.Loaded += (o, args) =>
                {
                    item.SetResult(_equipmentArmor.LegArmor);
                };
                item.Closed += (o, args) =>
                {
                    _equipmentArmor.LegArmor = item.GetResult();
                    ResultChanged();
                };
                item.Show();
            }
            else
            {
                _equipmentArmor.LegArmor = null;
                ResultChanged();
            }
        }

        /// <summary>
        /// Same flow, storing into ChestArmor.
        /// </summary>
        private void EquipArmorChest_Click(object sender, RoutedEventArgs e)
        {
            if (EquipArmorChest.IsChecked == true)
            {
                var item = new Item { Owner = this };
                item.Loaded += (o, args) =>
                {
                    item.SetResult(_equipmentArmor.ChestArmor);
                };
                item.Closed += (o, args) =>
                {
                    _equipmentArmor.ChestArmor = item.GetResult();
                    ResultChanged();
                };
                item.Show();
            }
            else
            {
                _equipmentArmor.ChestArmor = null;
                ResultChanged();
            }
        }

        /// <summary>
        /// Same flow, storing into HeadArmor.
        /// </summary>
        private void EquipArmorHead_Click(object sender, RoutedEventArgs e)
        {
            if (EquipArmorHead.IsChecked == true)
            {
                var item = new Item { Owner = this };
                item.Loaded += (o, args) =>
                {
                    item.SetResult(_equipmentArmor.HeadArmor);
                };
                item.Closed += (o, args) =>
                {
                    _equipmentArmor.HeadArmor = item.GetResult();
                    ResultChanged();
                };
                item.Show();
            }
            else
            {
                _equipmentArmor.HeadArmor = null;
                ResultChanged();
            }
        }

        /// <summary>
        /// Drop chances are stored as float?, so null passes through and clears the value. These
        /// are independent of whether the matching slot holds an item.
        /// </summary>
        private void EquipHandMainDrop_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _equipmentHandDrop.MainHand = (float?)EquipHandMainDrop.Value;
            ResultChanged();
        }

        private void EquipHandOffDrop_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _equipmentHandDrop.OffHand = (float?)EquipHandOffDrop.Value;
            ResultChanged();
        }

        /// <summary>
        /// Armor drop chances go to _equipmentArmorDrop, separate from the hand drop chances above.
        /// </summary>
        private void EquipArmorFeetDrop_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _equipmentArmorDrop.FeetArmor = (float?)EquipArmorFeetDrop.Value;
            ResultChanged();
        }

        private void EquipArmorLegsDrop_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _equipmentArmorDrop.LegArmor = (float?)EquipArmorLegsDrop.Value;
            ResultChanged();
        }

        private void EquipArmorChestDrop_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _equipmentArmorDrop.ChestArmor = (float?)EquipArmorChestDrop.Value;
            ResultChanged();
        }

        private void EquipArmorHeadDrop_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _equipmentArmorDrop.HeadArmor = (float?)EquipArmorHeadDrop.Value;
            ResultChanged();
        }

        /// <summary>
        /// Each sleeping coordinate is stored on its own, so one axis can be set while the others
        /// stay null.
        /// </summary>
        private void MobSleepX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _mobs.SleepingX = (int?)MobSleepX.Value;
            ResultChanged();
        }

        private void MobSleepY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _mobs.SleepingY = (int?)MobSleepY.Value;
            ResultChanged();
        }

        private void MobSleepZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _mobs.SleepingZ = (int?)MobSleepZ.Value;
            ResultChanged();
        }

        /// <summary>
        /// Enables only the inputs that the chosen memory type uses: position plus dimension, a
        /// long value, a UUID plus TTL, or a bool plus TTL. Any other type disables them all.
        /// Disabling never clears a control, and MobBrainAddBtn_Click reads every field whether it
        /// is enabled or not.
        /// </summary>
        private void MobBrainType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared. Returning here avoids
            // dereferencing a null SelectedItem.
            if (MobBrainType.SelectedIndex == -1) return;
            // Requires every item of MobBrainType to be an ObjList whose EnumValue holds an
            // EnumBrain.
            switch ((EnumBrain) (MobBrainType.SelectedItem as ObjList).EnumValue)
            {
                case EnumBrain.meeting_point:
                case EnumBrain.home:
                case EnumBrain.job_site:
                    MobBrainPosX.IsEnabled = true;
                    MobBrainPosY.IsEnabled = true;
                    MobBrainPosZ.IsEnabled = true;
                    MobBrainDim.IsEnabled = true;
                    MobBrainValueLong.IsEnabled = false;
                    MobBrainValueBool.IsEnabled = false;
                    MobBrainUuidBox.IsEnabled = false;
                    MobBrainTTL.IsEnabled = false;
                    break;
                // These three types use only the long value.
                case EnumBrain.last_slept:
                case EnumBrain.last_woken:
                case EnumBrain.last_worked_at_poi:
                    MobBrainPosX.IsEnabled = false;
                    MobBrainPosY.IsEnabled = false;
                    MobBrainPosZ.IsEnabled = false;
                    MobBrainDim.IsEnabled = false;
                    MobBrainValueLong.IsEnabled = true;
                    MobBrainValueBool.IsEnabled = false;
                    MobBrainUuidBox.IsEnabled = false;
                    MobBrainTTL.IsEnabled = false;
                    break;
                case EnumBrain.angry_at:
                    MobBrainPosX.IsEnabled = false;
                    MobBrainPosY.IsEnabled = false;
                    MobBrainPosZ.IsEnabled = false;
                    MobBrainDim.IsEnabled = false;
                    MobBrainValueLong.IsEnabled = false;
                    MobBrainValueBool.IsEnabled = false;
                    MobBrainUuidBox.IsEnabled = true;
                    MobBrainTTL.IsEnabled = true;
                    break;
                // These three types use the bool value together with TTL.
                case EnumBrain.admiring_item:
                case EnumBrain.admiring_disabled:
                case EnumBrain.hunted_recently:
                    MobBrainPosX.IsEnabled = false;
                    MobBrainPosY.IsEnabled = false;
                    MobBrainPosZ.IsEnabled = false;
                    MobBrainDim.IsEnabled = false;
                    MobBrainValueLong.IsEnabled = false;
                    MobBrainValueBool.IsEnabled = true;
                    MobBrainUuidBox.IsEnabled = false;
                    MobBrainTTL.IsEnabled = true;
                    break;
                default:
                    MobBrainPosX.IsEnabled = false;
                    MobBrainPosY.IsEnabled = false;
                    MobBrainPosZ.IsEnabled = false;
                    MobBrainDim.IsEnabled = false;
                    MobBrainValueLong.IsEnabled = false;
                    MobBrainValueBool.IsEnabled = false;
                    MobBrainUuidBox.IsEnabled = false;
                    MobBrainTTL.IsEnabled = false;
                    break;
            }
        }

        /// <summary>
        /// Generates a UUID the same way as the leash box. No TextChanged handler reads this box;
        /// its text is parsed only when a brain entry is added.
        /// </summary>
        private void MobBrainUuidBox_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;
            var uuid = Uuid.GenerateInt();
            MobBrainUuidBox.Text = $"{uuid[0]}\r\n{uuid[1]}\r\n{uuid[2]}\r\n{uuid[3]}";
        }

        /// <summary>
        /// Rebuilds the listbox from _mobsBrains. For each brain it adds the first EnumBrainLang
        /// entry whose EnumValue equals the brain's type. Listbox positions match list positions
        /// only if every stored type has an entry; a type with none is skipped, which shifts all
        /// later indexes.
        /// </summary>
        private void MobBrainFlushListbox()
        {
            MobBrainListbox.Items.Clear();
            // The loops compare with Equals, so brain.type must box to the same enum type as the
            // entries' EnumValue.
            var bind = EnumBrainLang.GetName();
            foreach (var x in _mobsBrains)
                foreach (var y in bind)
                    if (y.EnumValue.Equals(x.type))
                    {
                        MobBrainListbox.Items.Add(y);
                        break;
                    }
        }

        private void MobBrainAddBtn_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is added without a selected type.
            if (MobBrainType.SelectedIndex <= -1) return;
            // Every field is read regardless of which inputs are enabled, so values left in
            // disabled controls are stored too.
            var brain = new MobsBrain
                        {
                            type = (EnumBrain) (MobBrainType.SelectedItem as ObjList).EnumValue,
                            posX = (int?)MobBrainPosX.Value,
                            posY = (int?)MobBrainPosY.Value,
                            posZ = (int?)MobBrainPosZ.Value,
                            dimension = MobBrainDim.Text,
                            valueL = (long?) MobBrainValueLong.Value,
                            valueB = MobBrainValueBool.IsChecked,
                            uuid = string.IsNullOrWhiteSpace(MobBrainUuidBox.Text)
                                ? null
                                : (MobBrainUuidBox.LineCount == 1
                                    ? new UuidLeastMost(MobBrainUuidBox.Text)
                                    : (MobBrainUuidBox.LineCount > 1
                                        ? (new UuidLeastMost(
                                            MobBrainUuidBox.Text.Replace("\r", "").Split('\n')
                                        ))
                                        : null)),
                            ttl = (long?) MobBrainTTL.Value
                        };
            // Duplicates are allowed; each click appends a new entry, even when its type is
            // already present.
            _mobsBrains.Add(brain);
            // The listbox is rebuilt from the list instead of appended to, keeping both in the
            // same order for removal.
            MobBrainFlushListbox();
            ResultChanged();
        }

        private void MobBrainRemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            // Both bounds are checked, so a selection past the end of the list does nothing
            // instead of throwing.
            if (MobBrainListbox.SelectedIndex <= -1 || MobBrainListbox.SelectedIndex >= _mobsBrains.Count) return;
            // This relies on listbox index i showing _mobsBrains[i], which holds as long as
            // MobBrainFlushListbox skips no entry.
            _mobsBrains.RemoveAt(MobBrainListbox.SelectedIndex);
            MobBrainFlushListbox();
            ResultChanged();
        }

        /// <summary>
        /// Breeding values truncate to int the same way as the coordinates; null clears the field.
        /// </summary>
        private void BreedInLove_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _mobsBreed.InLove = (int?)BreedInLove.Value;
            ResultChanged();
        }

        private void BreedAge_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _mobsBreed.Age = (int?)BreedAge.Value;
            ResultChanged();
        }

        private void BreedForcedAge_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _mobsBreed.ForcedAge = (int?)BreedForcedAge.Value;
            ResultChanged();
        }

        /// <summary>
        /// Same generator as the other UUID boxes; setting Text triggers BreedUuid_TextChanged.
        /// </summary>
        private void BreedUuid_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;
            var uuid = Uuid.GenerateInt();
            BreedUuid.Text = $"{uuid[0]}\r\n{uuid[1]}\r\n{uuid[2]}\r\n{uuid[3]}";
        }

        /// <summary>
        /// Uses the same CR-strip and LF-split parsing as the leash UUID; blank text sets null.
        /// </summary>
        private void BreedUuid_TextChanged(object sender, TextChangedEventArgs e)
        {
            _mobsBreed.UuidLeastMost = string.IsNullOrWhiteSpace(BreedUuid.Text)
                ? null
                : new UuidLeastMost(BreedUuid.Text.Replace("\r", "").Split('\n'));
            ResultChanged();
        }

        /// <summary>
        /// The owner UUID uses the same parsing. No right-click generator for this box appears
        /// here, so it is filled only by typing or pasting.
        /// </summary>
        private void TamedUuid_TextChanged(object sender, TextChangedEventArgs e)
        {
            _mobsTamed.OwnerUuid = string.IsNullOrWhiteSpace(TamedUuid.Text)
                ? null
                : new UuidLeastMost(TamedUuid.Text.Replace("\r", "").Split('\n'));
            ResultChanged();
        }

        /// <summary>
        /// Sitting follows the true-or-null mapping used by the mob flags.
        /// </summary>
        private void TamedSitting_Click(object sender, RoutedEventArgs e)
        {
            if (TamedSitting.IsChecked == true)
                _mobsTamed.Sitting = true;
            else
                _mobsTamed.Sitting = null;
            ResultChanged();
        }

        /// <summary>
        /// The raid flags copy IsChecked directly, so an unchecked box stores false and an
        /// indeterminate one stores null, unlike the true-or-null handlers above.
        /// </summary>
        private void RaidGoal_Click(object sender, RoutedEventArgs e)
        {
            _mobsRaid.HasRaidGoal = RaidGoal.IsChecked;
            ResultChanged();
        }

        private void RaidPatrolling_Click(object sender, RoutedEventArgs e)
        {
            _mobsRaid.Patrolling = RaidPatrolling.IsChecked;
            ResultChanged();
        }

        private void RaidCanJoin_Click(object sender, RoutedEventArgs e)
        {
            _mobsRaid.CanJoinRaid = RaidCanJoin.IsChecked;
            ResultChanged();
        }

        private void RaidPatrolLeader_Click(object sender, RoutedEventArgs e)
        {
            _mobsRaid.PatrolLeader = RaidPatrolLeader.IsChecked;
            ResultChanged();
        }

        /// <summary>
        /// Each patrol target axis is truncated to int on its own; null clears that axis only.
        /// </summary>
        private void RaidPatrolTargetX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _mobsRaid.PatrolTargetX = (int?)RaidPatrolTargetX.Value;
            ResultChanged();
        }

        private void RaidPatrolTargetY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _mobsRaid.PatrolTargetY = (int?)RaidPatrolTargetY.Value;
            ResultChanged();
        }

        private void RaidPatrolTargetZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _mobsRaid.PatrolTargetZ = (int?)RaidPatrolTargetZ.Value;
            ResultChanged();
        }

        /// <summary>
        /// RaidId and Wave are truncated the same way as the coordinates.
        /// </summary>
        private void RaidId_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _mobsRaid.RaidId = (int?)RaidId.Value;
            ResultChanged();
        }

        private void RaidWave_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _mobsRaid.Wave = (int?)RaidWave.Value;
            ResultChanged();
        }
    }
}
