/*
 * A window for editing a fireworks rocket entity: its Life, LifeTime and ShotAtAngle, plus a
 * firework item holding Flight and a list of explosions. Colors and fade colors are first
 * collected into two pending caches, and adding an explosion moves both caches into the new
 * explosion and empties them. Each edit ends in ResultChanged, which rebuilds the explosion list
 * box, attaches or detaches the firework item on the rocket, and writes the generated text.
 * _rocket, _firework and _explosions are linked by reference, so a change to one shows up in the
 * others. SetEntity loads an existing rocket and GetEntity returns the edited one.
 */
using System.Collections.Generic;
using System.Linq;

using MahApps.Metro.Controls;

using MinecraftCommandHelper3Core;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Entity.Other;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function;
using MinecraftCommandHelper3Core.Function.Entity.Other;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3.Base
{
    /// <summary>
    /// Firework.xaml 的交互逻辑
    /// </summary>
    public partial class Firework : MetroWindow
    {
        /// <summary>
        /// The object GetEntity returns; ResultChanged sets or clears its FireworksItem.
        /// </summary>
        private FireworksRocket _rocket = new FireworksRocket();
        private MinecraftCommandHelper3Core.Base.Firework _firework = new MinecraftCommandHelper3Core.Base.Firework();
        /// <summary>
        /// After SetEntity this can be the loaded rocket's own list, so adding or removing
        /// explosions changes that list directly.
        /// </summary>
        private List<FireworksExplosion> _explosions = new List<FireworksExplosion>();

        /// <summary>
        /// Pending colors for the next explosion; null until the first color is added, and reset to
        /// null once an explosion takes them.
        /// </summary>
        private FireworksExplosionColor _colorCache = null;
        private FireworksExplosionColor _fadeColorCache = null;

        /// <summary>
        /// Chooses the text ResultChanged writes: 2 gives the firework item, 3 gives the explosions
        /// only, and any other value gives the whole rocket.
        /// </summary>
        private int _level = 1;

        public Firework()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The color caches are filled with copies of the last explosion's colors, so editing them
        /// leaves that explosion, still in the list, unchanged.
        /// </summary>
        public void SetEntity(FireworksRocket rocket)
        {
            _rocket = rocket;

            // Falls back to a new item so _firework is never null.
            _firework = rocket.FireworksItem ?? new MinecraftCommandHelper3Core.Base.Firework();

            if (rocket.FireworksItem?.Explosions != null)
            {
                _explosions = rocket.FireworksItem.Explosions;
            }

            if (rocket.FireworksItem?.Explosions?.Last()?.Colors != null)
            {
                _colorCache = CopyColor(rocket.FireworksItem.Explosions.Last().Colors);
            }

            if (rocket.FireworksItem?.Explosions?.Last()?.FadeColors != null)
            {
                _fadeColorCache = CopyColor(rocket.FireworksItem.Explosions.Last().FadeColors);
            }

            ResultChanged();
            ResultColorCacheChanged();
        }

        public FireworksRocket GetEntity()
        {
            return _rocket;
        }

        /// <summary>
        /// Builds a new color object with the same Type and ColorsInt entries, so later changes to
        /// the copy do not reach the source.
        /// </summary>
        private static FireworksExplosionColor CopyColor(FireworksExplosionColor source)
        {
            var copy = new FireworksExplosionColor() { Type = source.Type };
            foreach (var item in source.ColorsInt)
            {
                copy.ColorsInt.Add(item);
            }
            return copy;
        }

        /// <summary>
        /// Each row reads shape, color count, " &gt;&gt; ", fade color count, joined with spaces;
        /// for example, a shape with 2 colors and none fading gives "&lt;shape&gt; 2  &gt;&gt;  0".
        /// </summary>
        private void ResultChanged()
        {
            ResultListbox.Items.Clear();

            if (_explosions.Count > 0)
            {
                foreach (var explosion in _explosions)
                {
                    List<string> Line = new List<string>();

                    // Indexes Type.Items by the enum value, which relies on MetroWindow_Loaded
                    // adding the shapes in enum order.
                    Line.Add(explosion.Type.HasValue ? Type.Items[(int)explosion.Type.Value].ToString() : "错误形状");
                    Line.Add(explosion.Colors?.ColorsInt.Count.ToString() ?? "0");
                    Line.Add(" >> ");
                    Line.Add(explosion.FadeColors?.ColorsInt.Count.ToString() ?? "0");

                    ResultListbox.Items.Add(string.Join(" ", Line));
                }
            }

            // An empty list is stored as null, and when Flight is also null the rocket loses its
            // item entirely, so an empty firework is left out of the output.
            _firework.Explosions = _explosions.Count > 0 ? _explosions : null;

            if (_firework.Explosions is null &&  _firework.Flight is null)
            {
                _rocket.FireworksItem = null;
            }
            else
            {
                _rocket.FireworksItem = _firework;
            }

            switch (_level)
            {
                case 2:
                    ResultOut.Text = FuncFirework.Firework(_firework);
                    break;
                case 3:
                    ResultOut.Text = FuncFirework.FireworkExplosions(_explosions);
                    break;
                case 1:
                default:
                    ResultOut.Text = FuncFireworksRocket.FireworksRocket(_rocket);
                    break;
            }
        }

        /// <summary>
        /// Mirrors both caches into their list boxes in ColorsInt order, which keeps list box
        /// indexes equal to list indexes for the remove handlers.
        /// </summary>
        private void ResultColorCacheChanged()
        {
            ResultColorbox.Items.Clear();

            if (_colorCache != null)
            {
                foreach (var item in _colorCache.ColorsInt)
                {
                    ResultColorbox.Items.Add(item);
                }
            }

            ResultFadecolorbox.Items.Clear();

            if (_fadeColorCache != null)
            {
                foreach (var item in _fadeColorCache.ColorsInt)
                {
                    ResultFadecolorbox.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Starts with the text output hidden and the first shape selected.
        /// </summary>
        private void MetroWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ResultOut.Visibility = System.Windows.Visibility.Collapsed;

            foreach (ObjList item in EnumFireworksLang.GetName())
            {
                Type.Items.Add(item);
            }

            Type.SelectedIndex = 0;

            // When the setting is on, the handler is called directly after checking the box, so
            // the same visibility switch applies as for a user click.
            if (bool.Parse(Config.GetSetting("[Personalize]", "ShowResultBox")))
            {
                ShowResultbox.IsChecked = true;
                ShowResultbox_Click(this, new System.Windows.Input.MouseButtonEventArgs(System.Windows.Input.Mouse.PrimaryDevice, 0, System.Windows.Input.MouseButton.Left) { RoutedEvent = System.Windows.Controls.Primitives.ButtonBase.ClickEvent });
            }
        }

        /// <summary>
        /// Shows either the generated text or the editing lists with their color add and remove
        /// buttons, never both.
        /// </summary>
        private void ShowResultbox_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (ShowResultbox.IsChecked.Value)
            {
                ResultOut.Visibility = System.Windows.Visibility.Visible;
                ResultListbox.Visibility = System.Windows.Visibility.Collapsed;
                ResultColorbox.Visibility = System.Windows.Visibility.Collapsed;
                ResultFadecolorbox.Visibility = System.Windows.Visibility.Collapsed;
                AddBtnColor.Visibility = System.Windows.Visibility.Collapsed;
                RemoveBtnColor.Visibility = System.Windows.Visibility.Collapsed;
                AddBtnFadecolor.Visibility = System.Windows.Visibility.Collapsed;
                RemoveBtnFadecolor.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                ResultOut.Visibility = System.Windows.Visibility.Collapsed;
                ResultListbox.Visibility = System.Windows.Visibility.Visible;
                ResultColorbox.Visibility = System.Windows.Visibility.Visible;
                ResultFadecolorbox.Visibility = System.Windows.Visibility.Visible;
                AddBtnColor.Visibility = System.Windows.Visibility.Visible;
                RemoveBtnColor.Visibility = System.Windows.Visibility.Visible;
                AddBtnFadecolor.Visibility = System.Windows.Visibility.Visible;
                RemoveBtnFadecolor.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Shape, flicker and trail come from the inputs; the caches are handed over rather than
        /// copied and then set to null, so the next explosion starts with no colors.
        /// </summary>
        private void AddBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            var explosion = new FireworksExplosion()
            {
                Flicker = Flicker.IsChecked.Value,
                Trail = Trail.IsChecked.Value,
                Type = (EnumFireworksExplosionType)(Type.SelectedItem as ObjList).EnumValue
            };

            if (this._colorCache != null)
            {
                explosion.Colors = this._colorCache;
                this._colorCache = null;
            }

            if (this._fadeColorCache != null)
            {
                explosion.FadeColors = this._fadeColorCache;
                this._fadeColorCache = null;
            }

            _explosions.Add(explosion);

            // Resets the inputs so the form is ready for the next explosion.
            Flicker.IsChecked = false;
            Trail.IsChecked = false;

            Type.SelectedIndex = 0;

            Color.Value = null;
            FadeColor.Value = null;

            ResultColorCacheChanged();
            ResultChanged();
        }

        /// <summary>
        /// List box rows match _explosions index for index because ResultChanged adds them in list
        /// order.
        /// </summary>
        private void RemoveBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (ResultListbox.SelectedIndex == -1) return;

            _explosions.RemoveAt(ResultListbox.SelectedIndex);

            ResultChanged();
        }

        /// <summary>
        /// A cleared box gives null, which unsets Life.
        /// </summary>
        private void Life_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _rocket.Life = (int?)Life.Value;
            ResultChanged();
        }

        private void LifeTime_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            _rocket.LifeTime = (int?)LifeTime.Value;
            ResultChanged();
        }

        private void ShotAtAngle_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            // 1 maps to true, any other number to false, and an empty box to null; for example, 0
            // gives false.
            _rocket.ShotAtAngle = ShotAtAngle.Value.HasValue ? ShotAtAngle.Value == 1 : null as bool?;

            ResultChanged();
        }

        private void Flight_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double?> e)
        {
            // The spin value is cast to byte?, and null unsets Flight.
            this._firework.Flight = (byte?)Flight.Value;
            ResultChanged();
        }

        /// <summary>
        /// Handled stops the default right-click behavior; the picker opens without blocking the
        /// window.
        /// </summary>
        private void Color_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;

            ColorSelect color = new ColorSelect()
            {
                Owner = this
            };

            // The current value is only pushed into the picker after it has loaded.
            if (Color.Value.HasValue)
            {
                color.Loaded += (object o, System.Windows.RoutedEventArgs args) =>
                {
                    color.SetColor((int)Color.Value.Value);
                };
            }

            // On close the picked color is written back into the Color box whatever the picker
            // returns.
            color.Closed += (object o, System.EventArgs args) =>
            {
                Color.Value = color.GetColorDecimal();
            };

            color.Show();
        }

        /// <summary>
        /// Same flow as the Color picker, but reads and writes FadeColor.
        /// </summary>
        private void FadeColor_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;

            ColorSelect color = new ColorSelect()
            {
                Owner = this
            };

            if (FadeColor.Value.HasValue)
            {
                color.Loaded += (object o, System.Windows.RoutedEventArgs args) =>
                {
                    color.SetColor((int)FadeColor.Value.Value);
                };
            }

            color.Closed += (object o, System.EventArgs args) =>
            {
                FadeColor.Value = color.GetColorDecimal();
            };

            color.Show();
        }

        private void AddBtnColor_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (Color.Value != null)
            {
                if (_colorCache == null)
                {
                    _colorCache = new FireworksExplosionColor();
                }

                _colorCache.Type = EnumFireworksExplosionColorType.I;
                _colorCache.ColorsInt.Add((int)Color.Value);

                Color.Value = null;

                ResultColorCacheChanged();
            }
        }

        /// <summary>
        /// The index comes from ResultColorbox, whose items follow ColorsInt order.
        /// </summary>
        private void RemoveBtnColor_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (ResultColorbox.SelectedIndex == -1) return;

            _colorCache.ColorsInt.RemoveAt(ResultColorbox.SelectedIndex);

            ResultColorCacheChanged();
        }

        /// <summary>
        /// Same as AddBtnColor, but fills the fade color cache from FadeColor.
        /// </summary>
        private void AddBtnFadecolor_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (FadeColor.Value != null)
            {
                if (_fadeColorCache == null)
                {
                    _fadeColorCache = new FireworksExplosionColor();
                }

                _fadeColorCache.Type = EnumFireworksExplosionColorType.I;
                _fadeColorCache.ColorsInt.Add((int)FadeColor.Value);

                FadeColor.Value = null;

                ResultColorCacheChanged();
            }
        }

        /// <summary>
        /// The index comes from ResultFadecolorbox, whose items follow the fade cache's ColorsInt
        /// order.
        /// </summary>
        private void RemoveBtnFadecolor_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (ResultFadecolorbox.SelectedIndex == -1) return;

            _fadeColorCache.ColorsInt.RemoveAt(ResultFadecolorbox.SelectedIndex);

            ResultColorCacheChanged();
        }
    }
}
