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
        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            SpawnerEntities.Visibility = Visibility.Collapsed;
            ReturnToMain.Width = 10;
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
            switch (_entity)
            {
                case EnumItems.Beacon:
                    BeaconTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.WhiteBed:
                case EnumItems.OrangeBed:
                case EnumItems.MagentaBed:
                case EnumItems.LightBlueBed:
                case EnumItems.YellowBed:
                case EnumItems.LimeBed:
                case EnumItems.PinkBed:
                case EnumItems.GrayBed:
                case EnumItems.LightGrayBed:
                case EnumItems.CyanBed:
                case EnumItems.PurpleBed:
                case EnumItems.BlueBed:
                case EnumItems.BrownBed:
                case EnumItems.GreenBed:
                case EnumItems.RedBed:
                case EnumItems.BlackBed:
                    BedTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.Bee:
                case EnumItems.Beehive:
                    BeehiveTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.BrewingStand:
                    BrewingStandTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.Campfire:
                case EnumItems.SoulCampfire:
                    CampfireTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.Chest:
                case EnumItems.Barrel:
                case EnumItems.TrappedChest:
                case EnumItems.Dispenser:
                case EnumItems.Dropper:
                    ChestTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.CommandBlock:
                case EnumItems.CommandBlockMinecart:
                case EnumItems.RepeatingCommandBlock:
                case EnumItems.ChainCommandBlock:
                    CommandBlockTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.Comparator:
                    ComparatorTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.Conduit:
                    ConduitTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.Piston:
                case EnumItems.StickyPiston:
                    PistonTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.EnchantingTable:
                    EnchantTableTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.EndGateway:
                    EndGatewayTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.Furnace:
                case EnumItems.BlastFurnace:
                case EnumItems.Smoker:
                case EnumItems.FurnaceMinecart:
                    FurnaceTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.Hopper:
                case EnumItems.HopperMinecart:
                    HopperTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.Jukebox:
                    JukeboxTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.Lectern:
                    LecternTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.OakSign:
                case EnumItems.OakSignWall:
                case EnumItems.SpruceSign:
                case EnumItems.SpruceSignWall:
                case EnumItems.BirchSign:
                case EnumItems.BirchSignWall:
                case EnumItems.JungleSign:
                case EnumItems.JungleSignWall:
                case EnumItems.AcaciaSign:
                case EnumItems.AcaciaSignWall:
                case EnumItems.DarkOakSign:
                case EnumItems.DarkOakSignWall:
                case EnumItems.CrimsonSign:
                case EnumItems.CrimsonSignWall:
                case EnumItems.WarpedSign:
                case EnumItems.WarpedSignWall:
                    SignTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.SkeletonSkull:
                case EnumItems.SkeletonSkullWall:
                case EnumItems.WitherSkeletonSkull:
                case EnumItems.WitherSkeletonSkullWall:
                case EnumItems.ZombieHead:
                case EnumItems.ZombieHeadWall:
                case EnumItems.CreeperHead:
                case EnumItems.CreeperHeadWall:
                case EnumItems.DragonHead:
                case EnumItems.DragonHeadWall:
                case EnumItems.PlayerHead:
                case EnumItems.PlayerHeadWall:
                    SkullTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.Spawner:
                    SpawnerTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.StructureBlock:
                    StructureBlockTab.Visibility = Visibility.Visible;
                    break;
                case EnumItems.BlackBanner:
                case EnumItems.BlackBannerWall:
                case EnumItems.BlueBanner:
                case EnumItems.BlueBannerWall:
                case EnumItems.BrownBanner:
                case EnumItems.BrownBannerWall:
                case EnumItems.CyanBanner:
                case EnumItems.CyanBannerWall:
                case EnumItems.GrayBanner:
                case EnumItems.GrayBannerWall:
                case EnumItems.GreenBanner:
                case EnumItems.GreenBannerWall:
                case EnumItems.LightBlueBanner:
                case EnumItems.LightBlueBannerWall:
                case EnumItems.LightGrayBanner:
                case EnumItems.LightGrayBannerWall:
                case EnumItems.LimeBanner:
                case EnumItems.LimeBannerWall:
                case EnumItems.MagentaBanner:
                case EnumItems.MagentaBannerWall:
                case EnumItems.OrangeBanner:
                case EnumItems.OrangeBannerWall:
                case EnumItems.PinkBanner:
                case EnumItems.PinkBannerWall:
                case EnumItems.PurpleBanner:
                case EnumItems.PurpleBannerWall:
                case EnumItems.RedBanner:
                case EnumItems.RedBannerWall:
                case EnumItems.WhiteBanner:
                case EnumItems.WhiteBannerWall:
                case EnumItems.YellowBanner:
                case EnumItems.YellowBannerWall:
                    BannerTab.Visibility = Visibility.Visible;
                    break;
            }
        }
        private void MobsPanel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ReturnToMain.Visibility = MobsPanel.SelectedIndex == 0 ? Visibility.Collapsed : Visibility.Visible;
        }

        private void ReturnToMain_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ReturnToMain.Width = 20;
        }

        private void ReturnToMain_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ReturnToMain.Width = 10;
        }

        private void ReturnToMain_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MobsPanel.SelectedIndex = 0;
        }

        private void X_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _blockEntity.X = (int?)X.Value;
            ResultChanged();
        }

        private void Y_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _blockEntity.Y = (int?)Y.Value;
            ResultChanged();
        }

        private void Z_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _blockEntity.Z = (int?)Z.Value;
            ResultChanged();
        }
        private void Id_Click(object sender, RoutedEventArgs e)
        {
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
                Banner bannerBox = new Banner()
                {
                    Owner = this
                };
                bannerBox.Loaded += (o, args) => bannerBox.SetResult(_banner);
                bannerBox.Closed += (o, args) =>
                {
                    _banner = bannerBox.GetResult();
                    ResultChanged();
                };
                bannerBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        private void BannerCustomName_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Command.Tellraw tellrawBox = new Command.Tellraw()
            {
                Owner = this
            };
            tellrawBox.Loaded += (o, args) =>
            {
                if (_banner.CustomName != null)
                {
                    tellrawBox.SetResult(_banner.CustomName);
                }
            };
            tellrawBox.Closed += (o, args) =>
            {
                _banner.CustomName = tellrawBox.GetResult();
                ResultChanged();
            };
            tellrawBox.Show();
        }

        private void BannerCustomName_TextChanged(object sender, TextChangedEventArgs e)
        {
            BannerCustomName.Text = string.Empty;
        }

        private void BeaconLock_TextChanged(object sender, TextChangedEventArgs e)
        {
            _beacon.Lock = BeaconLock.Text;
            ResultChanged();
        }

        private void BeaconLevels_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _beacon.Levels = (int?)BeaconLevels.Value;
            ResultChanged();
        }

        private void BeaconPrimary_Click(object sender, RoutedEventArgs e)
        {
            if (BeaconPrimary.IsChecked.Value)
            {
                Command.Effect effectBox = new Command.Effect()
                {
                    Owner = this
                };
                effectBox.Loaded += (o, args) =>
                {
                    if (_beaconPrimary.HasValue)
                    {
                        effectBox.SetResult(new PotionEffects() { Id = _beaconPrimary.Value });
                    }
                };
                effectBox.Closed += (o, args) =>
                {
                    _beaconPrimary = effectBox.GetResult().Id;
                    ResultChanged();
                };
                effectBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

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
            Bed.SelectedIndex = -1;
        }
        private void Bed_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Bed.SelectedIndex == -1)
            {
                _bed.Color = null;
            }
            else
            {
                _bed.Color = (EnumColorWool)(Bed.SelectedItem as ObjList).EnumValue;
            }
            ResultChanged();
        }

        private void BeehiveX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _beehive.FlowerPosX = (int?)BeehiveX.Value;
            ResultChanged();
        }

        private void BeehiveY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _beehive.FlowerPosY = (int?)BeehiveY.Value;
            ResultChanged();
        }

        private void BeehiveZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _beehive.FlowerPosZ = (int?)BeehiveZ.Value;
            ResultChanged();
        }

    }
}
