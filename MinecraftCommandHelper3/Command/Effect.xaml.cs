/*
 * Code-behind for a window that builds an effect command. The selection, numeric and checkbox
 * handlers write into a PotionEffects object, and each change calls ResultChanged, which rebuilds
 * the preview text from that object and the current _at value through FuncCmdEffect.Effect. A Play
 * toggle swaps the text for an image box and starts a half-second DispatcherTimer. Each tick
 * redraws the picture by stepping through eight tile images and recolouring the frame for the
 * selected effect. The timer is only created in MetroWindow_Loaded, so Play_Click depends on
 * Loaded having run first. A right-click on AtBox opens another view, and its result replaces _at
 * when that view closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using MahApps.Metro.Controls;
using MinecraftCommandHelper3.Base;
using MinecraftCommandHelper3.Util;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Function;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3.Command
{
    public partial class Effect
    {
        /// <summary>
        /// Current At value passed to FuncCmdEffect.Effect; it is replaced when the view opened
        /// from AtBox closes.
        /// </summary>
        private MinecraftCommandHelper3Core.Other.Base.At _at = new MinecraftCommandHelper3Core.Other.Base.At();
        /// <summary>
        /// The effect being edited; handlers set its properties in place, and SetResult swaps in a
        /// different instance.
        /// </summary>
        private PotionEffects _effect = new PotionEffects();
        /// <summary>
        /// Created in MetroWindow_Loaded and started or stopped only by Play_Click.
        /// </summary>
        private DispatcherTimer _timer;
        /// <summary>
        /// Frame counter for EffectRandomBitmap, cycling 1..7 then 0; it starts at 0, so the first
        /// frame drawn is index 1.
        /// </summary>
        private int _playEffect;

        public Effect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the edited effect without updating the controls or ResultOut; the next handler
        /// that fires writes into this object and refreshes the text.
        /// </summary>
        public void SetResult(PotionEffects effect)
        {
            _effect = effect;
        }

        /// <summary>
        /// Returns the same instance the handlers have been changing, with whatever values they
        /// last wrote.
        /// </summary>
        public PotionEffects GetResult()
        {
            return _effect;
        }

        private void ResultChanged()
        {
            // Adds the leading slash and rebuilds the whole line from both fields on every change,
            // so the text never lags behind either one.
            ResultOut.Text = "/" + FuncCmdEffect.Effect(_at, _effect);
        }

        private BitmapSource EffectRandomBitmap()
        {
            // Despite the method name, frames advance in a fixed order: from 7 the counter wraps
            // to 0, otherwise it increments, e.g. 0→1→…→7→0→1.
            _playEffect = _playEffect < 7 ? ++_playEffect : 0;
            // There is no case 5, so index 5 falls to default and loads Effect6, which keeps index
            // n paired with image n+1 like every other case.
            switch (_playEffect)
            {
                case 0:
                    return new BitmapImage(new Uri("pack://application:,,,/Image/Effect/Effect1.png")).BitmapImage2BitmapSource();
                case 1:
                    return new BitmapImage(new Uri("pack://application:,,,/Image/Effect/Effect2.png")).BitmapImage2BitmapSource();
                case 2:
                    return new BitmapImage(new Uri("pack://application:,,,/Image/Effect/Effect3.png")).BitmapImage2BitmapSource();
                case 3:
                    return new BitmapImage(new Uri("pack://application:,,,/Image/Effect/Effect4.png")).BitmapImage2BitmapSource();
                case 4:
                    return new BitmapImage(new Uri("pack://application:,,,/Image/Effect/Effect5.png")).BitmapImage2BitmapSource();
                case 6:
                    return new BitmapImage(new Uri("pack://application:,,,/Image/Effect/Effect7.png")).BitmapImage2BitmapSource();
                case 7:
                    return new BitmapImage(new Uri("pack://application:,,,/Image/Effect/Effect8.png")).BitmapImage2BitmapSource();
                default:
                    return new BitmapImage(new Uri("pack://application:,,,/Image/Effect/Effect6.png")).BitmapImage2BitmapSource();
            }
        }

        private void EffectBitmapDraw()
        {
            // With nothing selected, the frame is still advanced and drawn with the first target
            // bytes, so the animation runs even before an effect is chosen.
            if (Effectbox.SelectedIndex == -1)
            {
                // Each branch passes the same source byte value and an effect-specific target to
                // ChangeColor, then calls ChangeSize(8) before assigning the image; only the
                // target bytes differ between branches.
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 0, 0, 0, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            // Each branch re-reads SelectedItem and casts it to ObjList; the first matching effect
            // wins and returns. Some effects share target bytes, e.g. absorption and slowness, or
            // hunger and levitation.
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.absorption)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 35, 36, 248, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.blindness)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 39, 42, 53, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.conduit_power)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 97, 160, 148, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.dolphins_grace)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 74, 29, 85, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.fire_resistance)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 83, 118, 88, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.haste)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 67, 192, 217, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.health_boost)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 58, 154, 228, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.hunger)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 58, 69, 153, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.instant_damage)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 35, 36, 147, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.invisibility)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 77, 164, 192, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.jump_boost)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 255, 255, 206, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.levitation)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 58, 69, 153, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.night_vision)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 171, 92, 205, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.poison)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 35, 125, 248, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.regeneration)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 35, 31, 31, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.resistance)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 153, 82, 46, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.saturation)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 9, 10, 67, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.slowness)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 35, 36, 248, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.speed)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 198, 175, 124, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.strength)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 23, 66, 74, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.unluck)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 72, 77, 72, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.weakness)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 146, 131, 127, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
            // An effect with no branch here leaves ImgBox showing the previous frame and does not
            // advance _playEffect, since EffectRandomBitmap is only called inside a branch.
            if (((EnumPotionEffects)(Effectbox.SelectedItem as ObjList).EnumValue) == EnumPotionEffects.wither)
            {
                var draw = EffectRandomBitmap().ChangeColor(new byte[] { 27, 27, 27, 255 }, new byte[] { 49, 147, 78, 255 });
                draw = draw.ChangeSize(8);
                ImgBox.Source = draw; return;
            }
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Fills the list from EnumPotionEffectsLang; the selection and drawing code cast each
            // selected item to ObjList, so the items must be of that type.
            foreach (var list in EnumPotionEffectsLang.GetName())
                Effectbox.Items.Add(list);
            // The image stays hidden until Play is checked.
            ImgBox.Visibility = Visibility.Collapsed;
            // The timer is created but not started; only Play_Click starts it, after which each
            // 0.5 s tick draws one frame.
            _timer = new DispatcherTimer
            {
                Interval = TimeSpan.FromSeconds(0.5)
            };
            _timer.Tick += timer_Tick;
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // Each tick both advances the frame and reapplies the current selection's colouring,
            // so changing the effect during playback shows on the next tick.
            EffectBitmapDraw();
        }

        private void Effectbox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection keeps the previous Id rather than resetting it, but the text is
            // still rebuilt.
            if (Effectbox.SelectedIndex != -1) _effect.Id = (EnumPotionEffects)((Effectbox.SelectedItem as ObjList)?.EnumValue);
            ResultChanged();
        }

        private void Duration_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Explicit nullable conversion: an empty box stays null, and a fractional value such
            // as 3.7 is truncated to 3.
            _effect.Duration = (int?) Duration.Value;
            ResultChanged();
        }

        private void Level_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Same kind of conversion, to byte?; null stays null and any fraction is dropped.
            _effect.Amplifier = (byte?)Level.Value;
            ResultChanged();
        }


        private void ShowParticle_Click(object sender, RoutedEventArgs e)
        {
            // The stored flag is the opposite of the check state, so checking the box sets
            // ShowParticles to false.
            _effect.ShowParticles = !(bool)ShowParticle.IsChecked;
            ResultChanged();
        }

        private void Play_Click(object sender, RoutedEventArgs e)
        {
            // Text and image take the same spot in turn; stopping the timer keeps the counter
            // where it was, so resuming continues from the last frame.
            if (Play.IsChecked == true)
            {
                ResultOut.Visibility = Visibility.Collapsed;
                ImgBox.Visibility = Visibility.Visible;
                _timer.Start();
            }
            else
            {
                ResultOut.Visibility = Visibility.Visible;
                ImgBox.Visibility = Visibility.Collapsed;
                _timer.Stop();
            }
        }

        private void AtBox_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled stops the right-click from routing any further.
            e.Handled = true;
            // Opened with Show, so this window stays usable while the view is open; its result is
            // only read in Closed.
            var AtView = new At { Owner = this };
            AtView.Closed += (o, args) =>
            {
                // Takes whatever GetResult returns on any close, then updates both AtBox and the
                // command line.
                _at = AtView.GetResult();
                AtBox.Text = FuncAt.At(_at);
                ResultChanged();
            };
            AtView.Show();
        }
    }
}
