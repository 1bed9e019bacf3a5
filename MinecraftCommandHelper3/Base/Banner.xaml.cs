/*
 * Code-behind for a banner editor that keeps a banner, its committed pattern list and one preview
 * pattern under construction. Colour and pattern selections edit the preview. AddBtn_Click commits
 * the preview to the list. After every change, ResultChanged rebuilds the pattern list box, writes
 * the patterns back to the banner, and regenerates both the command text and the preview image.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using MahApps.Metro.Controls;
using MinecraftCommandHelper3Core;
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function.Block;
using MinecraftCommandHelper3Core.Util;
using MinecraftCommandHelper3.Util;

namespace MinecraftCommandHelper3.Base
{
    public partial class Banner
    {
        private MinecraftCommandHelper3Core.Base.Block.Banner _banner = new MinecraftCommandHelper3Core.Base.Block.Banner();
        private List<BannerPattern> _patterns = new List<BannerPattern>();
        /// <summary>
        /// The pattern being edited; it is drawn in the preview image but is not part of the banner
        /// until added, and is null right after an add.
        /// </summary>
        private BannerPattern _previewPattern = new BannerPattern();

        public Banner()
        {
            InitializeComponent();
        }

        public void SetResult(MinecraftCommandHelper3Core.Base.Block.Banner banner)
        {
            _banner = banner;

            if (banner.Patterns != null)
            {
                // The banner's own list is adopted by reference, so later adds and removes edit it
                // directly.
                _patterns = banner.Patterns;
            }

            ResultChanged();
        }

        public MinecraftCommandHelper3Core.Base.Block.Banner GetResult()
        {
            return _banner;
        }

        private void ResultChanged()
        {
            PatternList.Items.Clear();

            foreach (var item in _patterns)
            {
                // Both combo boxes are indexed by enum value, so their items must be in enum
                // order; the colour item and the pattern's text are joined into one string.
                PatternList.Items.Add(Color.Items[(int) item.Color] + Pattern.Items[(int) item.Pattern].ToString());
            }

            // An empty pattern list is stored as null rather than as an empty list.
            _banner.Patterns = _patterns.Count > 0 ? _patterns : null;

            ResultOut.Text = FuncBanner.Banner(_banner);
            // The preview pattern is passed separately so it is drawn without being committed.
            ImgBox.Source = UtilBanner.BannerGenerator(_banner, _previewPattern);
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (ObjList item in EnumColorWoolLang.GetBannerName())
            {
                Base.Items.Add(item);
                Color.Items.Add(item);
            }

            foreach (ObjList item in EnumPatternsLang.GetName())
            {
                Pattern.Items.Add(item);
            }

            ResultOut.Visibility = Visibility.Collapsed;

            if (bool.Parse(Config.GetSetting("[Personalize]", "ShowResultBox")))
            {
                ShowResultbox.IsChecked = true;
                ShowResultbox_Click(this, new MouseButtonEventArgs(InputManager.Current.PrimaryMouseDevice, 0, MouseButton.Left) { RoutedEvent = ButtonBase.ClickEvent });
            }
        }

        private void Base_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (Base.SelectedIndex != -1)
            {
                _banner.Base = (EnumColorBanner) (Base.SelectedItem as ObjList).EnumValue;

                ResultChanged();
            }
        }

        private void Color_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (Color.SelectedIndex != -1)
            {
                // The preview is null after an add, so a new one is started on the next selection.
                _previewPattern = _previewPattern ?? new BannerPattern();
                _previewPattern.Color = (EnumColorBanner) (Color.SelectedItem as ObjList).EnumValue;

                ResultChanged();
            }
        }

        private void Pattern_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (Pattern.SelectedIndex != -1)
            {
                _previewPattern = _previewPattern ?? new BannerPattern();
                _previewPattern.Pattern = (EnumPatterns) (Pattern.SelectedItem as ObjList).EnumValue;

                ResultChanged();
            }
        }

        private void AddBtn_Click(object sender, RoutedEventArgs e)
        {
            // A fresh window starts with a default preview pattern, so Add works even before
            // anything is selected.
            if (_previewPattern != null)
            {
                _patterns.Add(_previewPattern);
                // Cleared before the selections are reset; the -1 checks in the selection handlers
                // then stop them from starting a new preview.
                _previewPattern = null;

                Pattern.SelectedIndex = -1;
                Color.SelectedIndex = -1;

                ResultChanged();
            }
        }

        private void RemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            if (PatternList.SelectedIndex != -1)
            {
                _patterns.RemoveAt(PatternList.SelectedIndex);

                ResultChanged();
            }
        }

        private void ShowResultbox_Click(object sender, RoutedEventArgs e)
        {
            // Shows either the command text or the image preview, not both.
            if (ShowResultbox.IsChecked.Value)
            {
                ImgBox.Visibility = Visibility.Collapsed;
                ResultOut.Visibility = Visibility.Visible;
            }
            else
            {
                ImgBox.Visibility = Visibility.Visible;
                ResultOut.Visibility = Visibility.Collapsed;
            }
        }
    }
}
