/*
 * Shows the about and update window. Link clicks open web pages in the default browser. MainWindow
 * passes update details in through UpdateInfoSet before showing the window, and the skip button
 * stores that newest version in the settings. The account button downloads the donor account file
 * through Update, then reloads it with Crypto.Init and checks the stored account name again, so
 * Config.AccountName ends up as either that name or Crypto.Check's fallback name.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;
using System.Windows.Controls.Primitives;
using MinecraftCommandHelper3.Util;
using MinecraftCommandHelper3Core;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;

namespace MinecraftCommandHelper3
{
    /// <summary>
    /// About.xaml 的交互逻辑
    /// </summary>
    public partial class About : MetroWindow
    {
        /// <summary>
        /// Stays empty until UpdateInfoSet runs, so the skip button does nothing when the window is
        /// opened without update details.
        /// </summary>
        private string _newestVersion = string.Empty;

        public About()
        {
            InitializeComponent();
        }

        private void TbMcbbs_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // UseShellExecute must be true to hand a URL to the default browser; without it
            // Process.Start treats the string as a file to run.
            Process.Start(new ProcessStartInfo("http://www.mcbbs.net/thread-381131-1-1.html") { UseShellExecute = true });
        }

        private void TbNetease_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Process.Start(new ProcessStartInfo("http://mc.netease.com/thread-9459-1-1.html") { UseShellExecute = true });
        }

        private void TbGithub_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Process.Start(new ProcessStartInfo("https://github.com/TeldeTor/TeldeTor") { UseShellExecute = true });
        }

        private void TbDiscord_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Process.Start(new ProcessStartInfo("https://discord.gg/sTvp4kR") { UseShellExecute = true });
        }

        /// <summary>
        /// 获取更新信息
        /// </summary>
        /// <param name="updateInfo">更新信息(旧版本，新版本，更新说明)</param>
        public void UpdateInfoSet(string[] updateInfo)
        {
            // Expects at least three entries. The first character of updateInfo[0] is dropped, and
            // the result is appended to the label's existing text, so the XAML text acts as a
            // prefix.
            UpdateVerText.Text += updateInfo[0].Substring(1, updateInfo[0].Length - 1) + " => v" + updateInfo[1];
            UpdateDescTxb.Text = updateInfo[2];
            UpdateJumpVerBtn.IsEnabled = true;

            _newestVersion = updateInfo[1];
        }
        private void UpdateJumpVerBtn_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(_newestVersion))
            {
                return;
            }

            Config.SetSetting(new Dictionary<string, string>()
            {
                {"PassVersion", _newestVersion}
            });
            UpdateJumpVerBtn.Content = "跳过当前版本 - 完成";
        }

        private void UpdateDndGithubBtn_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo("https://github.com/TeldeTor/TeldeTor") { UseShellExecute = true });
        }

        private async void UpdateAccountBtn_Click(object sender, RoutedEventArgs e)
        {
            // Disabled while the download and dialog are awaited so a second click cannot start
            // another update; it is enabled again at the end, whichever dialog was shown.
            UpdateAccountBtn.IsEnabled = false;
            if (await Update.UpdateAccountFile())
            {
                await DialogManager.ShowMessageAsync(this, "", "更新成功", MessageDialogStyle.Affirmative,
                    new MetroDialogSettings()
                    {
                        AffirmativeButtonText = "确认",
                        NegativeButtonText = "取消",
                        AnimateShow = true
                    });
            }
            else
            {
                await DialogManager.ShowMessageAsync(this, "", "更新失败", MessageDialogStyle.Affirmative,
                    new MetroDialogSettings()
                    {
                        AffirmativeButtonText = "确认",
                        NegativeButtonText = "取消",
                        AnimateShow = true
                    });
            }

            // Runs after either result, so the account list is read from disk again and the stored
            // Account setting is checked against it once more.
            Crypto.Init();
            Config.AccountName = Crypto.Check(Config.GetSetting("[Personalize]", "Account"));
            UpdateAccountBtn.IsEnabled = true;
        }
    }
}
