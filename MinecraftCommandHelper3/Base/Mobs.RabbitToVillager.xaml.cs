/*
 * Event handlers of the partial Mobs window that copy each control's value into per-mob data
 * objects (_aRabbit, _aRavager, _aSheep, _aShulker, _aSlime, _aSnowman, _aVex, _aVillager,
 * _aVillagerWanderingTrader) and then mostly call ResultChanged so the output is rebuilt from the
 * new state. A cleared selection, an empty number box or a checkbox left at its default maps to
 * null, so that field is left out of the result. Villager inventory, trade offers and gossips are
 * kept in list fields; offers and gossips are first staged in a temp object that is added to its
 * list and then replaced with a fresh one. Item editor windows are opened without blocking, and
 * their results are read back only when they close.
 */
using MinecraftCommandHelper3.Command;
using MinecraftCommandHelper3Core.Base.Entity.Mob;

namespace MinecraftCommandHelper3.Base
{
    public partial class Mobs : MahApps.Metro.Controls.MetroWindow
    {
        #region Rabbit

        /// <summary>
        /// SelectedIndex -1 means no rabbit type is chosen, so RabbitType becomes null; otherwise
        /// the selected ObjList's EnumValue is cast to EnumRabbitType.
        /// </summary>
        private void RabbitType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (RabbitType.SelectedIndex != -1)
            {
                _aRabbit.RabbitType = ((MinecraftCommandHelper3Core.Enum.EnumRabbitType)(RabbitType.SelectedItem as MinecraftCommandHelper3Core.Util.ObjList).EnumValue);
            }
            else
            {
                _aRabbit.RabbitType = null;
            }
            ResultChanged();
        }

        private void RabbitCarrotTicks_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            // The explicit double? to int? cast keeps null as null and truncates toward zero, so
            // 12.9 becomes 12.
            _aRabbit.MoreCarrotTicks = (int?)RabbitCarrotTicks.Value;
            ResultChanged();
        }

        #endregion Rabbit

        #region Ravager

        /// <summary>
        /// The three Ravager handlers share one pattern: the number box value is truncated to int?
        /// and stored as a tick count.
        /// </summary>
        private void RavagerAtkCooldown_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aRavager.AttackTick = (int?)RavagerAtkCooldown.Value;
            ResultChanged();
        }

        private void RavagerRoarAtkCooldown_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aRavager.RoarTick = (int?)RavagerRoarAtkCooldown.Value;
            ResultChanged();
        }

        private void RavagerStunAtkCooldown_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aRavager.StunTick = (int?)RavagerStunAtkCooldown.Value;
            ResultChanged();
        }

        #endregion Ravager

        #region Sheep

        private void SheepSheared_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Only the checked state is stored, as true; unchecked writes null instead of false,
            // so an unsheared sheep adds nothing to the result.
            if (SheepSheared.IsChecked.Value)
            {
                _aSheep.Sheared = true;
            }
            else
            {
                _aSheep.Sheared = null;
            }
            ResultChanged();
        }

        /// <summary>
        /// Releasing the right mouse button clears the selection; SelectionChanged then fires with
        /// index -1, nulls Color and calls ResultChanged.
        /// </summary>
        private void SheepColor_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SheepColor.SelectedIndex = -1;
        }

        private void SheepColor_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (SheepColor.SelectedIndex != -1)
            {
                _aSheep.Color = ((MinecraftCommandHelper3Core.Enum.EnumColorWool)(SheepColor.SelectedItem as MinecraftCommandHelper3Core.Util.ObjList).EnumValue);
            }
            else
            {
                _aSheep.Color = null;
            }
            ResultChanged();
        }

        #endregion Sheep

        #region Shulker

        private void ShulkerPeek_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            // Converting double? to byte? also truncates, so 30.0 gives 30; the range allowed by
            // the number box decides what can get through.
            _aShulker.Peek = (byte?)ShulkerPeek.Value;
            ResultChanged();
        }

        private void ShulkerAttachFace_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aShulker.AttachFace = (byte?)ShulkerAttachFace.Value;
            ResultChanged();
        }

        /// <summary>
        /// Right-click clears the shulker colour the same way as the sheep colour; the
        /// SelectionChanged handler below does the nulling.
        /// </summary>
        private void ShulkerColor_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ShulkerColor.SelectedIndex = -1;
        }

        private void ShulkerColor_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (ShulkerColor.SelectedIndex != -1)
            {
                _aShulker.Color = ((MinecraftCommandHelper3Core.Enum.EnumColorWool)(ShulkerColor.SelectedItem as MinecraftCommandHelper3Core.Util.ObjList).EnumValue);
            }
            else
            {
                _aShulker.Color = null;
            }
            ResultChanged();
        }

        /// <summary>
        /// Apx, Apy and Apz each take their own number box, truncated to int?; a coordinate left
        /// empty stays null independently of the others.
        /// </summary>
        private void ShulkerX_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aShulker.Apx = (int?)ShulkerX.Value;
            ResultChanged();
        }

        private void ShulkerY_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aShulker.Apy = (int?)ShulkerY.Value;
            ResultChanged();
        }

        private void ShulkerZ_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aShulker.Apz = (int?)ShulkerZ.Value;
            ResultChanged();
        }

        #endregion Shulker

        #region Slime

        private void SlimeOnGround_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Here the logic is inverted: checked is the default and stores null, while unchecking
            // stores an explicit false.
            if (!SlimeOnGround.IsChecked.Value)
            {
                _aSlime.WasOnGround = false;
            }
            else
            {
                _aSlime.WasOnGround = null;
            }
            ResultChanged();
        }

        private void SlimeSize_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            // An empty box gives a null Size, so no size is written.
            _aSlime.Size = (int?)SlimeSize.Value;
            ResultChanged();
        }

        #endregion Slime

        #region Snowman

        private void SnowmanPumpkin_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same inverted pattern as SlimeOnGround: only an unchecked box stores Pumpkin =
            // false.
            if (!SnowmanPumpkin.IsChecked.Value)
            {
                _aSnowman.Pumpkin = false;
            }
            else
            {
                _aSnowman.Pumpkin = null;
            }
            ResultChanged();
        }

        #endregion Snowman

        #region Vex

        /// <summary>
        /// BoundX, BoundY and BoundZ are set separately, so a partly filled bound leaves some axes
        /// null.
        /// </summary>
        private void VexX_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVex.BoundX = (int?)VexX.Value;
            ResultChanged();
        }

        private void VexY_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVex.BoundY = (int?)VexY.Value;
            ResultChanged();
        }

        private void VexZ_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVex.BoundZ = (int?)VexZ.Value;
            ResultChanged();
        }

        private void VexLifeTicks_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVex.LifeTicks = (int?)VexLifeTicks.Value;
            ResultChanged();
        }

        #endregion Vex

        #region Villager

        /// <summary>
        /// The three villager combo boxes (type, profession, level) can each be cleared by
        /// right-click, which nulls the matching field through SelectionChanged.
        /// </summary>
        private void VillagerType_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            VillagerType.SelectedIndex = -1;
        }

        private void VillagerType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (VillagerType.SelectedIndex != -1)
            {
                // The ObjList item carries the enum as EnumValue; it is cast to the villager enum
                // before being stored.
                _aVillager.VillagerDataType = ((MinecraftCommandHelper3Core.Enum.EnumVillagerType)(VillagerType.SelectedItem as MinecraftCommandHelper3Core.Util.ObjList).EnumValue);
            }
            else
            {
                _aVillager.VillagerDataType = null;
            }
            ResultChanged();
        }

        private void VillagerProfessions_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            VillagerProfessions.SelectedIndex = -1;
        }

        private void VillagerProfessions_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (VillagerProfessions.SelectedIndex != -1)
            {
                _aVillager.VillagerDataProfession = ((MinecraftCommandHelper3Core.Enum.EnumVillagerProfession)(VillagerProfessions.SelectedItem as MinecraftCommandHelper3Core.Util.ObjList).EnumValue);
            }
            else
            {
                _aVillager.VillagerDataProfession = null;
            }
            ResultChanged();
        }

        private void VillagerLevel_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            VillagerLevel.SelectedIndex = -1;
        }

        private void VillagerLevel_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (VillagerLevel.SelectedIndex != -1)
            {
                _aVillager.VillagerDataLevel = ((MinecraftCommandHelper3Core.Enum.EnumVillagerLevel)(VillagerLevel.SelectedItem as MinecraftCommandHelper3Core.Util.ObjList).EnumValue);
            }
            else
            {
                _aVillager.VillagerDataLevel = null;
            }
            ResultChanged();
        }

        private void VillagerXp_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVillager.Xp = (int?)VillagerXp.Value;
            ResultChanged();
        }
        private void VillagerLastRestock_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            // LastRestock and LastGossipDecay are cast to long? rather than int?, so tick values
            // above Int32 range fit.
            _aVillager.LastRestock = (long?)VillagerLastRestock.Value;
            ResultChanged();
        }

        private void VillagerLastGossipDecay_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVillager.LastGossipDecay = (long?)VillagerLastGossipDecay.Value;
            ResultChanged();
        }

        private void VillagerRestocksToday_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVillager.RestocksToday = (int?)VillagerRestocksToday.Value;
            ResultChanged();
        }

        #region Willing Inventory

        private void VillagerWilling_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Checked stores true; unchecked stores null rather than false, so the flag is only
            // written when set.
            if (VillagerWilling.IsChecked.Value)
            {
                _aVillager.Willing = true;
            }
            else
            {
                _aVillager.Willing = null;
            }
            ResultChanged();
        }

        private void VillagerInventory_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Unchecking only hides the item grid; _aVillagerInventories keeps its entries.
            VillagerItemsGrid.Visibility = VillagerInventory.IsChecked.Value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            ResultChanged();
        }

        private void VillagerAddBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Item is shown without blocking, with this window as owner, so the result is not
            // ready when Show returns.
            var window = new Item
            {
                Owner = this
            };
            // On close, whatever GetResult returns is appended; ??= creates the list on the first
            // add, so the field stays null until an item exists.
            window.Closed += (o, args) =>
            {
                (_aVillagerInventories ??= new()).Add(window.GetResult());
                ResultChanged();
            };
            window.Show();
        }

        private void VillagerRemoveBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (VillagerResultListbox.SelectedIndex != -1)
            {
                // The listbox index is used directly as the list index, which holds while the
                // listbox shows the entries in list order.
                _aVillagerInventories.RemoveAt(VillagerResultListbox.SelectedIndex);
            }
            // An emptied list is set back to null so an empty inventory is left out, and the next
            // add recreates it through ??=.
            if (_aVillagerInventories != null && _aVillagerInventories.Count == 0)
            {
                _aVillagerInventories = null;
            }
            ResultChanged();
        }

        #endregion Willing Inventory

        #region Willing Offers

        private void VillagerOffers_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Only visibility changes; entries already in _aVillagerOffers stay in place.
            VillagerOfferGrid.Visibility = VillagerOffers.IsChecked.Value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            ResultChanged();
        }

        private void VillagerBuyA_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The editor opens only when the box becomes checked; unchecking returns at once and
            // leaves any stored Buy in the temp offer untouched.
            if (!VillagerBuyA.IsChecked.Value)
            {
                return;
            }
            var window = new Item
            {
                Owner = this
            };
            // When an item is already stored, it is loaded into the editor once the window has
            // loaded, so the user edits it instead of starting from blank.
            if (_aVillagerOfferTemp.Buy != null)
            { //读取
                // SetResult is deferred to Loaded so the editor's controls exist before they are
                // filled.
                window.Loaded += (o, args) => { window.SetResult(_aVillagerOfferTemp.Buy); };
            }
            // Closing always overwrites Buy with GetResult, so an earlier item is replaced by
            // whatever the editor holds at close.
            window.Closed += (o, args) => { _aVillagerOfferTemp.Buy = window.GetResult(); };
            window.Show();
        }

        /// <summary>
        /// Same flow as VillagerBuyA_Click, but for the second buy slot, BuyB.
        /// </summary>
        private void VillagerBuyB_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!VillagerBuyB.IsChecked.Value)
            {
                return;
            }
            var window = new Item
            {
                Owner = this
            };
            if (_aVillagerOfferTemp.BuyB != null)
            { //读取
                window.Loaded += (o, args) => { window.SetResult(_aVillagerOfferTemp.BuyB); };
            }
            window.Closed += (o, args) => { _aVillagerOfferTemp.BuyB = window.GetResult(); };
            window.Show();
        }

        /// <summary>
        /// Same flow again for the Sell item of the staged offer.
        /// </summary>
        private void VillagerSell_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!VillagerSell.IsChecked.Value)
            {
                return;
            }
            var window = new Item
            {
                Owner = this
            };
            if (_aVillagerOfferTemp.Sell != null)
            { //读取
                window.Loaded += (o, args) => { window.SetResult(_aVillagerOfferTemp.Sell); };
            }
            window.Closed += (o, args) => { _aVillagerOfferTemp.Sell = window.GetResult(); };
            window.Show();
        }

        private void VillagerReward_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Checked is the default and stores null; unchecking stores RewardExp = false.
            // ResultChanged is not called because the staged offer only reaches the result after
            // it is added.
            if (!VillagerReward.IsChecked.Value)
            {
                _aVillagerOfferTemp.RewardExp = false;
            }
            else
            { //默认选中
                _aVillagerOfferTemp.RewardExp = null;
            }
        }

        private void VillagerUses_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            // The offer number boxes only update the staged offer, with no ResultChanged call;
            // their values show up once the add button puts the offer in the list.
            _aVillagerOfferTemp.Uses = (int?)VillagerUses.Value;
        }

        private void VillagerUseMax_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVillagerOfferTemp.MaxUses = (int?)VillagerUseMax.Value;
        }

        private void VillagerOfferAddBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The staged object is added by reference and then replaced with a new VillagerOffer,
            // so later edits cannot change an offer that is already in the list.
            _aVillagerOffers.Add(_aVillagerOfferTemp);
            _aVillagerOfferTemp = new VillagerOffer();
            // IsChecked set from code raises no Click event, so these lines only reset the boxes;
            // the new offer's RewardExp stays whatever VillagerOffer starts with.
            VillagerBuyA.IsChecked = false;
            VillagerBuyB.IsChecked = false;
            VillagerSell.IsChecked = false;
            VillagerReward.IsChecked = true;

            // Clearing the number boxes resets the form; any ValueChanged this raises writes null
            // into the fresh temp offer, which matches its empty state.
            VillagerUses.Value = null;
            VillagerUseMax.Value = null;
            VillagerOfferXp.Value = null;
            VillagerOfferPriceMulti.Value = null;
            VillagerOfferSpecialPrice.Value = null;
            VillagerOfferDemand.Value = null;

            ResultChanged();
        }

        private void VillagerOfferRemoveBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (VillagerOfferListbox.SelectedIndex != -1)
            {
                // Removal uses the listbox index as the list index; with nothing selected, nothing
                // is removed and ResultChanged is skipped.
                _aVillagerOffers.RemoveAt(VillagerOfferListbox.SelectedIndex);
                ResultChanged();
            }
        }

        private void VillagerOfferXp_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVillagerOfferTemp.Xp = (int?)VillagerOfferXp.Value;
        }

        private void VillagerOfferPriceMulti_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            // The multiplier is the one offer field cast to float?, so fractions such as 0.05 are
            // kept instead of truncated.
            _aVillagerOfferTemp.PriceMultiplier = (float?)VillagerOfferPriceMulti.Value;
        }

        private void VillagerOfferSpecialPrice_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVillagerOfferTemp.SpecialPrice = (int?)VillagerOfferSpecialPrice.Value;
        }

        private void VillagerOfferDemand_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVillagerOfferTemp.Demand = (int?)VillagerOfferDemand.Value;
        }

        #endregion Willing Offers

        #region Willing Gossips

        private void VillagerGossips_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Only the gossip grid's visibility changes; _aVillagerGossips is left as it is.
            VillagerGossipsGrid.Visibility = VillagerGossips.IsChecked.Value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            ResultChanged();
        }

        private void VillagerGossipsType_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            VillagerGossipsType.SelectedIndex = -1;
        }

        private void VillagerGossipsType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (VillagerGossipsType.SelectedIndex != -1)
            {
                // Type is written into the staged gossip, not into the list; ResultChanged still
                // runs although the list is unchanged.
                _aVillagerGossipTemp.Type = ((MinecraftCommandHelper3Core.Enum.EnumVillagerGossip)(VillagerGossipsType.SelectedItem as MinecraftCommandHelper3Core.Util.ObjList).EnumValue);
            }
            else
            {
                _aVillagerGossipTemp.Type = null;
            }
            ResultChanged();
        }

        private void VillagerGossipsValue_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVillagerGossipTemp.Value = (int?)VillagerGossipsValue.Value;
            ResultChanged();
        }

        private void VillagerGossipsTarget_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Empty or whitespace-only text clears Target; any other text is turned into a
            // UuidLeastMost again on each text change.
            if (string.IsNullOrWhiteSpace(VillagerGossipsTarget.Text))
            {
                _aVillagerGossipTemp.Target = null;
            }
            else
            {
                _aVillagerGossipTemp.Target = new MinecraftCommandHelper3Core.Base.UuidLeastMost(VillagerGossipsTarget.Text);
            }
            ResultChanged();
        }

        private void VillagerGossipsAddBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // A gossip is added only when a type is chosen; otherwise the click does nothing and
            // the staged values are kept.
            if (VillagerGossipsType.SelectedIndex != -1)
            {
                // The staged gossip is added by reference and then replaced, so editing the form
                // afterwards cannot change the stored entry.
                _aVillagerGossips.Add(_aVillagerGossipTemp);
                _aVillagerGossipTemp = new VillagerGossip();
                // Resetting the controls raises SelectionChanged and TextChanged, which write null
                // Type and Target into the fresh temp; the extra ResultChanged calls come before
                // the final one.
                VillagerGossipsType.SelectedIndex = -1;
                VillagerGossipsValue.Value = null;
                VillagerGossipsTarget.Text = null;
                ResultChanged();
            }
        }

        private void VillagerGossipsRemoveBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (VillagerGossipsListbox.SelectedIndex != -1)
            {
                // As with offers, the listbox index must match the list order; with no selection,
                // nothing happens.
                _aVillagerGossips.RemoveAt(VillagerGossipsListbox.SelectedIndex);
                ResultChanged();
            }
        }

        #endregion Willing Gossips

        #endregion Villager

        #region VillagerWanderingTrader

        /// <summary>
        /// The wander target coordinates are each truncated to int? and stored separately, so a
        /// partly filled target leaves some axes null.
        /// </summary>
        private void TraderWanderTargetX_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVillagerWanderingTrader.WanderTargetX = (int?)TraderWanderTargetX.Value;
            ResultChanged();
        }

        private void TraderWanderTargetY_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVillagerWanderingTrader.WanderTargetY = (int?)TraderWanderTargetY.Value;
            ResultChanged();
        }

        private void TraderWanderTargetZ_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVillagerWanderingTrader.WanderTargetZ = (int?)TraderWanderTargetZ.Value;
            ResultChanged();
        }

        #endregion VillagerWanderingTrader
    }
}
