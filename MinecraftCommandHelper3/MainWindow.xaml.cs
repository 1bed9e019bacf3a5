/*
 * Hosts the main menu and runs start-up. On load it initializes the configuration, checks the
 * account file through Update, loads Crypto and resolves Config.AccountName, then checks for
 * updates and writes the version and status into the title bar. A newer release opens About with
 * the update details, and the title then gets a donor or standard suffix. Every child window opens
 * the same way: this window becomes its Owner and is hidden, the child is shown modally, and this
 * window reappears once the child closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Reflection;
using MinecraftCommandHelper3.Util;
using MinecraftCommandHelper3Core;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using MinecraftCommandHelper3.Base;
using MinecraftCommandHelper3.Command;

namespace MinecraftCommandHelper3
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : MetroWindow
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Must run first because every Config.GetSetting call below reads the loaded
            // configuration.
            Config.InitConfig();

            string titleBackup = TitleBox.Text;
            // Temporary status text while the account-file check is awaited; the saved title is
            // put back once that check finishes, whatever its result.
            TitleBox.Text = "                        正在检查更新…";

            //API存储文件
            if (!await Update.CheckAccountFile())
            {
                // A false result means the settings file was replaced. The app shuts down only if
                // the dialog returns Affirmative; otherwise loading carries on.
                if (await DialogManager.ShowMessageAsync(this, "", "已更新设置文件，请重启后继续使用。",
                        MessageDialogStyle.Affirmative,
                        new MetroDialogSettings()
                        {
                            AffirmativeButtonText = "重启",
                            AnimateShow = true
                        }) == MessageDialogResult.Affirmative)
                {
                    Application.Current.Shutdown();
                }
            }
            //API检查通过
            TitleBox.Text = titleBackup;
            // Init has to come before Check, since Check decrypts the account list that Init
            // loads; the result is either the stored Account setting or the fallback name.
            Crypto.Init();

            Config.AccountName = Crypto.Check(Config.GetSetting("[Personalize]", "Account"));

            //版本更新
            string nowVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Null means there is no status to show. Otherwise entry 0 is a status code, entry 1 a
            // version and entry 2 the update description; the last two are handed on to About.
            string[] updateInfo = await Update.CheckForUpdateAsync(nowVersion);

            if (updateInfo == null)
            {
                TitleBox.Text += nowVersion.Substring(1, nowVersion.Length - 1);
            }
            else
            {
                string updateText;
                bool isNew = false;

                // Codes are "-1" error, "1" newer release (the only case that opens About), "2"
                // preview build and "3" ignored version; any other code is shown as no update.
                switch (updateInfo[0])
                {
                    case "-1":
                        updateText = "更新检查错误";
                        break;
                    case "1":
                        updateText = "更新：v" + updateInfo[1];
                        isNew = true;
                        break;
                    case "2":
                        updateText = "预览版本";
                        break;
                    case "3":
                        updateText = "忽略：v" + updateInfo[1];
                        break;
                    default:
                        updateText = "无更新";
                        break;
                }

                TitleBox.Text += nowVersion.Substring(1, nowVersion.Length - 1) + " - " + updateText;

                if (isNew)
                {
                    // UpdateInfoSet is called before ShowDialog because ShowDialog blocks until
                    // the About window closes, after which this window is shown again.
                    Window aboutWindows = new About() { Owner = this };

                    Hide();

                    (aboutWindows as About).UpdateInfoSet(new string[]
                    {
                        nowVersion,
                        updateInfo[1],
                        updateInfo[2]
                    });

                    aboutWindows.ShowDialog();

                    Show();
                }
            }

            // Crypto.Check returns the fallback name whenever the account is not in the decrypted
            // list or decryption fails, so any other value counts as a donor account.
            if (Config.AccountName != "PelreNix")
            {
                TitleBox.Text += " (捐助版本)";
            }
            else
            {
                await DialogManager.ShowMessageAsync(this, "", "此软件目前处于未捐助状态\r\n" +
                                                               "若您已确认捐助成功，请打开关于窗口进行账号信息的更新。\r\n\r\n" + 
                                                               "捐赠仅影响部分额外功能的使用\r\n" +
                                                               "详情请查看Discord频道内 #寻求帮助频道 的置顶消息。",
                    MessageDialogStyle.Affirmative, new MetroDialogSettings()
                    {
                        AffirmativeButtonText = "确认",
                        NegativeButtonText = "取消",
                        AnimateShow = true
                    });
                TitleBox.Text += " (标准版本)";
            }
        }

        /// <summary>
        /// Setting writes its values when it closes, so they are already saved by the time Show
        /// runs again.
        /// </summary>
        private void SetBtn_Click(object sender, RoutedEventArgs e)
        {
            Window settingWindow = new Setting() { Owner = this };

            Hide();
            settingWindow.ShowDialog();
            Show();
        }
        private void AboutBtn_Click(object sender, RoutedEventArgs e)
        {
            Window aboutWindow = new About() { Owner = this };

            Hide();
            aboutWindow.ShowDialog();
            Show();
        }

        /// <summary>
        /// Each menu item's Tag string picks the window to open. A Tag matching no case opens
        /// nothing, and a null clicked item returns before the menu content is replaced.
        /// </summary>
        private void HmbMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            //打开对应的命令窗口
            HamburgerMenuIconItem hamberger = (HamburgerMenuIconItem)e.ClickedItem;
            if (hamberger == null)
            {
                return;
            }

            switch (hamberger.Tag as string)
            {
                case "Give":
                    Window giveWindow = new Item() { Owner = this };
                    Hide();

                    giveWindow.ShowDialog();

                    Show();
                    break;
                case "Summon":
                    Window summonWindow = new Summon() { Owner = this };
                    Hide();

                    summonWindow.ShowDialog();

                    Show();
                    break;
                case "Effect":
                    Window effectWindow = new Effect() { Owner = this };
                    Hide();

                    effectWindow.ShowDialog();

                    Show();
                    break;
                case "Particle":
                    Window particlesWindow = new Particle() { Owner = this };
                    Hide();

                    particlesWindow.ShowDialog();

                    Show();
                    break;
                case "Title":
                    Window titleWindow = new Title() { Owner = this };
                    Hide();

                    titleWindow.ShowDialog();

                    Show();
                    break;
                case "Advancement":
                    Window advancementWindow = new Advancement() { Owner = this };
                    Hide();

                    advancementWindow.ShowDialog();

                    Show();
                    break;
                case "Recipe":
                    Window recipeWindow = new RecipeJson() { Owner = this };
                    Hide();

                    recipeWindow.ShowDialog();

                    Show();
                    break;
                case "Loottable":
                    Window lootTableWindow = new LootTable() { Owner = this };
                    Hide();

                    lootTableWindow.ShowDialog();

                    Show();
                    break;
            }

            //防止变形
            HmbMenu.Content = e.ClickedItem;
        }

        private void MetroWindow_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {

            }
        }
    }
}
