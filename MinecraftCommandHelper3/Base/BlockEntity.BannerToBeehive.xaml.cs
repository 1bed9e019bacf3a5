/*
 * Drives the block-entity editor window. On load it fills the choice lists, hides every tab and
 * then shows only the tab that matches the item in _entity. After that, each control handler
 * copies its value into one of the editing objects (_blockEntity, _banner, _beacon, _bed, _beehive
 * or the beacon effect fields) and then calls ResultChanged. The banner, custom-name and
 * beacon-effect editors open as owned modeless windows: each is seeded from the current value in
 * its Loaded handler and writes back in its Closed handler, so those values change only after the
 * child window closes. A narrow side strip, ReturnToMain, takes the user back to the first page of
 * MobsPanel.
 */
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Util;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace MinecraftCommandHelper3.Base
{
    /// <summary>
    /// BlockEntity.xaml 的交互逻辑
    /// </summary>
    public partial class BlockEntity
    {
        /// <summary>
        /// The tab choice below reads _entity here, so _entity must be set before the window loads;
        /// changing it later does not switch tabs.
        /// </summary>
        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // SpawnerEntities starts hidden even though it is filled with entity names just below.
            SpawnerEntities.Visibility = Visibility.Collapsed;
            // Starting width 10 matches the MouseLeave width; hovering widens the strip to 20.
            ReturnToMain.Width = 10;
            // Items are appended, not replaced, so each list is filled in the order the language
            // helper returns it and these lists expect this handler to run on a single load.
            foreach (var item in EnumColorWoolLang.GetTellrawName())
            {
                SignColor.Items.Add(item);
            }
            foreach (var item in EnumColorWoolLang.GetWoolName())
            {
                Bed.Items.Add(item);
            }
            foreach (var item in EnumFacingLang.GetFacing6Name())
            {
                PistonFacing.Items.Add(item);
            }
            foreach (var item in EnumEntitiesLang.GetName())
            {
                SpawnerEntities.Items.Add(item);
            }
            foreach (var item in EnumStructureBlockLang.GetRotationName())
            {
                StructureBlockRotation.Items.Add(item);
            }
            foreach (var item in EnumStructureBlockLang.GetMirrorName())
            {
                StructureBlockMirror.Items.Add(item);
            }
            foreach (var item in EnumStructureBlockLang.GetModeName())
            {
                StructureBlockMode.Items.Add(item);
            }
            #region 初始化全部选项卡
            // Every tab is hidden first so that at most one is visible after the switch; an item
            // with no case, such as a plain block, leaves all of these tabs hidden.
            BannerTab.Visibility = Visibility.Collapsed;
            BeaconTab.Visibility = Visibility.Collapsed;
            BedTab.Visibility = Visibility.Collapsed;
            BeehiveTab.Visibility = Visibility.Collapsed;
            BrewingStandTab.Visibility = Visibility.Collapsed;
            CampfireTab.Visibility = Visibility.Collapsed;
            ChestTab.Visibility = Visibility.Collapsed;
            CommandBlockTab.Visibility = Visibility.Collapsed;
            ComparatorTab.Visibility = Visibility.Collapsed;
            ConduitTab.Visibility = Visibility.Collapsed;
            EnchantTableTab.Visibility = Visibility.Collapsed;
            EndGatewayTab.Visibility = Visibility.Collapsed;
            FurnaceTab.Visibility = Visibility.Collapsed;
            HopperTab.Visibility = Visibility.Collapsed;
            JukeboxTab.Visibility = Visibility.Collapsed;
            LecternTab.Visibility = Visibility.Collapsed;
            PistonTab.Visibility = Visibility.Collapsed;
            SignTab.Visibility = Visibility.Collapsed;
            SkullTab.Visibility = Visibility.Collapsed;
            SpawnerTab.Visibility = Visibility.Collapsed;
            StructureBlockTab.Visibility = Visibility.Collapsed;
            #endregion
            // Several items share one tab: all sixteen bed colours use BedTab, floor and wall
            // forms of signs, skulls and banners share a tab, barrel, dispenser and dropper reuse
            // ChestTab, and the minecart forms of the command block, furnace and hopper reuse the
            // block's tab.
            switch (_entity)
            {
                case EnumItems.beacon:
                    BeaconTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.white_bed:
                case EnumItems.orange_bed:
                case EnumItems.magenta_bed:
                case EnumItems.light_blue_bed:
                case EnumItems.yellow_bed:
                case EnumItems.lime_bed:
                case EnumItems.pink_bed:
                case EnumItems.gray_bed:
                case EnumItems.light_gray_bed:
                case EnumItems.cyan_bed:
                case EnumItems.purple_bed:
                case EnumItems.blue_bed:
                case EnumItems.brown_bed:
                case EnumItems.green_bed:
                case EnumItems.red_bed:
                case EnumItems.black_bed:
                    BedTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.bee_nest:
                case EnumItems.beehive:
                    BeehiveTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.brewing_stand:
                    BrewingStandTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.campfire:
                case EnumItems.soul_campfire:
                    CampfireTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.chest:
                case EnumItems.barrel:
                case EnumItems.trapped_chest:
                case EnumItems.dispenser:
                case EnumItems.dropper:
                    ChestTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.command_block:
                case EnumItems.command_block_minecart:
                case EnumItems.repeating_command_block:
                case EnumItems.chain_command_block:
                    CommandBlockTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.comparator:
                    ComparatorTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.conduit:
                    ConduitTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.piston:
                case EnumItems.sticky_piston:
                    PistonTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.enchanting_table:
                    EnchantTableTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.end_gateway:
                    EndGatewayTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.furnace:
                case EnumItems.blast_furnace:
                case EnumItems.smoker:
                case EnumItems.furnace_minecart:
                    FurnaceTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.hopper:
                case EnumItems.hopper_minecart:
                    HopperTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.jukebox:
                    JukeboxTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.lectern:
                    LecternTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.oak_sign:
                case EnumItems.oak_wall_sign:
                case EnumItems.spruce_sign:
                case EnumItems.spruce_wall_sign:
                case EnumItems.birch_sign:
                case EnumItems.birch_wall_sign:
                case EnumItems.jungle_sign:
                case EnumItems.jungle_wall_sign:
                case EnumItems.acacia_sign:
                case EnumItems.acacia_wall_sign:
                case EnumItems.dark_oak_sign:
                case EnumItems.dark_oak_wall_sign:
                case EnumItems.crimson_sign:
                case EnumItems.crimson_wall_sign:
                case EnumItems.warped_sign:
                case EnumItems.warped_wall_sign:
                    SignTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.skeleton_skull:
                case EnumItems.skeleton_wall_skull:
                case EnumItems.wither_skeleton_skull:
                case EnumItems.wither_skeleton_wall_skull:
                case EnumItems.zombie_head:
                case EnumItems.zombie_wall_head:
                case EnumItems.creeper_head:
                case EnumItems.creeper_wall_head:
                case EnumItems.dragon_head:
                case EnumItems.dragon_wall_head:
                case EnumItems.player_head:
                case EnumItems.player_wall_head:
                    SkullTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.spawner:
                    SpawnerTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.structure_block:
                    StructureBlockTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.black_banner:
                case EnumItems.black_wall_banner:
                case EnumItems.blue_banner:
                case EnumItems.blue_wall_banner:
                case EnumItems.brown_banner:
                case EnumItems.brown_wall_banner:
                case EnumItems.cyan_banner:
                case EnumItems.cyan_wall_banner:
                case EnumItems.gray_banner:
                case EnumItems.gray_wall_banner:
                case EnumItems.green_banner:
                case EnumItems.green_wall_banner:
                case EnumItems.light_blue_banner:
                case EnumItems.light_blue_wall_banner:
                case EnumItems.light_gray_banner:
                case EnumItems.light_gray_wall_banner:
                case EnumItems.lime_banner:
                case EnumItems.lime_wall_banner:
                case EnumItems.magenta_banner:
                case EnumItems.magenta_wall_banner:
                case EnumItems.orange_banner:
                case EnumItems.orange_wall_banner:
                case EnumItems.pink_banner:
                case EnumItems.pink_wall_banner:
                case EnumItems.purple_banner:
                case EnumItems.purple_wall_banner:
                case EnumItems.red_banner:
                case EnumItems.red_wall_banner:
                case EnumItems.white_banner:
                case EnumItems.white_wall_banner:
                case EnumItems.yellow_banner:
                case EnumItems.yellow_wall_banner:
                    BannerTab.Visibility = Visibility.Visible;
                    break;
            }
        }
        /// <summary>
        /// Index 0 is treated as the main page, so the strip shows only while another page is
        /// selected.
        /// </summary>
        private void MobsPanel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ReturnToMain.Visibility = MobsPanel.SelectedIndex == 0 ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Widens the strip from 10 to 20 while the pointer is over it, so it is easier to hit.
        /// </summary>
        private void ReturnToMain_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ReturnToMain.Width = 20;
        }

        /// <summary>
        /// Restores the narrow width of 10 that was set on load.
        /// </summary>
        private void ReturnToMain_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ReturnToMain.Width = 10;
        }

        /// <summary>
        /// Selecting index 0 also raises MobsPanel_SelectionChanged, which hides the strip again.
        /// </summary>
        private void ReturnToMain_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MobsPanel.SelectedIndex = 0;
        }

        private void X_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Casting double? to int? truncates toward zero and keeps null as null, so 12.9
            // becomes 12, -0.5 becomes 0, and an emptied box clears X.
            _blockEntity.X = (int?)X.Value;
            ResultChanged();
        }

        private void Y_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Same truncation as X; an emptied box stores null.
            _blockEntity.Y = (int?)Y.Value;
            ResultChanged();
        }

        private void Z_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Same truncation as X; an emptied box stores null.
            _blockEntity.Z = (int?)Z.Value;
            ResultChanged();
        }
        private void Id_Click(object sender, RoutedEventArgs e)
        {
            // When checked, Id takes the same item that chose the visible tab; when unchecked, it
            // is set back to null.
            if (Id.IsChecked.Value)
            {
                _blockEntity.Id = _entity;
            }
            else
            {
                _blockEntity.Id = null;
            }
            ResultChanged();
        }

        private void Banner_Click(object sender, RoutedEventArgs e)
        {
            if (Banner.IsChecked.Value)
            {
                // Show opens the editor without blocking, so this click returns at once and
                // _banner is updated only when the window closes.
                Banner bannerBox = new Banner()
                {
                    Owner = this
                };
                // Seeding waits for Loaded so the editor's controls exist when SetResult runs; it
                // passes whatever _banner currently holds.
                bannerBox.Loaded += (o, args) => bannerBox.SetResult(_banner);
                bannerBox.Closed += (o, args) =>
                {
                    // Closed fires however the window is closed, so its result always replaces
                    // _banner.
                    _banner = bannerBox.GetResult();
                    ResultChanged();
                };
                bannerBox.Show();
            }
            else
            {
                // Unchecking leaves _banner as it was; only ResultChanged runs.
                ResultChanged();
            }
        }

        /// <summary>
        /// The banner's custom name is edited only through this right-click Tellraw editor, which
        /// opens modeless and owned by this window.
        /// </summary>
        private void BannerCustomName_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Command.Tellraw tellrawBox = new Command.Tellraw()
            {
                Owner = this
            };
            tellrawBox.Loaded += (o, args) =>
            {
                // Only an existing name is passed in; a null name leaves the editor in its own
                // starting state.
                if (_banner.CustomName != null)
                {
                    tellrawBox.SetResult(_banner.CustomName);
                }
            };
            tellrawBox.Closed += (o, args) =>
            {
                // The editor's result replaces the stored name on every close, whichever way the
                // window was closed.
                _banner.CustomName = tellrawBox.GetResult();
                ResultChanged();
            };
            tellrawBox.Show();
        }

        private void BannerCustomName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any typed text is wiped at once, so the box never keeps typed input and the name
            // changes only through the right-click editor.
            BannerCustomName.Text = string.Empty;
        }

        private void BeaconLock_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The lock is copied on every keystroke; an emptied box stores an empty string, not
            // null.
            _beacon.Lock = BeaconLock.Text;
            ResultChanged();
        }

        private void BeaconLevels_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Truncates toward zero like the coordinates, so 3.9 levels becomes 3; an emptied box
            // stores null.
            _beacon.Levels = (int?)BeaconLevels.Value;
            ResultChanged();
        }

        private void BeaconPrimary_Click(object sender, RoutedEventArgs e)
        {
            // Checking opens an effect picker; the chosen effect lands in _beaconPrimary only
            // after the picker closes.
            if (BeaconPrimary.IsChecked.Value)
            {
                Command.Effect effectBox = new Command.Effect()
                {
                    Owner = this
                };
                effectBox.Loaded += (o, args) =>
                {
                    // With no effect chosen yet, the picker opens unseeded.
                    if (_beaconPrimary.HasValue)
                    {
                        // Wraps the stored effect id in a new PotionEffects with only Id set,
                        // because the picker takes a whole effect.
                        effectBox.SetResult(new PotionEffects() { Id = _beaconPrimary.Value });
                    }
                };
                effectBox.Closed += (o, args) =>
                {
                    // Only the Id of the picker's result is kept; its other fields are dropped.
                    _beaconPrimary = effectBox.GetResult().Id;
                    ResultChanged();
                };
                effectBox.Show();
            }
            else
            {
                // Unchecking keeps the last chosen primary effect in _beaconPrimary and only calls
                // ResultChanged.
                ResultChanged();
            }
        }

        /// <summary>
        /// Works the same way as BeaconPrimary_Click but reads and writes _beaconSecondary, so the
        /// two effects are chosen independently.
        /// </summary>
        private void BeaconSecondary_Click(object sender, RoutedEventArgs e)
        {
            if (BeaconSecondary.IsChecked.Value)
            {
                Command.Effect effectBox = new Command.Effect()
                {
                    Owner = this
                };
                effectBox.Loaded += (o, args) =>
                {
                    if (_beaconSecondary.HasValue)
                    {
                        effectBox.SetResult(new PotionEffects() { Id = _beaconSecondary.Value });
                    }
                };
                effectBox.Closed += (o, args) =>
                {
                    // As with the primary effect, only the Id of the picker's result is stored.
                    _beaconSecondary = effectBox.GetResult().Id;
                    ResultChanged();
                };
                effectBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        private void Bed_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Setting the index to -1 clears the selection and raises Bed_SelectionChanged, which
            // then sets the colour to null.
            Bed.SelectedIndex = -1;
        }
        private void Bed_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index -1 means no colour is chosen, either after the right-click reset or before any
            // choice is made.
            if (Bed.SelectedIndex == -1)
            {
                _bed.Color = null;
            }
            else
            {
                // The selected entry is one of the items added from GetWoolName on load, and its
                // EnumValue is cast to the wool colour enum.
                _bed.Color = (EnumColorWool)(Bed.SelectedItem as ObjList).EnumValue;
            }
            ResultChanged();
        }

        private void BeehiveX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Each flower coordinate is stored separately with the same truncation as X, so one
            // axis can be null while the others hold numbers.
            _beehive.FlowerPosX = (int?)BeehiveX.Value;
            ResultChanged();
        }

        private void BeehiveY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Same truncation as BeehiveX; an emptied box stores null for the flower's Y.
            _beehive.FlowerPosY = (int?)BeehiveY.Value;
            ResultChanged();
        }

        private void BeehiveZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Same truncation as BeehiveX; an emptied box stores null for the flower's Z.
            _beehive.FlowerPosZ = (int?)BeehiveZ.Value;
            ResultChanged();
        }

    }
}
