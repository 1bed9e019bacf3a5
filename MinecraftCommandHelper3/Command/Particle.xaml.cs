/*
 * Builds a Minecraft particle command. Each input's change handler copies its value into the
 * shared _particle model, then ResultChanged rebuilds ResultOut from _particle and _at. The chosen
 * particle decides which extra inputs are enabled. Right-clicking the particle or item list opens
 * ObjListSearchWindow and replaces that list with the filtered entries. Right-clicking an offset
 * or dust box opens ColorSelect and writes back channel values scaled to 0–1. Right-clicking the
 * target box opens At, whose result feeds both the command and AtBox.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using MinecraftCommandHelper3.Base;
using MinecraftCommandHelper3Core;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Function;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3.Command
{
    /// <summary>
    /// Particle.xaml 的交互逻辑
    /// </summary>
    public partial class Particle
    {
        private MinecraftCommandHelper3Core.Other.Base.Particle _particle = new MinecraftCommandHelper3Core.Other.Base.Particle();
        private MinecraftCommandHelper3Core.Other.Base.At _at = new MinecraftCommandHelper3Core.Other.Base.At();
        /// <summary>
        /// Last RGB bytes picked for entity-effect offsets (_color) and for dust (_color2). Both
        /// start white, so the picker first opens at 255,255,255.
        /// </summary>
        private byte[] _color = { 255, 255, 255 };
        private byte[] _color2 = { 255, 255, 255 };
        /// <summary>
        /// Text of the active search on each list, or null when the list is unfiltered. Only the
        /// tooltips read these.
        /// </summary>
        private string _searchTextMain = string.Empty;
        private string _searchText = string.Empty;

        public Particle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is the single place the output text is regenerated. Every handler that changes
        /// _particle or _at calls it afterwards.
        /// </summary>
        private void ResultChanged()
        {
            ResultOut.Text = FuncCmdParticle.Particle(_at, _particle);
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (ObjList list in EnumParticleLang.GetName())
            {
                ParticleSelector.Items.Add(list);
            }

            // Setting index 0 raises SelectionChanged, which sets ParticleName and the enabled
            // inputs before the first ResultChanged below.
            ParticleSelector.SelectedIndex = 0;

            foreach (ObjList list in EnumParticleLang.GetModeName())
            {
                Mode.Items.Add(list);
            }

            foreach (ObjList list in EnumItemsLang.GetName())
            {
                BlockItemFdName.Items.Add(list);
            }

            ResultChanged();
        }

        private void ParticleSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (ParticleSelector.SelectedIndex != -1)
            {
                _particle.ParticleName = (EnumParticle)((ObjList)ParticleSelector.SelectedItem).EnumValue;

                // Block, item and falling_dust take an item argument, so only the item list is
                // enabled. Dust takes colour and size, and every other particle takes neither.
                if (_particle.ParticleName == EnumParticle.block || _particle.ParticleName == EnumParticle.item || _particle.ParticleName == EnumParticle.falling_dust)
                {
                    BlockItemFdName.IsEnabled = true;
                    DustRed.IsEnabled = false;
                    DustGreen.IsEnabled = false;
                    DustBlue.IsEnabled = false;
                    DustSize.IsEnabled = false;
                }
                else if (_particle.ParticleName == EnumParticle.dust)
                {
                    BlockItemFdName.IsEnabled = false;
                    DustRed.IsEnabled = true;
                    DustGreen.IsEnabled = true;
                    DustBlue.IsEnabled = true;
                    DustSize.IsEnabled = true;
                }
                else
                {
                    BlockItemFdName.IsEnabled = false;
                    DustRed.IsEnabled = false;
                    DustGreen.IsEnabled = false;
                    DustBlue.IsEnabled = false;
                    DustSize.IsEnabled = false;
                }

                ResultChanged();
                ItemBoxTooltipChangeMain();
            }
        }

        private void ParticleSelector_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The same account gate SearchResult applies. A message is shown and no search window
            // opens.
            if (string.IsNullOrWhiteSpace(Config.AccountName) || Config.AccountName == "PelreNix")
            {
                DialogManager.ShowMessageAsync(this, "错误", "搜索功能是捐助后开放的便捷功能。", MessageDialogStyle.Affirmative,
                    new MetroDialogSettings()
                    {
                        AffirmativeButtonText = "确认",
                        NegativeButtonText = "取消",
                        AnimateShow = true
                    });
                return;
            }

            ObjListSearchWindow objListSearchWindow = new ObjListSearchWindow(EnumParticleLang.GetName());
            // The results are read only once the search window has closed. SearchResult is called
            // before IsSearchMode because it is what sets the mode.
            objListSearchWindow.Closed += (o, args) =>
            {
                List<ObjList> list = objListSearchWindow.SearchResult();
                _searchTextMain = objListSearchWindow.IsSearchMode()
                    ? objListSearchWindow.SearchText()
                    : null;
                // Clearing drops SelectedIndex to -1, which the selection handler ignores. If the
                // search returns nothing, the index stays -1 and _particle keeps its previous
                // particle.
                ParticleSelector.Items.Clear();

                foreach (ObjList s in list)
                {
                    ParticleSelector.Items.Add(s);
                }

                ItemBoxTooltipChangeMain();

                // Setting index 0 fires the selection handler, which updates the model, the output
                // and the tooltip for the new first entry.
                ParticleSelector.SelectedIndex = ParticleSelector.Items.Count > 0 ? 0 : -1;
            };
            objListSearchWindow.ShowDialog();
        }

        private void ItemBoxTooltipChangeMain()
        {
            // Shows the selected index against the last index. With 5 entries and the first
            // selected, that reads 第0/共4. The search text is prefixed while a filter is active.
            ParticleSelector.ToolTip = string.IsNullOrWhiteSpace(_searchTextMain) ? $"第{ParticleSelector.SelectedIndex}/共{ParticleSelector.Items.Count - 1}个特效，右键打开搜索模式" : $"正在搜索：{_searchTextMain} 第{ParticleSelector.SelectedIndex}/共{ParticleSelector.Items.Count - 1}个特效";
        }

        private void X_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            // A right-click on X, Y or Z toggles the same NowCoord flag. Marking the event handled
            // keeps it from going further.
            _particle.NowCoord = !_particle.NowCoord;
            ResultChanged();
        }

        private void X_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // An emptied box counts as 0.
            _particle.X = X.Value.GetValueOrDefault();
            ResultChanged();
        }

        private void Y_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            _particle.NowCoord = !_particle.NowCoord;
            ResultChanged();
        }

        private void Y_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _particle.Y = Y.Value.GetValueOrDefault();
            ResultChanged();
        }

        private void Z_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            _particle.NowCoord = !_particle.NowCoord;
            ResultChanged();
        }

        private void Z_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _particle.Z = Z.Value.GetValueOrDefault();
            ResultChanged();
        }

        /// <summary>
        /// Only entity_effect and ambient_entity_effect open the picker. For any other particle the
        /// right-click is left unhandled.
        /// </summary>
        private void XyzDRightClick(MouseButtonEventArgs e)
        {
            if (_particle.ParticleName != EnumParticle.entity_effect &&
                _particle.ParticleName != EnumParticle.ambient_entity_effect)
            {
                return;
            }
            e.Handled = true;
            ColorSelect color = new ColorSelect { Owner = this };
            color.Loaded += delegate
            {
                color.SetColor(_color[0], _color[1], _color[2]);
            };
            color.Closed += delegate
            {
                _color = color.GetColorByteArray();
                // Each byte is scaled to 0–1 and rounded to two places. For example, 128 gives
                // 128/255 = 0.502, which becomes 0.5. Setting the boxes fires their ValueChanged
                // handlers, which update _particle.
                Xd.Value = Math.Round((double)_color[0] / 255, 2);
                Yd.Value = Math.Round((double)_color[1] / 255, 2);
                Zd.Value = Math.Round((double)_color[2] / 255, 2);
                // Speed becomes 1 unless it already holds a nonzero value. Count is reset to 0
                // only when it has a value.
                if (!(Speed.Value.HasValue && Speed.Value.Value != 0))
                {
                    Speed.Value = 1;
                }
                if (Count.Value.HasValue)
                {
                    Count.Value = 0;
                }
            };
            // The picker is non-modal. The Loaded handler presets the last colour, and the Closed
            // handler writes the values back.
            color.Show();
        }

        private void Xd_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            XyzDRightClick(e);
        }

        private void Xd_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _particle.Xd = Xd.Value.GetValueOrDefault();
            ResultChanged();
        }

        private void Yd_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            XyzDRightClick(e);
        }

        private void Yd_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _particle.Yd = Yd.Value.GetValueOrDefault();
            ResultChanged();
        }

        private void Zd_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            XyzDRightClick(e);
        }

        private void Zd_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _particle.Zd = Zd.Value.GetValueOrDefault();
            ResultChanged();
        }

        private void Speed_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _particle.Speed = Speed.Value.GetValueOrDefault();
            ResultChanged();
        }

        private void Count_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The cast truncates toward zero, so 2.9 becomes 2.
            _particle.Count = (int)Count.Value.GetValueOrDefault();
            ResultChanged();
        }

        private void Mode_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Clearing the selection makes Mode_SelectionChanged store a null mode.
            Mode.SelectedIndex = -1;
        }

        private void Mode_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Index -1 maps to null, so no mode is set in the model. Otherwise the selected
            // entry's enum value is used.
            _particle.Mode = Mode.SelectedIndex == -1 ? null : (EnumParticleMode?)((ObjList)Mode.SelectedItem).EnumValue;
            ResultChanged();
        }

        private void BlockItemFdName_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Ignores the -1 raised when the list is cleared during a search, so the last chosen
            // item is kept until a new one is selected.
            if (BlockItemFdName.SelectedIndex != -1)
            {
                _particle.BlockItemFdItem = (EnumItems)((ObjList)BlockItemFdName.SelectedItem).EnumValue;
                ResultChanged();
                ItemBoxTooltipChange();
            }
        }

        private void BlockItemFdName_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Config.AccountName) || Config.AccountName == "PelreNix")
            {
                DialogManager.ShowMessageAsync(this, "错误", "搜索功能是捐助后开放的便捷功能。", MessageDialogStyle.Affirmative,
                    new MetroDialogSettings()
                    {
                        AffirmativeButtonText = "确认",
                        NegativeButtonText = "取消",
                        AnimateShow = true
                    });
                return;
            }

            ObjListSearchWindow objListSearchWindow = new ObjListSearchWindow(EnumItemsLang.GetName());

            // ShowDialog blocks until the window closes, so the results are read directly below
            // instead of in a Closed handler.
            objListSearchWindow.ShowDialog();

            List<ObjList> list = objListSearchWindow.SearchResult();
            _searchText = objListSearchWindow.IsSearchMode() ? objListSearchWindow.SearchText() : null;
            BlockItemFdName.Items.Clear();

            foreach (ObjList s in list)
            {
                BlockItemFdName.Items.Add(s);
            }

            ItemBoxTooltipChange();

            // Index 1 is selected when at least two entries exist, otherwise index 0.
            BlockItemFdName.SelectedIndex = BlockItemFdName.Items.Count > 1 ? 1 : 0;
        }

        private void ItemBoxTooltipChange()
        {
            BlockItemFdName.ToolTip = string.IsNullOrWhiteSpace(_searchText) ? $"第{BlockItemFdName.SelectedIndex}/共{BlockItemFdName.Items.Count - 1}个物品，右键打开搜索模式" : $"正在搜索：{_searchText} 第{BlockItemFdName.SelectedIndex}/共{BlockItemFdName.Items.Count - 1}个物品";
        }

        private void DustRed_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // An emptied dust channel falls back to 1, unlike the coordinates and offsets, which
            // fall back to 0.
            _particle.DustRed = DustRed.Value ?? 1;
            ResultChanged();
        }

        private void DustRed_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            DustRgbChanged();
        }

        private void DustGreen_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _particle.DustGreen = DustGreen.Value ?? 1;
            ResultChanged();
        }

        private void DustGreen_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            DustRgbChanged();
        }

        private void DustBlue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _particle.DustBlue = DustBlue.Value ?? 1;
            ResultChanged();
        }

        private void DustBlue_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            DustRgbChanged();
        }

        /// <summary>
        /// All three dust channel boxes share this picker and the _color2 state. Writing the three
        /// values triggers their handlers, which update _particle and the output.
        /// </summary>
        private void DustRgbChanged()
        {
            ColorSelect color = new ColorSelect { Owner = this };
            color.Loaded += delegate
            {
                color.SetColor(_color2[0], _color2[1], _color2[2]);
            };
            color.Closed += delegate
            {
                _color2 = color.GetColorByteArray();
                DustRed.Value = Math.Round((double)_color2[0] / 255, 2);
                DustGreen.Value = Math.Round((double)_color2[1] / 255, 2);
                DustBlue.Value = Math.Round((double)_color2[2] / 255, 2);
            };
            color.Show();
        }

        private void DustSize_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // An empty size box also falls back to 1.
            _particle.DustSize = DustSize.Value ?? 1;
            ResultChanged();
        }

        private void AtBox_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            At at = new At() { Owner = this };
            at.Closed += delegate
            {
                // The result replaces _at, which is passed straight to the command builder, and is
                // also stored on _particle.Player. AtBox then shows the text produced by
                // FuncAt.At.
                _at = at.GetResult();
                _particle.Player = _at;
                AtBox.Text = FuncAt.At(_at);
                ResultChanged();
            };
            at.Show();
        }
    }
}
