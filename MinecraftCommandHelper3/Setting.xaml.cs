/*
 * Edits the personal settings. On load it fills the colour-option list with localized entries and
 * copies the stored Personalize values into the controls; on close it writes all five values back
 * in one Config.SetSetting call. Values are saved as bool and enum ToString text, the same forms
 * the load step parses back.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using MinecraftCommandHelper3Core;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3
{
    /// <summary>
    /// Setting.xaml 的交互逻辑
    /// </summary>
    public partial class Setting : MetroWindow
    {
        public Setting()
        {
            InitializeComponent();
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            //本地化ColorFix
            foreach (ObjList objList in EnumSettingsLang.GetColorfulFontsUseName())
            {
                ColorFix.Items.Add(objList);
            }

            // Selecting the first entry up front keeps SelectedItem non-null on close, even when
            // the stored value is missing or cannot be parsed.
            ColorFix.SelectedIndex = 0;

            // Every value is parsed before any control is set, so a single failing bool.Parse or
            // Enum.Parse jumps to the empty catch and leaves every control at its default.
            try
            {
                bool checkingUpdate = bool.Parse(Config.GetSetting("[Personalize]", "CheckingUpdate"));
                bool showResultBox = bool.Parse(Config.GetSetting("[Personalize]", "ShowResultBox"));
                bool useName = bool.Parse(Config.GetSetting("[Personalize]", "UseName"));
                EnumSettingColorfulFontsUse colorfulFontsUse =
                    (EnumSettingColorfulFontsUse)
                    Enum.Parse(typeof(EnumSettingColorfulFontsUse),
                        Config.GetSetting("[Personalize]", "ColorfulFontsUse"));
                string playerName = Config.GetSetting("[Personalize]", "Account");

                Update.IsChecked = checkingUpdate;
                ShowResultbox.IsChecked = showResultBox;
                UseName.IsChecked = useName;

                // Picks the entry whose EnumValue matches the stored option; if none matches,
                // index 0 stays selected.
                for (int i = 0; i < ColorFix.Items.Count; i++)
                {
                    if ((EnumSettingColorfulFontsUse)(ColorFix.Items[i] as ObjList).EnumValue == colorfulFontsUse)
                    {
                        ColorFix.SelectedIndex = i;
                    }
                }

                PlayerName.Text = playerName;
            }
            catch (Exception)
            {

            }
        }

        private void MetroWindow_Closed(object sender, EventArgs e)
        {
            bool checkingUpdate = (bool)Update.IsChecked;
            bool showResultBox = (bool)ShowResultbox.IsChecked;
            bool useName = (bool)UseName.IsChecked;
            EnumSettingColorfulFontsUse colorful =
                (EnumSettingColorfulFontsUse)(ColorFix.SelectedItem as ObjList).EnumValue;
            string playerName = PlayerName.Text;

            // Runs on every close, so leaving the window always saves the current control values.
            Config.SetSetting(new Dictionary<string, string>()
            {
                { "CheckingUpdate", checkingUpdate.ToString() },
                { "ShowResultBox", showResultBox.ToString() },
                { "UseName", useName.ToString() },
                { "ColorfulFontsUse", colorful.ToString() },
                { "Account", playerName }
            });
        }
    }
}
