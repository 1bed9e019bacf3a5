/*
 * Event handlers for the mob editor copy each edited control's value into the matching per-mob
 * attribute object, such as _aWolf, _aZombie, _aFish or _aDolphin, and then call ResultChanged.
 * Every handler follows one pattern: read the control, convert the value to the field's nullable
 * type, assign it, then notify. A null field means the attribute is left unset. Combo boxes can be
 * cleared with a right-click. The zombie-family check boxes pick their target object from the
 * shared _entity field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3.Base
{
    public partial class Mobs
    {

        #region VillagerWanderingTrader - Trader
        /// <summary>
        /// The (int?) cast keeps an empty spinner as null and truncates fractions toward zero, so
        /// 12.9 becomes 12 and -3.5 becomes -3. Every int-typed numeric handler below converts its
        /// value the same way.
        /// </summary>
        private void TraderDespawnDelay_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aVillagerWanderingTrader.DespawnDelay = (int?)TraderDespawnDelay.Value;
            ResultChanged();
        }
        #endregion

        #region VillagerGolem - Golem
        /// <summary>
        /// An unticked box is stored as null rather than false, so the attribute is either true or
        /// unset. Ticking gives true and unticking clears it.
        /// </summary>
        private void GolemPlayerCreated_Click(object sender, RoutedEventArgs e)
        {
            _aVillagerGolem.PlayerCreated = GolemPlayerCreated.IsChecked.Value ? true : (bool?)null;
            ResultChanged();
        }
        #endregion

        #region Wither
        private void WitherInvul_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aWither.Invul = (int?)WitherInvul.Value;
            ResultChanged();
        }
        #endregion

        #region Wolf
        private void WolfAngry_Click(object sender, RoutedEventArgs e)
        {
            _aWolf.Angry = WolfAngry.IsChecked.Value ? true : (bool?)null;
            ResultChanged();
        }
        /// <summary>
        /// Setting SelectedIndex to -1 deselects the item. When an item was selected, WPF raises
        /// SelectionChanged, so WolfCollarColor_SelectionChanged then stores null and calls
        /// ResultChanged. Right-click is therefore the only way to clear the colour.
        /// </summary>
        private void WolfCollarColor_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            WolfCollarColor.SelectedIndex = -1;
        }
        private void WolfCollarColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The -1 test comes first, so SelectedItem is read only when an item is selected. The
            // ObjList's EnumValue is then cast to the wool-colour enum.
            _aWolf.CollarColor = WolfCollarColor.SelectedIndex != -1 ? (EnumColorWool?)(WolfCollarColor.SelectedItem as ObjList).EnumValue : null;
            ResultChanged();
        }
        #endregion

        #region Zombie - ZombiePigman - ZombieVillager
        /// <summary>
        /// The target depends on the shared _entity value. Zombie, husk and drowned share _aZombie,
        /// while zombified_piglin and zombie_villager write through their own objects viewed as
        /// Zombie. For any other entity nothing is stored and ResultChanged is not called.
        /// </summary>
        private void ZombieIsBaby_Click(object sender, RoutedEventArgs e)
        {
            if (_entity == EnumEntities.zombie || _entity == EnumEntities.husk || _entity == EnumEntities.drowned)
            {
                _aZombie.IsBaby = ZombieIsBaby.IsChecked.Value ? true : (bool?)null;
                ResultChanged();
            }
            else if (_entity == EnumEntities.zombified_piglin)
            {
                ((Zombie)_aZombiePigman).IsBaby = ZombieIsBaby.IsChecked.Value ? true : (bool?)null;
                ResultChanged();
            }
            else if (_entity == EnumEntities.zombie_villager)
            {
                ((Zombie)_aZombieVillager).IsBaby = ZombieIsBaby.IsChecked.Value ? true : (bool?)null;
                ResultChanged();
            }
        }
        /// <summary>
        /// This uses the same three-way dispatch on _entity as ZombieIsBaby_Click. A new zombie
        /// kind has to be added to both handlers, or this flag is silently ignored for it.
        /// </summary>
        private void ZombieCanBreakDoor_Click(object sender, RoutedEventArgs e)
        {
            if (_entity == EnumEntities.zombie || _entity == EnumEntities.husk || _entity == EnumEntities.drowned)
            {
                _aZombie.CanBreakDoors = ZombieCanBreakDoor.IsChecked.Value ? true : (bool?)null;
                ResultChanged();
            }
            else if (_entity == EnumEntities.zombified_piglin)
            {
                ((Zombie)_aZombiePigman).CanBreakDoors = ZombieCanBreakDoor.IsChecked.Value ? true : (bool?)null;
                ResultChanged();
            }
            else if (_entity == EnumEntities.zombie_villager)
            {
                ((Zombie)_aZombieVillager).CanBreakDoors = ZombieCanBreakDoor.IsChecked.Value ? true : (bool?)null;
                ResultChanged();
            }
        }
        /// <summary>
        /// This writes to _aZombie whatever _entity is, unlike the dispatching check-box handlers
        /// above.
        /// </summary>
        private void DrownedConversionTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aZombie.DrownedConversionTime = (int?)DrownedConversionTime.Value;
            ResultChanged();
        }
        private void InWaterTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aZombie.InWaterTime = (int?)InWaterTime.Value;
            ResultChanged();
        }
        private void PigmanAnger_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The value is cast to short? rather than int? to match the Anger field's type. A null
            // value still stays null.
            _aZombiePigman.Anger = (short?)PigmanAnger.Value;
            ResultChanged();
        }
        private void PigmanHurtBy_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Blank or whitespace-only text clears HurtBy. Any other text is passed to the
            // UuidLeastMost constructor on every text change, so partly typed input reaches it
            // too.
            _aZombiePigman.HurtBy = string.IsNullOrWhiteSpace(PigmanHurtBy.Text) ? null : new UuidLeastMost(PigmanHurtBy.Text);
            ResultChanged();
        }
        /// <summary>
        /// Right-clicking clears the selection here as it does for the wolf collar, which makes the
        /// SelectionChanged handler below store null.
        /// </summary>
        private void ZombieVillagerProfession_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ZombieVillagerProfession.SelectedIndex = -1;
        }
        private void ZombieVillagerProfession_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected ObjList's EnumValue is cast to the villager profession enum, and no
            // selection (index -1) gives null.
            _aZombieVillager.Profession = ZombieVillagerProfession.SelectedIndex != -1 ? (EnumVillagerProfession?)(ZombieVillagerProfession.SelectedItem as ObjList).EnumValue : null;
            ResultChanged();
        }
        private void ZombieVillagerConversionTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aZombieVillager.ConversionTime = (int?)ZombieVillagerConversionTime.Value;
            ResultChanged();
        }
        private void ZombieVillagerUuid_TextChanged(object sender, TextChangedEventArgs e)
        {
            // This follows the same rule as PigmanHurtBy: blank text unsets the UUID, and anything
            // else is handed to UuidLeastMost as typed.
            _aZombieVillager.UuidLeastMost = string.IsNullOrWhiteSpace(ZombieVillagerUuid.Text) ? null : new UuidLeastMost(ZombieVillagerUuid.Text);
            ResultChanged();
        }
        #endregion

        #region Fish
        private void FishFromBucket_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the Wolf and Dolphin boxes, IsChecked is stored as is, so unticking records
            // false instead of clearing the attribute.
            _aFish.FromBucket = FishFromBucket.IsChecked;
            ResultChanged();
        }
        private void FishPuffState_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Right-clicking clears the puff-state choice, and FishPuffState_SelectionChanged then
            // stores null.
            FishPuffState.SelectedIndex = -1;
        }
        private void FishPuffState_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _aFish.PuffState = FishPuffState.SelectedIndex != -1 ? (EnumFish?)(FishPuffState.SelectedItem as ObjList).EnumValue : null;
            ResultChanged();
        }
        private void FishVariantShape_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The four fish variant handlers cast to byte?, where a null spinner gives null and a
            // fractional value is truncated.
            _aFish.VariantShape = (byte?)FishVariantShape.Value;
            ResultChanged();
        }
        private void FishVariantPattern_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aFish.VariantPattern = (byte?)FishVariantPattern.Value;
            ResultChanged();
        }
        private void FishVariantColor_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aFish.VariantColor = (byte?)FishVariantColor.Value;
            ResultChanged();
        }
        private void FishVariantColorForThePattern_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aFish.VariantColorForThePattern = (byte?)FishVariantColorForThePattern.Value;
            ResultChanged();
        }
        #endregion

        #region Turtle
        private void TurtleHasEgg_Click(object sender, RoutedEventArgs e)
        {
            // Like FishFromBucket, the raw IsChecked value is stored, so an unticked box records
            // false rather than leaving HasEgg unset.
            _aTurtle.HasEgg = TurtleHasEgg.IsChecked;
            ResultChanged();
        }
        /// <summary>
        /// Each home coordinate is stored on its own, so one axis can hold a value while the others
        /// stay null.
        /// </summary>
        private void TurtleHomePosX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aTurtle.HomePosX = (int?)TurtleHomePosX.Value;
            ResultChanged();
        }
        private void TurtleHomePosY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aTurtle.HomePosY = (int?)TurtleHomePosY.Value;
            ResultChanged();
        }
        private void TurtleHomePosZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aTurtle.HomePosZ = (int?)TurtleHomePosZ.Value;
            ResultChanged();
        }
        /// <summary>
        /// The travel coordinates are independent of the home coordinates and of each other, with
        /// each handler setting one axis.
        /// </summary>
        private void TurtleTravelPosX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aTurtle.TravelPosX = (int?)TurtleTravelPosX.Value;
            ResultChanged();
        }
        private void TurtleTravelPosY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aTurtle.TravelPosY = (int?)TurtleTravelPosY.Value;
            ResultChanged();
        }
        private void TurtleTravelPosZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aTurtle.TravelPosZ = (int?)TurtleTravelPosZ.Value;
            ResultChanged();
        }
        #endregion

        #region Phantom
        private void PhantomX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The PhantomX, PhantomY and PhantomZ spinners write to the Ax, Ay and Az fields
            // respectively.
            _aPhantom.Ax = (int?)PhantomX.Value;
            ResultChanged();
        }
        private void PhantomY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aPhantom.Ay = (int?)PhantomY.Value;
            ResultChanged();
        }
        private void PhantomZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aPhantom.Az = (int?)PhantomZ.Value;
            ResultChanged();
        }
        private void PhantomSize_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Size uses the same int? conversion as the coordinates, so an empty spinner leaves it
            // null.
            _aPhantom.Size = (int?)PhantomSize.Value;
            ResultChanged();
        }
        #endregion

        #region Dolphin
        private void DolphinGotFish_Click(object sender, RoutedEventArgs e)
        {
            // An unticked box gives null, as in the wolf and zombie boxes, so only true is ever
            // recorded.
            _aDolphin.GotFish = DolphinGotFish.IsChecked.Value ? true : (bool?)null;
            ResultChanged();
        }
        private void DolphinCanFindTreasure_Click(object sender, RoutedEventArgs e)
        {
            _aDolphin.CanFindTreasure = DolphinCanFindTreasure.IsChecked.Value ? true : (bool?)null;
            ResultChanged();
        }
        private void DolphinX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The DolphinX, DolphinY and DolphinZ spinners map to TreasurePosX, TreasurePosY and
            // TreasurePosZ, and each axis is set on its own.
            _aDolphin.TreasurePosX = (int?)DolphinX.Value;
            ResultChanged();
        }
        private void DolphinY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aDolphin.TreasurePosY = (int?)DolphinY.Value;
            ResultChanged();
        }
        private void DolphinZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _aDolphin.TreasurePosZ = (int?)DolphinZ.Value;
            ResultChanged();
        }
        #endregion

    }
}
