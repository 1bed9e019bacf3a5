/*
 * Event handlers for the Mobs window's controls for horses, bats, cats, chickens, creepers and
 * other mobs, down to the rabbit type box. Each handler copies one control's state into a field of
 * a per-mob model object such as _mobsHorses, _aCat or _aLlama, and then calls ResultChanged.
 * Check boxes mostly store true or null, numeric boxes store a truncated nullable number, and
 * combo boxes store the enum value carried by the selected ObjList. Item-valued tags are edited in
 * a separate non-modal Item window, and the model is updated only when that window closes. Llama
 * and chested-horse handlers pick their target object from _entity.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MahApps.Metro.Controls;
using MinecraftCommandHelper3.Command;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Util;
using Item = MinecraftCommandHelper3.Command.Item;

namespace MinecraftCommandHelper3.Base
{
    /// <summary>
    /// Mobs.xaml 的互動邏輯
    /// </summary>
    public partial class Mobs
    {
        #region Event
        
        /// <summary>
        /// A checked box stores true and an unchecked one stores null rather than false, so the tag
        /// is left out of the model instead of being written as false. The other true-or-null check
        /// box handlers below work the same way.
        /// </summary>
        private void HorseBred_Click(object sender, RoutedEventArgs e)
        {
            if (HorseBred.IsChecked == true)
            {
                _mobsHorses.Bred = true;
            }
            else
            {
                _mobsHorses.Bred = null;
            }
            ResultChanged();
        }

        private void HorseEat_Click(object sender, RoutedEventArgs e)
        {
            if (HorseEat.IsChecked == true)
            {
                _mobsHorses.EatingHaystack = true;
            }
            else
            {
                _mobsHorses.EatingHaystack = null;
            }
            ResultChanged();
        }

        private void HorseTame_Click(object sender, RoutedEventArgs e)
        {
            if (HorseTame.IsChecked == true)
            {
                _mobsHorses.Tame = true;
            }
            else
            {
                _mobsHorses.Tame = null;
            }
            ResultChanged();
        }

        private void HorseTemper_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // A cleared box gives a null Value, which clears Temper. A fractional value is
            // truncated toward zero by the cast, so 12.9 becomes 12.
            _mobsHorses.Temper = (int?) HorseTemper.Value;
            ResultChanged();
        }
        
        private void HorseUuid_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Empty or whitespace text sets Owner to null. Any other text builds a new
            // UuidLeastMost from the raw text on every change.
            _mobsHorses.Owner = string.IsNullOrWhiteSpace(HorseUuid.Text) ? null : new UuidLeastMost(HorseUuid.Text);
            ResultChanged();
        }

        private void HorseArmor_Click(object sender, RoutedEventArgs e)
        {
            if (HorseArmor.IsChecked == true)
            {
                var item = new Item
                {
                    Owner = this,
                };
                // When no armor is set, a diamond_horse_armor slot is created first, so the dialog
                // opens with that item. An existing item is kept, so checking the box again edits
                // it.
                if (_mobsHorses.ArmorItem == null)
                {
                    _mobsHorses.ArmorItem = new ItemSlot
                    {
                        Id = EnumItems.diamond_horse_armor,
                    };
                }
                // The dialog is prefilled with the current armor slot once its window has loaded.
                item.Loaded += (o, args) =>
                {
                    item.SetResult(_mobsHorses.ArmorItem);
                };
                // Show does not block, so ArmorItem is replaced with the dialog's result only when
                // the window closes, and ResultChanged runs at that point.
                item.Closed += (o, args) =>
                {
                    _mobsHorses.ArmorItem = item.GetResult();
                    ResultChanged();
                };
                item.Show();
            }
            else
            {
                // Unchecking discards the armor item, so checking the box again starts from the
                // default slot.
                _mobsHorses.ArmorItem = null;
                ResultChanged();
            }
        }
        
        private void HorseSaddle_Click(object sender, RoutedEventArgs e)
        {
            if (HorseSaddle.IsChecked == true)
            {
                var item = new Item
                {
                    Owner = this,
                };
                // This follows the armor handler, with a saddle slot as the default item.
                if (_mobsHorses.SaddleItem == null)
                {
                    _mobsHorses.SaddleItem = new ItemSlot
                    {
                        Id = EnumItems.saddle,
                    };
                }
                item.Loaded += (o, args) =>
                {
                    item.SetResult(_mobsHorses.SaddleItem);
                };
                item.Closed += (o, args) =>
                {
                    // The saddle is written back only on close, replacing whatever SaddleItem held
                    // before.
                    _mobsHorses.SaddleItem = item.GetResult();
                    ResultChanged();
                };
                item.Show();
            }
            else
            {
                _mobsHorses.SaddleItem = null;
                ResultChanged();
            }
        }
        
        private void BatFlags_Click(object sender, RoutedEventArgs e)
        {
            if (BatFlags.IsChecked == true)
            {
                _aBat.BatFlags = true;
            }
            else
            {
                _aBat.BatFlags = null;
            }
            ResultChanged();
        }
        
        private void CatType_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Right-clicking clears the selection. If an item was selected, setting the index to
            // -1 raises SelectionChanged, and that handler nulls the field and calls
            // ResultChanged. This handler therefore does not call ResultChanged itself. The other
            // PreviewMouseRightButtonUp handlers work the same way.
            CatType.SelectedIndex = -1;
        }

        private void CatType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (CatType.SelectedIndex != -1)
            {
                // Each combo item is an ObjList whose EnumValue is cast to EnumCat, so this box's
                // items must carry EnumCat values.
                _aCat.CatType = (EnumCat)((ObjList) CatType.SelectedItem).EnumValue;
            }
            else
            {
                _aCat.CatType = null;
            }
            ResultChanged();
        }

        private void CatCollarColor_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            CatCollarColor.SelectedIndex = -1;
        }

        private void CatCollarColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (CatCollarColor.SelectedIndex != -1)
            {
                // The collar color is cast to EnumColorWool. Index -1 (nothing selected) clears it
                // to null.
                _aCat.CollarColor = (EnumColorWool)((ObjList)CatCollarColor.SelectedItem).EnumValue;
            }
            else
            {
                _aCat.CollarColor = null;
            }
            ResultChanged();
        }
        
        private void ChickenIsJockey_Click(object sender, RoutedEventArgs e)
        {
            if (ChickenIsJockey.IsChecked == true)
            {
                _aChicken.IsChickenJockey = true;
            }
            else
            {
                _aChicken.IsChickenJockey = null;
            }
            ResultChanged();
        }

        private void ChickenEggLayTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // A cleared box nulls EggLayTime. Otherwise the value is truncated, so 6000.5 becomes
            // 6000.
            _aChicken.EggLayTime = (int?) ChickenEggLayTime.Value;
            ResultChanged();
        }
        
        private void CreeperPowered_Click(object sender, RoutedEventArgs e)
        {
            if (CreeperPowered.IsChecked == true)
            {
                _aCreeper.Powered = true;
            }
            else
            {
                _aCreeper.Powered = null;
            }
            ResultChanged();
        }
        
        private void CreeperIgnited_Click(object sender, RoutedEventArgs e)
        {
            if (CreeperIgnited.IsChecked == true)
            {
                _aCreeper.Ignited = true;
            }
            else
            {
                _aCreeper.Ignited = null;
            }
            ResultChanged();
        }

        private void CreeperExplosionRadius_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The value is cast to a nullable byte. A null value clears the radius, and 3.0
            // becomes 3.
            _aCreeper.ExplosionRadius = (byte?) CreeperExplosionRadius.Value;
            ResultChanged();
        }

        private void CreeperFuse_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The fuse is stored as a nullable short. A fractional value is truncated toward zero.
            _aCreeper.Fuse = (short?) CreeperFuse.Value;
            ResultChanged();
        }

        private void DragonPhase_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The phase is taken as a whole number. A null value removes DragonPhase.
            _aDragon.DragonPhase = (int?) DragonPhase.Value;
            ResultChanged();
        }

        private void EndermanBlockName_Click(object sender, RoutedEventArgs e)
        {
            if (EndermanBlockName.IsChecked == true)
            {
                // No Loaded handler prefills this dialog, so it opens without the current block.
                var itembox1 = new Item
                {
                    Owner = this,
                };
                itembox1.Closed += (o, args) =>
                {
                    // On close, only the result's Id is kept, as the BlockState Name. Any earlier
                    // BlockState is replaced.
                    _aEnderman.BlockState = new BlockState
                    {
                        Name = itembox1.GetResult().Id,
                    };
                    ResultChanged();
                };
                itembox1.Show();
            }
            else
            {
                // Unchecking removes the carried block entirely.
                _aEnderman.BlockState = null;
                ResultChanged();
            }
        }

        private void EndermitePlayerSpawned_Click(object sender, RoutedEventArgs e)
        {
            if (EndermitePlayerSpawned.IsChecked == true)
            {
                _aEndermite.PlayerSpawned = true;
            }
            else
            {
                _aEndermite.PlayerSpawned = null;
            }
            ResultChanged();
        }

        private void EndermiteLifetime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // A cleared box nulls Lifetime. Otherwise the value is truncated, so 40.8 becomes 40.
            _aEndermite.Lifetime = (int?) EndermiteLifetime.Value;
            ResultChanged();
        }

        private void FoxTrustedUuid_TextChanged(object sender, TextChangedEventArgs e)
        {
            // This works like the horse owner box: blank text nulls Trusted, and other text builds
            // a UuidLeastMost.
            _aFox.Trusted = string.IsNullOrWhiteSpace(FoxTrustedUuid.Text) ? null : new UuidLeastMost(FoxTrustedUuid.Text);
            ResultChanged();
        }

        private void FoxSleeping_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is passed through as is, so an unchecked box stores false rather than
            // null, unlike the true-or-null handlers. FoxSitting and FoxCrouching below do the
            // same.
            _aFox.Sleeping = FoxSleeping.IsChecked;
            ResultChanged();
        }

        private void FoxType_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            FoxType.SelectedIndex = -1;
        }

        private void FoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (FoxType.SelectedIndex != -1)
            {
                // The fox type is cast to EnumFox. No selection stores null.
                _aFox.Type = (EnumFox)((ObjList)FoxType.SelectedItem).EnumValue;
            }
            else
            {
                _aFox.Type = null;
            }
            ResultChanged();
        }

        private void FoxSitting_Click(object sender, RoutedEventArgs e)
        {
            _aFox.Sitting = FoxSitting.IsChecked;
            ResultChanged();
        }

        private void FoxCrouching_Click(object sender, RoutedEventArgs e)
        {
            _aFox.Crouching = FoxCrouching.IsChecked;
            ResultChanged();
        }

        private void GhastExplosionPower_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The explosion power is truncated to an int. A null value clears it.
            _aGhast.ExplosionPower = (int?) GhastExplosionPower.Value;
            ResultChanged();
        }
        
        private void HorseColor_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            HorseColor.SelectedIndex = -1;
        }

        private void HorseColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (HorseColor.SelectedIndex != -1)
            {
                // The base color and the marking below are set separately, each from its own combo
                // box and enum.
                _aHorse.VariantBaseColor = (EnumHorseBaseColor)((ObjList)HorseColor.SelectedItem).EnumValue;
            }
            else
            {
                _aHorse.VariantBaseColor = null;
            }
            ResultChanged();
        }

        private void HorseMark_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            HorseMark.SelectedIndex = -1;
        }

        private void HorseMark_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (HorseMark.SelectedIndex != -1)
            {
                _aHorse.VariantMarking = (EnumHorseMarking)((ObjList)HorseMark.SelectedItem).EnumValue;
            }
            else
            {
                _aHorse.VariantMarking = null;
            }
            ResultChanged();
        }

        private void MuleChestedHorse_Click(object sender, RoutedEventArgs e)
        {
            // Checking the box shows the chest item grid and sets ChestedHorse. For a llama,
            // _entity routes the write through _aLlama cast to HorseChested; for any other entity
            // it goes to _aHorseChested.
            if (MuleChestedHorse.IsChecked == true)
            {
                MuleItemsGrid.Visibility = Visibility.Visible;
                if (_entity == EnumEntities.llama)
                {
                    ((HorseChested)_aLlama).ChestedHorse = true;
                }
                else
                {
                    _aHorseChested.ChestedHorse = true;
                }
                ResultChanged();
            }
            else
            {
                // Unchecking hides the grid and nulls both Items and ChestedHorse on the chosen
                // object, so items added earlier are dropped.
                MuleItemsGrid.Visibility = Visibility.Collapsed;
                if (_entity == EnumEntities.llama)
                {
                    ((HorseChested)_aLlama).Items = null;
                    ((HorseChested)_aLlama).ChestedHorse = null;
                }
                else
                {
                    _aHorseChested.Items = null;
                    _aHorseChested.ChestedHorse = null;
                }
                ResultChanged();
            }
        }

        private void MuleAddBtn_Click(object sender, RoutedEventArgs e)
        {
            var item = new Item
            {
                Owner = this,
            };
            // The Items list is created before the dialog opens, so the Closed handler can Add to
            // it. Each close appends one more slot.
            if (_entity == EnumEntities.llama)
            {
                if (((HorseChested)_aLlama).Items == null)
                {
                    ((HorseChested)_aLlama).Items = new List<ItemSlot>();
                }
            }
            else
            {
                if (_aHorseChested.Items == null)
                {
                    _aHorseChested.Items = new List<ItemSlot>();
                }
            }
            item.Closed += (o, args) =>
            {
                // _entity is checked again when the window closes, and the result is appended to
                // the list of whichever object it names then.
                if (_entity == EnumEntities.llama)
                {
                    ((HorseChested)_aLlama).Items.Add(item.GetResult());
                }
                else
                {
                    _aHorseChested.Items.Add(item.GetResult());
                }
                ResultChanged();
            };
            item.Show();
        }

        private void MuleRemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            // Removal happens only when a row is selected. The selected index is used directly as
            // the position in Items, so this relies on the listbox rows matching the list order.
            if (MuleResultListbox.SelectedIndex != -1)
            {
                if (_entity == EnumEntities.llama)
                {
                    ((HorseChested)_aLlama).Items.RemoveAt(MuleResultListbox.SelectedIndex);
                }
                else
                {
                    _aHorseChested.Items.RemoveAt(MuleResultListbox.SelectedIndex);
                }
            }
            // After the removal, an emptied list on either object is set back to null, so Count 0
            // is never kept. Both objects are checked, whatever _entity is.
            if (((HorseChested)_aLlama).Items is {Count: 0})
            {
                ((HorseChested)_aLlama).Items = null;
            }

            if (_aHorseChested.Items is {Count: 0})
            {
                _aHorseChested.Items = null;
            }
            ResultChanged();
        }
        
        private void SkeletonHorseTrap_Click(object sender, RoutedEventArgs e)
        {
            if (SkeletonHorseTrap.IsChecked == true)
            {
                // SkeletonTrap stores true when checked and null when unchecked.
                _aHorseSkeleton.SkeletonTrap = true;
            }
            else
            {
                _aHorseSkeleton.SkeletonTrap = null;
            }
            ResultChanged();
        }

        private void SkeletonHorseTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // A cleared box nulls SkeletonTrapTime. Otherwise the value is truncated, so 120.9
            // becomes 120.
            _aHorseSkeleton.SkeletonTrapTime = (int?) SkeletonHorseTime.Value;
            ResultChanged();
        }

        private void IllEvocationSpellTicks_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The spell ticks are truncated to an int. A null value clears them.
            _aIllagerEvocation.SpellTicks = (int?) IllEvocationSpellTicks.Value;
            ResultChanged();
        }

        private void IllVindicationJohnny_Click(object sender, RoutedEventArgs e)
        {
            // Johnny stores true when checked and null when unchecked.
            if (IllVindicationJohnny.IsChecked == true)
            {
                _aIllagerVindication.Johnny = true;
            }
            else
            {
                _aIllagerVindication.Johnny = null;
            }
            ResultChanged();
        }

        private void LlamaVariant_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            LlamaVariant.SelectedIndex = -1;
        }

        private void LlamaVariant_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (LlamaVariant.SelectedIndex != -1)
            {
                // The variant is cast to EnumLlamaVariant. No selection nulls it.
                _aLlama.Variant = (EnumLlamaVariant)((ObjList)LlamaVariant.SelectedItem).EnumValue;
            }
            else
            {
                _aLlama.Variant = null;
            }
            ResultChanged();
        }

        private void LlamaStrength_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Strength is taken as a truncated int. A null value clears it.
            _aLlama.Strength = (int?) LlamaStrength.Value;
            ResultChanged();
        }

        private void LlamaDecorItem_Click(object sender, RoutedEventArgs e)
        {
            if (LlamaDecorItem.IsChecked == true)
            {
                var item = new Item
                {
                    Owner = this,
                };
                // The dialog is prefilled with _aLlamaItem, a separate field, not a property of
                // _aLlama.
                item.Loaded += (o, args) =>
                {
                    item.SetResult(_aLlamaItem);
                };
                item.Closed += (o, args) =>
                {
                    // On close, the result is stored back into _aLlamaItem, and ResultChanged runs
                    // then.
                    _aLlamaItem = item.GetResult();
                    ResultChanged();
                };
                item.Show();
            }
            else
            {
                // This branch changes no field and only calls ResultChanged.
                ResultChanged();
            }
        }

        private void LlamaDespawnDelay_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // DespawnDelay is truncated to an int. A null value clears it.
            _aLlama.DespawnDelay = (int?) LlamaDespawnDelay.Value;
            ResultChanged();
        }

        private void MooshroomType_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            MooshroomType.SelectedIndex = -1;
        }

        private void MooshroomType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MooshroomType.SelectedIndex != -1)
            {
                // The type is cast to EnumMooshroomType. No selection stores null.
                _aMooshroom.Type = (EnumMooshroomType)((ObjList)MooshroomType.SelectedItem).EnumValue;
            }
            else
            {
                _aMooshroom.Type = null;
            }
            ResultChanged();
        }

        private void MooshroomEffectId_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            MooshroomEffectId.SelectedIndex = -1;
        }

        private void MooshroomEffectId_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MooshroomEffectId.SelectedIndex != -1)
            {
                // The effect is cast to EnumPotionEffects. It is set independently of
                // EffectDuration below.
                _aMooshroom.EffectId = (EnumPotionEffects)((ObjList)MooshroomEffectId.SelectedItem).EnumValue;
            }
            else
            {
                _aMooshroom.EffectId = null;
            }
            ResultChanged();
        }

        private void MooshroomEffectDuration_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // A cleared box nulls EffectDuration. Otherwise the value is truncated, so 99.9
            // becomes 99.
            _aMooshroom.EffectDuration = (int?) MooshroomEffectDuration.Value;
            ResultChanged();
        }

        private void OcelotTrusting_Click(object sender, RoutedEventArgs e)
        {
            // Like the fox check boxes, this passes IsChecked through, so unchecked stores false.
            _aOcelot.Trusting = OcelotTrusting.IsChecked;
            ResultChanged();
        }

        private void PandaMainGene_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            PandaMainGene.SelectedIndex = -1;
        }

        private void PandaMainGene_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (PandaMainGene.SelectedIndex != -1)
            {
                // The main gene and the hidden gene below share EnumPandaGene but are set from
                // separate boxes.
                _aPanda.MainGene = (EnumPandaGene)((ObjList)PandaMainGene.SelectedItem).EnumValue;
            }
            else
            {
                _aPanda.MainGene = null;
            }
            ResultChanged();
        }

        private void PandaHiddenGene_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            PandaHiddenGene.SelectedIndex = -1;
        }

        private void PandaHiddenGene_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (PandaHiddenGene.SelectedIndex != -1)
            {
                _aPanda.HiddenGene = (EnumPandaGene)((ObjList)PandaHiddenGene.SelectedItem).EnumValue;
            }
            else
            {
                _aPanda.HiddenGene = null;
            }
            ResultChanged();
        }

        private void ParrotVariant_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ParrotVariant.SelectedIndex = -1;
        }

        private void ParrotVariant_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParrotVariant.SelectedIndex != -1)
            {
                // The variant is cast to EnumParrotVariant. No selection nulls it.
                _aParrot.Variant = (EnumParrotVariant)((ObjList)ParrotVariant.SelectedItem).EnumValue;
            }
            else
            {
                _aParrot.Variant = null;
            }
            ResultChanged();
        }

        private void PigSaddle_Click(object sender, RoutedEventArgs e)
        {
            if (PigSaddle.IsChecked == true)
            {
                // Saddle stores true when checked and null when unchecked.
                _aPig.Saddle = true;
            }
            else
            {
                _aPig.Saddle = null;
            }
            ResultChanged();
        }

        private void RabbitType_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Right-clicking clears the rabbit type selection in the same way as the other combo
            // boxes.
            RabbitType.SelectedIndex = -1;
        }

        #endregion
    }
}
