/*
 * Lets the user edit one mob's NBT through per-mob tabs. When the window loads, it takes SNBT text
 * from the main window, and Analyze parses it into ItemsDict, a flat map from top-level tag name
 * to tag. RefreshListboxMobs then sets the controls that do not depend on a tab and shows the tab
 * whose header matches the entity id's data file. MobsPanel_SelectionChanged copies values into
 * the tab just opened. Each control handler writes its value back into ItemsDict, editing an
 * existing entry or adding a new one, and then usually calls RefreshResult. ComboBoxes write only
 * while their list is open, or when the right mouse button is released, so selections set from
 * code are not written back.
 */
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using MinecraftCommandHelper3.Base.Items;
using Newtonsoft.Json;
using Org.BouncyCastle.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Media;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using static MinecraftCommandHelper3.Base.NbtPathUtils;

namespace MinecraftCommandHelper3.Base
{
    /// <summary>
    /// Mobs.xaml 的交互逻辑
    /// </summary>
    public partial class Mobs : MetroWindow
    {
        #region 构造函数、初始化
        /// <summary>
        /// Only builds the XAML tree. The SNBT is not read until the window's Loaded event, so
        /// ItemsDict stays empty until then and handlers that index it directly would throw before
        /// that point.
        /// </summary>
        public Mobs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the SNBT text from the main window's effectNbt and parses it at once.
        /// Application.Current.MainWindow must be a MainWindow; the as-cast yields null otherwise,
        /// and reading effectNbt throws before Analyze's try block is reached.
        /// </summary>
        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MainWindow Main = Application.Current.MainWindow as MainWindow;
            mobsSnbt = Main.effectNbt;
            Analyze();
        }
        #endregion
        #region 通用
        /// <summary>
        /// Raw SNBT text as received from the main window. Analyze reads it once per load; later
        /// edits go into ItemsDict, not back into this string.
        /// </summary>
        string mobsSnbt;
        /// <summary>
        /// Flat map from top-level tag name to its tag, filled by CompoundTag.GetNBTDict. All tabs
        /// read and write this one map. Keys such as Variant, Color, Size, Type, Sitting,
        /// CollarColor and DespawnDelay are used by more than one tab, so an edit on one tab is
        /// seen by every other tab that reads the same key.
        /// </summary>
        Dictionary<string, CompoundTag> ItemsDict = new Dictionary<string, CompoundTag>();
        string resultStr;

        /// <summary>
        /// Parses mobsSnbt into ItemsDict, then fills the shared controls and runs RefreshResult. A
        /// null or empty string stops early with an auto-closing dialog and leaves ItemsDict as it
        /// was. Any exception raised by parsing or by either refresh, including file errors from
        /// RefreshListboxMobs, is caught and shown in a MessageBox rather than propagating.
        /// </summary>
        private void Analyze() //解析
        {
            try
            {
                // Both null and "" stop here. Text made only of spaces passes this check and goes
                // on to the parser.
                if (mobsSnbt == null || mobsSnbt == "")
                {
                    // Shared settings for the error dialog. AnimateHide false makes the dialog
                    // vanish at once when hidden, and with the Affirmative style only the OK
                    // button is shown.
                    MetroDialogSettings metroDialog = new MetroDialogSettings
                    {
                        AffirmativeButtonText = "OK",
                        NegativeButtonText = "Close",
                        AnimateHide = false,
                        DefaultButtonFocus = MessageDialogResult.Affirmative
                    };
                    // The timer hides the message after 4000 ms, that is 4 seconds. It stops
                    // itself in its own Tick handler, so it fires exactly once per dialog.
                    System.Windows.Threading.DispatcherTimer autoCloseTimer = new System.Windows.Threading.DispatcherTimer();
                    autoCloseTimer.Interval = System.TimeSpan.FromMilliseconds(4000);
                    autoCloseTimer.Tick += (s, ev) =>
                    {
                        _ = this.HideMetroDialogAsync(dialog, metroDialog);
                        autoCloseTimer.Stop();
                    };
                    // The task is discarded, not awaited, so Analyze returns immediately while the
                    // dialog stays up until the user or the timer dismisses it.
                    _ = this.ShowMessageAsync("错误：", "空白SNBT字符串", MessageDialogStyle.Affirmative, metroDialog);
                    autoCloseTimer.Start();
                    return;
                }

                // Replaces the whole dictionary, so edits made to an earlier ItemsDict are
                // dropped. If a later step throws, the catch below runs with this new dictionary
                // already in place.
                ItemsDict = CompoundTag.GetNBTDict(mobsSnbt);
                // The controls and tab visibility are set from the new dictionary first, and then
                // RefreshResult runs over the same data.
                RefreshListboxMobs();
                RefreshResult();
            }
            catch (Exception ex)
            {
                // Shows the message and the stack trace, then returns. No state is rolled back, so
                // the window keeps whatever the failed step had already changed.
                MessageBox.Show("解析异常: " + ex.Message + "\nStackTrace:\n" + ex.StackTrace, "Error");
            }
        }
        /// <summary>
        /// Copies values from ItemsDict into the controls of the tab just selected, choosing the
        /// case by the tab's Header text. Headers in the XAML must therefore match these case
        /// labels exactly. Only keys found in ItemsDict are applied; a missing key leaves its
        /// control unchanged, except where a branch sets an explicit default. A header that matches
        /// no case does nothing.
        /// </summary>
        private void MobsPanel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selector.SelectionChanged is a bubbling routed event. Selection changes in
            // ComboBoxes inside a tab therefore also reach this handler, with sender still the
            // TabControl, and the current tab is simply loaded again.
            MetroTabItem selectedTab = ((TabControl)sender).SelectedItem as MetroTabItem;
            string header = selectedTab.Header.ToString();

            switch (header)
            {
                // Raid is a compound whose children are read by name. RefreshListboxMobs loads the
                // same values once at parse time; this branch repeats the load each time the tab
                // is opened.
                case "Raid": //袭击队伍
                    if (ItemsDict.TryGetValue("Raid", out CompoundTag raidCompound))
                    {
                        RaidGoal.IsChecked = raidCompound.GetBoolean("Goal");
                        RaidPatrolling.IsChecked = raidCompound.GetBoolean("Patrolling");
                        RaidCanJoin.IsChecked = raidCompound.GetBoolean("CanJoin");
                        RaidPatrolLeader.IsChecked = raidCompound.GetBoolean("PatrolLeader");
                        RaidPatrolTargetX.Value = raidCompound.GetInt("PatrolTargetX");
                        RaidPatrolTargetY.Value = raidCompound.GetInt("PatrolTargetY");
                        RaidPatrolTargetZ.Value = raidCompound.GetInt("PatrolTargetZ");
                        RaidId.Value = raidCompound.GetInt("Id");
                        RaidWave.Value = raidCompound.GetInt("Wave");
                    }

                    break;
                case "Bat":  //蝙蝠
                    // Most single-value keys keep their value in a child named after its tag type,
                    // such as TAG_Byte, TAG_Int, TAG_Short or TAG_String. GetBoolean turns that
                    // child into the toggle's checked state.
                    if (ItemsDict.TryGetValue("BatFlags", out CompoundTag batFlagsCompound))
                    {
                        BatFlags.IsChecked = batFlagsCompound.GetBoolean("TAG_Byte");
                    }

                    break;
                case "Cat": //猫
                    // The cat type is read with GetByte from the TAG_Int child and applied only
                    // when it is below CatType.Items.Count. A value past the last row leaves the
                    // selection unchanged. With no CatType key, the first row is selected.
                    if (ItemsDict.TryGetValue("CatType", out CompoundTag catTypeCompound))
                    {
                        if ((int)catTypeCompound.GetByte("TAG_Int") < CatType.Items.Count)
                        {
                            CatType.SelectedIndex = (int)catTypeCompound.GetByte("TAG_Int");
                        }
                    }
                    else
                    {
                        CatType.SelectedIndex = 0;
                    }
                    // Collar colour uses the same bound check. When the key is absent, index 14 is
                    // selected as the default row, the same default the Wolf tab uses.
                    if (ItemsDict.TryGetValue("CollarColor", out CompoundTag catCollarColor))
                    {
                        if (catCollarColor.GetInt("TAG_Byte") < CatCollarColor.Items.Count)
                        {
                            CatCollarColor.SelectedIndex = catCollarColor.GetInt("TAG_Byte");
                        }
                    }
                    else
                    {
                        CatCollarColor.SelectedIndex = 14;
                    }

                    break;
                case "Chicken": //鸡
                    if (ItemsDict.TryGetValue("IsChickenJockey", out CompoundTag isChickenJockey))
                    {
                        ChickenIsJockey.IsChecked = isChickenJockey.GetBoolean("TAG_Byte");
                    }
                    if (ItemsDict.TryGetValue("EggLayTime", out CompoundTag eggLayTime))
                    {
                        ChickenEggLayTime.Value = eggLayTime.GetInt("TAG_Int");
                    }

                    break;
                case "Creeper": //苦力怕
                    // Keys keep the game's casing: powered and ignited are lower-case,
                    // ExplosionRadius and Fuse are capitalised. Dictionary lookups here are
                    // case-sensitive, so the spelling must match the parsed SNBT exactly.
                    if (ItemsDict.TryGetValue("powered", out CompoundTag poweredCreeper))
                    {
                        CreeperPowered.IsChecked = poweredCreeper.GetBoolean("TAG_Byte");
                    }
                    if (ItemsDict.TryGetValue("ExplosionRadius", out CompoundTag explosionRadius))
                    {
                        // ExplosionRadius is stored as a byte and Fuse as a short. Both are
                        // widened to int before being assigned to the NumericUpDown, which holds a
                        // double.
                        CreeperExplosionRadius.Value = (int)explosionRadius.GetByte("TAG_Byte");
                    }
                    if (ItemsDict.TryGetValue("Fuse", out CompoundTag fuse))
                    {
                        CreeperFuse.Value = (int)fuse.GetShort("TAG_Short");
                    }
                    if (ItemsDict.TryGetValue("ignited", out CompoundTag ignited))
                    {
                        CreeperIgnited.IsChecked = ignited.GetBoolean("TAG_Byte");
                    }

                    break;
                case "EnderDragon":  //末影龙
                    if (ItemsDict.TryGetValue("DragonPhase", out CompoundTag dragonPhase))
                    {
                        DragonPhase.Value = dragonPhase.GetInt("TAG_Int");
                    }

                    break;
                case "Enderman":  //末影人
                    // Only the presence of carriedBlockState is tested; its contents are never
                    // shown. The toggle is cleared when the key is missing, matching
                    // EndermanBlockName_Click, which treats presence as the flag.
                    if (ItemsDict.TryGetValue("carriedBlockState", out _))
                    {
                        EndermanBlockName.IsChecked = true;
                    }
                    else
                    {
                        EndermanBlockName.IsChecked = false;
                    }

                    break;
                case "Endermite": //末影螨
                    if (ItemsDict.TryGetValue("PlayerSpawned", out CompoundTag playerSpawned))
                    {
                        EndermitePlayerSpawned.IsChecked = playerSpawned.GetBoolean("TAG_Byte");
                    }
                    if (ItemsDict.TryGetValue("Lifetime", out CompoundTag lifetime))
                    {
                        EndermiteLifetime.Value = lifetime.GetInt("TAG_Int");
                    }

                    break;
                case "Fox": //狐狸
                    // Fox type is stored as a short, and its value is used directly as the FoxType
                    // row index.
                    if (ItemsDict.TryGetValue("Type", out CompoundTag foxType))
                    {
                        FoxType.SelectedIndex = (int)foxType.GetShort("TAG_Short");
                    }
                    if (ItemsDict.TryGetValue("Sitting", out CompoundTag sittingFox))
                    {
                        FoxSitting.IsChecked = sittingFox.GetBoolean("TAG_Byte");
                    }
                    if (ItemsDict.TryGetValue("Sleeping", out CompoundTag sleepingFox))
                    {
                        FoxSleeping.IsChecked = sleepingFox.GetBoolean("TAG_Byte");
                    }
                    if (ItemsDict.TryGetValue("Crouching", out CompoundTag crouchingFox))
                    {
                        FoxCrouching.IsChecked = crouchingFox.GetBoolean("TAG_Byte");
                    }

                    break;
                case "Ghast":  //恶魂
                    if (ItemsDict.TryGetValue("ExplosionPower", out CompoundTag explosionPower))
                    {
                        GhastExplosionPower.Value = (int)explosionPower.GetByte("TAG_Byte");
                    }

                    break;
                case "Horse": //原版马
                    if (ItemsDict.TryGetValue("Temper", out CompoundTag temper))
                    {
                        HorseTemper.Value = temper.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("Variant", out CompoundTag variant))
                    {
                        // Variant packs two indexes: the low byte is the coat colour and the next
                        // byte the markings. For 0x0203 (515), the colour index is 3 and the
                        // markings index is 2. Bits above 15 are ignored here.
                        int iniHorseVariant = variant.GetInt("TAG_Int");
                        int colorIndex = iniHorseVariant & 0xFF; // 低8位
                        int markingsIndex = (iniHorseVariant >> 8) & 0xFF; // 高8位

                        // 防止索引越界
                        HorseColor.ItemsSource = ColorValueList;
                        // The colour is applied only when it falls inside ColorValueList.
                        // Otherwise the ComboBox keeps no selection after its ItemsSource was just
                        // reset.
                        if (colorIndex >= 0 && colorIndex < ColorValueList.Count)
                        {
                            HorseColor.SelectedIndex = colorIndex;
                        }
                        // Narrows the markings shown to entries whose position in the
                        // MarkingValues data is 0 to 4, plus the one the horse already has, so a
                        // stored marking outside that range still appears. GetItemIndex returns 0
                        // for an entry it cannot find, so such entries also pass the filter.
                        var filteredMarkingsList = MarkingsValueList
                            .Where(marking =>
                            {
                                // GetItemIndex runs once per marking, and each call fetches the
                                // MarkingValues list data again.
                                int index = GetItemIndex("MarkingValues", "ValueList", marking);
                                return index >= 0 && index <= 4 || index == markingsIndex;
                            })
                            .ToList();

                        HorseMark.ItemsSource = filteredMarkingsList;
                        if (markingsIndex >= 0 && markingsIndex < MarkingsValueList.Count)
                        {
                            HorseMark.SelectedIndex = markingsIndex;
                        }
                    }
                    if (ItemsDict.TryGetValue("Tame", out CompoundTag tame))
                    {
                        HorseTame.IsChecked = tame.GetBoolean("TAG_Byte");
                    }
                    if (ItemsDict.TryGetValue("EatingHaystack", out CompoundTag eating))
                    {
                        HorseEat.IsChecked = eating.GetBoolean("TAG_Byte");
                    }
                    if (ItemsDict.TryGetValue("Bred", out CompoundTag bred))
                    {
                        HorseBred.IsChecked = bred.GetBoolean("TAG_Byte");
                    }
                    // Owner is read as a plain string, the same form HorseUuid_TextChanged writes
                    // back after trimming.
                    if (ItemsDict.TryGetValue("Owner", out CompoundTag owner))
                    {
                        HorseUuid.Text = owner.GetString("TAG_String");
                    }

                    break;
                case "Mule": //骡子
                    // ChestedHorse both sets the toggle and shows or hides the mule's item grid.
                    // When the key is missing, the grid keeps its current visibility.
                    if (ItemsDict.TryGetValue("ChestedHorse", out CompoundTag chestedHorse))
                    {
                        MuleChestedHorse.IsChecked = chestedHorse.GetBoolean("TAG_Byte");
                        if (chestedHorse.GetBoolean("TAG_Byte"))
                        {
                            MuleItemsGrid.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            MuleItemsGrid.Visibility = Visibility.Hidden;
                        }
                    }

                    // MuleRefreshBtn runs even without ChestedHorse, so the Add and Remove buttons
                    // are reset from the list's rows every time this tab opens.
                    MuleRefreshBtn();

                    break;
                case "SkeletonHorse": //骷髅马
                    // Trap is read as a byte flag. SkeletonHorseTrap_Click writes it only as 1 and
                    // deletes the key when the toggle is cleared.
                    if (ItemsDict.TryGetValue("Trap", out CompoundTag trap))
                    {
                        SkeletonHorseTrap.IsChecked = trap.GetBoolean("TAG_Byte");
                    }
                    if (ItemsDict.TryGetValue("SkeletonTrapTime", out CompoundTag trapTime))
                    {
                        SkeletonHorseTime.Value = trapTime.GetInt("TAG_Int");
                    }

                    break;
                case "Evocation": //唤魔者
                    if (ItemsDict.TryGetValue("SpellTicks", out CompoundTag spellTicks))
                    {
                        IllEvocationSpellTicks.Value = spellTicks.GetInt("TAG_Int");
                    }

                    break;
                case "Vindication": //卫道士
                    if (ItemsDict.TryGetValue("Johnny", out CompoundTag johnny))
                    {
                        IllVindicationJohnny.IsChecked = johnny.GetBoolean("TAG_Byte");
                    }

                    break;
                case "Llama": //羊驼
                    // The stored number picks a row of LlamaVariant, and that row's text picks the
                    // index: 白色, 米色 and 橙色 give 0, 1 and 2, and any other text gives 3. GetItemAt
                    // throws ArgumentOutOfRangeException when the number is outside the list.
                    if (ItemsDict.TryGetValue("Variant", out CompoundTag llamaVariant))
                    {
                        string llamaV = LlamaVariant.Items.GetItemAt((int)llamaVariant.GetInt("TAG_Int")) as string;
                        if (llamaV == "白色")
                        {
                            LlamaVariant.SelectedIndex = 0;
                        }
                        else if (llamaV == "米色")
                        {
                            LlamaVariant.SelectedIndex = 1;
                        }
                        else if (llamaV == "橙色")
                        {
                            LlamaVariant.SelectedIndex = 2;
                        }
                        else
                        {
                            LlamaVariant.SelectedIndex = 3;
                        }
                    }
                    if (ItemsDict.TryGetValue("Strength", out CompoundTag llamaStrength))
                    {
                        LlamaStrength.Value = (int)llamaStrength.GetInt("TAG_Int");
                    }
                    // DecorItem is read as a byte flag. LlamaDecorItem_Click stores it only as 1
                    // and removes the key when the toggle is cleared.
                    if (ItemsDict.TryGetValue("DecorItem", out CompoundTag decorItem))
                    {
                        LlamaDecorItem.IsChecked = decorItem.GetBoolean("TAG_Byte");
                    }
                    if (ItemsDict.TryGetValue("DespawnDelay", out CompoundTag despawnDelay))
                    {
                        LlamaDespawnDelay.Value = despawnDelay.GetInt("TAG_Int");
                    }

                    break;
                case "Mooshroom": //哞菇
                    // Type is a string: red selects row 0 and brown row 1. Any other text leaves
                    // the current selection as it was.
                    if (ItemsDict.TryGetValue("Type", out CompoundTag MooshroomTypeCompound))
                    {
                        string mooshroomType = MooshroomTypeCompound.GetString("TAG_String");
                        if (mooshroomType == "red")
                        {
                            MooshroomType.SelectedIndex = 0;
                        }
                        else if (mooshroomType == "brown")
                        {
                            MooshroomType.SelectedIndex = 1;
                        }
                    }
                    if (ItemsDict.TryGetValue("EffectId", out CompoundTag MooshroomEffectIdCompound))
                    {
                        // EffectId is stored one above the row index, so a stored 1 selects row 0
                        // and a stored 5 selects row 4. A stored 0 gives -1, which clears the
                        // selection.
                        int effectId = MooshroomEffectIdCompound.GetInt("TAG_Int") - 1;
                        MooshroomEffectId.SelectedIndex = effectId;
                    }
                    if (ItemsDict.TryGetValue("EffectDuration", out CompoundTag MooshroomDurationCompound))
                    {
                        MooshroomEffectDuration.Value = MooshroomDurationCompound.GetInt("TAG_Int");
                    }

                    break;
                case "Ocelot": //豹猫
                    if (ItemsDict.TryGetValue("Trusting", out CompoundTag play))
                    {
                        OcelotTrusting.IsChecked = play.GetBoolean("TAG_Byte");
                    }

                    break;
                case "Panda": //熊猫
                    // Both genes are stored as bytes and used directly as row indexes into their
                    // gene lists, without a bound check.
                    if (ItemsDict.TryGetValue("MainGene", out CompoundTag pandaMainGene))
                    {
                        PandaMainGene.SelectedIndex = pandaMainGene.GetByte("TAG_Byte");
                    }
                    if (ItemsDict.TryGetValue("HiddenGene", out CompoundTag pandaHiddenGene))
                    {
                        PandaHiddenGene.SelectedIndex = pandaHiddenGene.GetByte("TAG_Byte");
                    }

                    break;
                case "Parrot": //鹦鹉
                    if (ItemsDict.TryGetValue("Variant", out CompoundTag parrotVariant))
                    {
                        // Stored variants 0 to 3 map to the same row. Any other value, negative or
                        // above 3, selects row 4.
                        int variant = parrotVariant.GetInt("TAG_Int");
                        if (variant == 0)
                        {
                            ParrotVariant.SelectedIndex = 0; //红色
                        }
                        else if (variant == 1)
                        {
                            ParrotVariant.SelectedIndex = 1; //蓝色
                        }
                        else if (variant == 2)
                        {
                            ParrotVariant.SelectedIndex = 2; //绿色
                        }
                        else if (variant == 3)
                        {
                            ParrotVariant.SelectedIndex = 3; //青色
                        }
                        else
                        {
                            ParrotVariant.SelectedIndex = 4; //紫色
                        }
                    }

                    break;
                case "Pig": //猪
                    if (ItemsDict.TryGetValue("Saddle", out CompoundTag saddle))
                    {
                        PigSaddle.IsChecked = saddle.GetBoolean("TAG_Byte");
                    }

                    break;
                case "Rabbit": //兔子
                    if (ItemsDict.TryGetValue("RabbitType", out CompoundTag rabbitType))
                    {
                        RabbitType.SelectedIndex = rabbitType.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("MoreCarrotTicks", out CompoundTag moreCarrotTicks))
                    {
                        RabbitCarrotTicks.Value = moreCarrotTicks.GetInt("TAG_Int");
                    }

                    break;
                case "Ravager": //劫掠兽
                    // AttackTick, RoarTick and StunTick each fill their own cooldown box. A
                    // missing key leaves its box at whatever it held before.
                    if (ItemsDict.TryGetValue("AttackTick", out CompoundTag attackTick))
                    {
                        RavagerAtkCooldown.Value = attackTick.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("RoarTick", out CompoundTag roarTick))
                    {
                        RavagerRoarAtkCooldown.Value = roarTick.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("StunTick", out CompoundTag stunTick))
                    {
                        RavagerStunAtkCooldown.Value = stunTick.GetInt("TAG_Int");
                    }

                    break;
                case "Sheep": //羊
                    if (ItemsDict.TryGetValue("Sheared", out CompoundTag sheared))
                    {
                        SheepSheared.IsChecked = sheared.GetBoolean("TAG_Byte");
                    }
                    // Color is read with GetInt from the TAG_Byte child. With no Color key, the
                    // first colour row is selected. The Shulker tab reads and writes this same
                    // key.
                    if (ItemsDict.TryGetValue("Color", out CompoundTag color))
                    {
                        SheepColor.SelectedIndex = color.GetInt("TAG_Byte");
                    }
                    else
                    {
                        SheepColor.SelectedIndex = 0;
                    }

                    break;
                case "Shulker": //潜影贝
                    if (ItemsDict.TryGetValue("Peek", out CompoundTag peek))
                    {
                        // Peek and AttachFace are bytes widened to int for the boxes. The Shulker
                        // colour below shares the Color key with the Sheep tab.
                        ShulkerPeek.Value = (int)peek.GetByte("TAG_Byte");
                    }
                    if (ItemsDict.TryGetValue("AttachFace", out CompoundTag attachFace))
                    {
                        ShulkerAttachFace.Value = (int)attachFace.GetByte("TAG_Byte");
                    }
                    if (ItemsDict.TryGetValue("Color", out CompoundTag shulkerColor))
                    {
                        ShulkerColor.SelectedIndex = (int)shulkerColor.GetByte("TAG_Byte");
                    }
                    else
                    {
                        ShulkerColor.SelectedIndex = 0;
                    }

                    break;
                case "Slime": //史莱姆
                    if (ItemsDict.TryGetValue("Size", out CompoundTag size))
                    {
                        // Size is shared with the Phantom tab, which reads and writes the same key
                        // with the same IntTag layout.
                        SlimeSize.Value = size.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("wasOnGround", out CompoundTag onGround))
                    {
                        SlimeOnGround.IsChecked = onGround.GetBoolean("TAG_Byte");
                    }

                    break;
                case "Snowman": //雪怪
                    if (ItemsDict.TryGetValue("Pumpkin", out CompoundTag pumpkinSnowman))
                    {
                        SnowmanPumpkin.IsChecked = pumpkinSnowman.GetBoolean("TAG_Byte");
                    }

                    break;
                case "Vex": //恼鬼
                    // BoundX, BoundY and BoundZ are looked up independently, so a partial set
                    // loads only the axes that are present.
                    if (ItemsDict.TryGetValue("BoundX", out CompoundTag boundX))
                    {
                        VexX.Value = (int)boundX.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("BoundY", out CompoundTag boundY))
                    {
                        VexY.Value = (int)boundY.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("BoundZ", out CompoundTag boundZ))
                    {
                        VexZ.Value = (int)boundZ.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("LifeTicks", out CompoundTag lifeTicks))
                    {
                        VexLifeTicks.Value = (int)lifeTicks.GetInt("TAG_Int");
                    }

                    break;
                case "Villager": //村民
                    // VillagerData holds profession, type and level. The profession's position in
                    // ProfessionList picks the row, or -1 (no selection) if the name is not
                    // listed. Type is reset to the first row. Level is stored counting from 1
                    // while the ComboBox counts from 0, so level 3 selects row 2.
                    if (ItemsDict.TryGetValue("VillagerData", out CompoundTag villagerData))
                    {
                        VillagerProfessions.SelectedIndex = ProfessionList.IndexOf(villagerData.GetString("profession"));
                        VillagerType.SelectedIndex = 0;
                        VillagerLevel.SelectedIndex = (int)villagerData.GetInt("level") - 1;
                    }
                    if (ItemsDict.TryGetValue("LastRestock", out CompoundTag lastRestock))
                    {
                        VillagerLastRestock.Value = lastRestock.GetInt("TAG_Int");
                    }

                    if (ItemsDict.TryGetValue("LastGossipDecay", out CompoundTag lastGossipDecay))
                    {
                        VillagerLastGossipDecay.Value = lastGossipDecay.GetInt("TAG_Int");
                    }
                    // When Gossips exists, its value goes into the second row of
                    // VillagerGossipsListbox, and only removal is enabled, matching
                    // VillagerGossipsRefreshBtn, which disables Add while any gossip entry exists.
                    if (ItemsDict.TryGetValue("Gossips", out CompoundTag gossips))
                    {
                        VillagerGossips.IsChecked = true;
                        VillagerGossipsGrid.Visibility = Visibility.Visible;

                        // Row 1 must be a ListBoxItem, since the as-cast gives null otherwise and
                        // setting Content would throw.
                        ListBoxItem villagerGossipsList = VillagerGossipsListbox.Items.GetItemAt(1) as ListBoxItem;
                        villagerGossipsList.Content = gossips.Value;

                        VillagerGossipsAddBtn.IsEnabled = false;
                        VillagerGossipsRemoveBtn.IsEnabled = true;
                    }
                    else
                    {
                        VillagerGossips.IsChecked = false;
                        VillagerGossipsGrid.Visibility = Visibility.Hidden;
                    }

                    // The four item-role toggles are cleared first. The Recipes list is then
                    // placed in the second row of VillagerOfferListbox, and only removal is
                    // enabled.
                    if (ItemsDict.TryGetValue("Offers", out CompoundTag offers))
                    {
                        VillagerOffers.IsChecked = true;
                        VillagerOfferGrid.Visibility = Visibility.Visible;

                        VillagerBuyA.IsChecked = false;
                        VillagerBuyB.IsChecked = false;
                        VillagerSell.IsChecked = false;
                        VillagerReward.IsChecked = false;

                        TagListTag Offerlist = offers.GetTagList("Recipes");
                        ListBoxItem villagerOffersList = VillagerOfferListbox.Items.GetItemAt(1) as ListBoxItem;
                        villagerOffersList.Content = Offerlist;

                        VillagerOfferAddBtn.IsEnabled = false;
                        VillagerOfferRemoveBtn.IsEnabled = true;
                    }
                    else
                    {
                        VillagerOffers.IsChecked = false;
                        VillagerOfferGrid.Visibility = Visibility.Hidden;
                    }

                    // VillagerRefreshBtn indexes ItemsDict["Inventory"] and casts it to
                    // TagListTag, so it can run only in this branch, where the key is known to
                    // exist.
                    if (ItemsDict.TryGetValue("Inventory", out CompoundTag villagerInventory))
                    {
                        VillagerInventory.IsChecked = true;
                        VillagerItemsGrid.Visibility = Visibility.Visible;
                        VillagerRefreshBtn();
                    }
                    else
                    {
                        VillagerInventory.IsChecked = false;
                        VillagerItemsGrid.Visibility = Visibility.Hidden;
                        MuleRefreshBtn();
                    }
                    if (ItemsDict.TryGetValue("Willing", out CompoundTag willing))
                    {
                        VillagerWilling.IsChecked = willing.GetBoolean("TAG_Byte");
                    }
                    // Xp, Uses, MaxUses, RewardExp, PriceMultiplier, SpecialPrice and Demand are
                    // read as top-level keys of ItemsDict, each through its TAG_Int child.
                    if (ItemsDict.TryGetValue("Xp", out CompoundTag xp))
                    {
                        VillagerXp.Value = (int)xp.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("Uses", out CompoundTag uses))
                    {
                        VillagerUses.Value = (int)uses.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("MaxUses", out CompoundTag maxUses))
                    {
                        VillagerUseMax.Value = (int)maxUses.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("RewardExp", out CompoundTag rewardExp))
                    {
                        VillagerOfferXp.Value = (int)rewardExp.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("PriceMultiplier", out CompoundTag priceMultiplier))
                    {
                        VillagerOfferPriceMulti.Value = (int)priceMultiplier.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("SpecialPrice", out CompoundTag specialPrice))
                    {
                        VillagerOfferSpecialPrice.Value = (int)specialPrice.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("Demand", out CompoundTag demand))
                    {
                        VillagerOfferDemand.Value = (int)demand.GetInt("TAG_Int");
                    }

                    break;
                case "Wandering_Trader": //旅商村民
                    // Only WanderTarget is looked up with TryGetValue. WanderTargetY and
                    // WanderTargetZ are then read with the indexer, which throws
                    // KeyNotFoundException if either is absent.
                    if (ItemsDict.TryGetValue("WanderTarget", out CompoundTag wanderTargetA))
                    {
                        TraderWanderTargetX.Value = (int)wanderTargetA.GetInt("TAG_Int");
                        TraderWanderTargetY.Value = (int)ItemsDict["WanderTargetY"].GetInt("TAG_Int");
                        TraderWanderTargetZ.Value = (int)ItemsDict["WanderTargetZ"].GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("DespawnDelay", out CompoundTag despawnDelayB))
                    {
                        TraderDespawnDelay.Value = (int)despawnDelayB.GetInt("TAG_Int");
                    }

                    break;
                case "Golem":  //铁傀儡
                    if (ItemsDict.TryGetValue("PlayerCreated", out CompoundTag playerCreated))
                    {
                        GolemPlayerCreated.IsChecked = playerCreated.GetBoolean("TAG_Byte");
                    }

                    break;
                case "Wither": //凋零
                    if (ItemsDict.TryGetValue("Invul", out CompoundTag invul))
                    {
                        WitherInvul.Value = (int)invul.GetInt("TAG_Int");
                    }

                    break;
                case "Wolf": //狼
                    if (ItemsDict.TryGetValue("Angry", out CompoundTag angry))
                    {
                        WolfAngry.IsChecked = angry.GetBoolean("TAG_Byte");
                    }
                    // Collar colour defaults to row 14 when the key is absent, like the Cat tab.
                    // Both tabs share the CollarColor key.
                    if (ItemsDict.TryGetValue("CollarColor", out CompoundTag wolfCollarColor))
                    {
                        WolfCollarColor.SelectedIndex = (int)wolfCollarColor.GetInt("TAG_Byte");
                    }
                    else
                    {
                        WolfCollarColor.SelectedIndex = 14;
                    }

                    break;
                case "Zombie": //僵尸
                    if (ItemsDict.TryGetValue("IsBaby", out CompoundTag isBaby))
                    {
                        ZombieIsBaby.IsChecked = isBaby.GetBoolean("TAG_Byte");
                    }
                    if (ItemsDict.TryGetValue("CanBreakDoors", out CompoundTag canBreakDoor))
                    {
                        ZombieCanBreakDoor.IsChecked = canBreakDoor.GetBoolean("TAG_Byte");
                    }
                    break;
                case "Drowned":  //溺尸
                    if (ItemsDict.TryGetValue("DrownedConversionTime", out CompoundTag conversionTime))
                    {
                        DrownedConversionTime.Value = conversionTime.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("InWaterTime", out CompoundTag inWaterTime))
                    {
                        InWaterTime.Value = inWaterTime.GetInt("TAG_Int");
                    }

                    break;
                case "Pig_Zombie": //僵尸猪人
                    // hurtBy is shown as raw text. PigmanHurtBy_TextChanged writes it back exactly
                    // as typed, without trimming.
                    if (ItemsDict.TryGetValue("hurtBy", out CompoundTag hurtBy))
                    {
                        PigmanHurtBy.Text = hurtBy.GetString("TAG_String");
                    }
                    if (ItemsDict.TryGetValue("Anger", out CompoundTag angerPigman))
                    {
                        PigmanAnger.Value = angerPigman.GetInt("TAG_Int");
                    }

                    break;
                case "Zombie_Villager":  //僵尸村民
                    // Profession is a number used directly as the ZombieVillagerProfession row
                    // index. ZombieVillagerProfession_SelectionChanged stores the row index back
                    // unchanged.
                    if (ItemsDict.TryGetValue("Profession", out CompoundTag profession))
                    {
                        ZombieVillagerProfession.SelectedIndex = profession.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("ConversionTime", out CompoundTag zombieTime))
                    {
                        ZombieVillagerConversionTime.Value = zombieTime.GetInt("TAG_Int");
                    }
                    if (ItemsDict.TryGetValue("ConversionPlayer", out CompoundTag conversionPlayer))
                    {
                        ZombieVillagerUuid.Text = conversionPlayer.GetString("TAG_String");
                    }

                    break;

                case "Fish":  //鱼科生物
                    if (ItemsDict.TryGetValue("FromBucket", out CompoundTag fromBucket))
                    {
                        FishFromBucket.IsChecked = fromBucket.GetBoolean("TAG_Byte");
                    }

                    if (ItemsDict.TryGetValue("PuffState", out CompoundTag puffState))
                    {
                        // The index is applied only if FishPuffState still has that many rows.
                        // RefreshListboxMobs may already have cut the list down to a single row
                        // for fish ids.
                        int index = (int)puffState.GetInt("TAG_Int");
                        if (index < FishPuffState.Items.Count) FishPuffState.SelectedIndex = index;
                    }

                    if (ItemsDict.TryGetValue("BucketVariantTag", out CompoundTag BucketVariantTag))
                    {
                        // BucketVariantTag packs four bytes: bits 0–7 shape, 8–15 pattern, 16–23
                        // colour, and 24–31 pattern colour. For 0x01020304 the boxes get 4, 3, 2
                        // and 1. Masking with 0xFF after each shift also removes the sign
                        // extension that >> gives when the top byte is 128 or more.
                        FishVariantShape.Value = BucketVariantTag.GetInt("TAG_Int") & 0x000000FF;
                        FishVariantPattern.Value = (BucketVariantTag.GetInt("TAG_Int") >> 8) & 0xFF;
                        FishVariantColor.Value = (BucketVariantTag.GetInt("TAG_Int") >> 16) & 0xFF;
                        FishVariantColorForThePattern.Value = (BucketVariantTag.GetInt("TAG_Int") >> 24) & 0xFF;
                    }

                    break;
                case "Turtle":  //海龟
                    // Once HomePosX is present, HomePosY and HomePosZ are read with the indexer,
                    // so the three axes are expected together; a missing Y or Z throws
                    // KeyNotFoundException. TravelPos follows the same rule.
                    if (ItemsDict.TryGetValue("HomePosX", out CompoundTag homePosX))
                    {
                        TurtleHomePosX.Value = homePosX.GetInt("TAG_Int");
                        TurtleHomePosY.Value = ItemsDict["HomePosY"].GetInt("TAG_Int");
                        TurtleHomePosZ.Value = ItemsDict["HomePosZ"].GetInt("TAG_Int");
                    }

                    if (ItemsDict.TryGetValue("TravelPosX", out CompoundTag travelPoseX))
                    {
                        TurtleTravelPosX.Value = travelPoseX.GetInt("TAG_Int");
                        TurtleTravelPosY.Value = ItemsDict["TravelPosY"].GetInt("TAG_Int");
                        TurtleTravelPosZ.Value = ItemsDict["TravelPosZ"].GetInt("TAG_Int");
                    }

                    if (ItemsDict.TryGetValue("HasEgg", out CompoundTag hasEgg))
                    {
                        TurtleHasEgg.IsChecked = hasEgg.GetBoolean("TAG_Byte");
                    }

                    break;
                case "Phantom":  //幻翼
                    // AX, AY and AZ are read as a set keyed on AX. AY or AZ missing while AX
                    // exists throws KeyNotFoundException.
                    if (ItemsDict.TryGetValue("AX", out CompoundTag spawnAnchorX))
                    {
                        PhantomX.Value = spawnAnchorX.GetInt("TAG_Int");
                        PhantomY.Value = ItemsDict["AY"].GetInt("TAG_Int");
                        PhantomZ.Value = ItemsDict["AZ"].GetInt("TAG_Int");
                    }

                    if (ItemsDict.TryGetValue("Size", out CompoundTag size_ph))
                    {
                        PhantomSize.Value = size_ph.GetInt("TAG_Int");
                    }

                    break;
                case "Dolphin":  //海豚
                    if (ItemsDict.TryGetValue("GotFish", out CompoundTag gotFish))
                    {
                        DolphinGotFish.IsChecked = gotFish.GetBoolean("TAG_Byte");
                    }

                    if (ItemsDict.TryGetValue("CanFindTreasure", out CompoundTag canFindTreasure))
                    {
                        DolphinCanFindTreasure.IsChecked = canFindTreasure.GetBoolean("TAG_Byte");
                    }

                    // TreasurePosY and TreasurePosZ are read with the indexer once TreasurePosX is
                    // found, under the same all-three-axes rule.
                    if (ItemsDict.TryGetValue("TreasurePosX", out CompoundTag posX))
                    {
                        DolphinX.Value = posX.GetInt("TAG_Int");
                        DolphinY.Value = ItemsDict["TreasurePosY"].GetInt("TAG_Int");
                        DolphinZ.Value = ItemsDict["TreasurePosZ"].GetInt("TAG_Int");
                    }

                    break;
            }
        }
        /// <summary>
        /// Sets, right after parsing, the controls that do not depend on the selected tab: the Raid
        /// toggles and numbers, which tab is visible for the entity id, the fish puff-state list,
        /// and the equipment toggles. The Raid controls are reset to false and 0 when the key is
        /// absent, so values from an earlier document do not remain.
        /// </summary>
        private void RefreshListboxMobs()
        {
            //袭击队伍
            #region Raid（袭击队伍）
            if (ItemsDict.TryGetValue("Raid", out CompoundTag raidCompound))
            {
                // GetInt results are held as double because NumericUpDown.Value is a double?, so
                // the assignments below need no further cast.
                bool goal = raidCompound.GetBoolean("Goal");
                bool patrolling = raidCompound.GetBoolean("Patrolling");
                bool canJoin = raidCompound.GetBoolean("CanJoin");
                bool patrolLeader = raidCompound.GetBoolean("PatrolLeader");
                double patrolTargetX = raidCompound.GetInt("PatrolTargetX");
                double patrolTargetY = raidCompound.GetInt("PatrolTargetY");
                double patrolTargetZ = raidCompound.GetInt("PatrolTargetZ");
                double id = raidCompound.GetInt("Id");
                double wave = raidCompound.GetInt("Wave");

                RaidGoal.IsChecked = goal;
                RaidPatrolling.IsChecked = patrolling;
                RaidCanJoin.IsChecked = canJoin;
                RaidPatrolLeader.IsChecked = patrolLeader;
                RaidPatrolTargetX.Value = patrolTargetX;
                RaidPatrolTargetY.Value = patrolTargetY;
                RaidPatrolTargetZ.Value = patrolTargetZ;
                RaidId.Value = id;
                RaidWave.Value = wave;
            }
            else
            {
                RaidGoal.IsChecked = false;
                RaidPatrolling.IsChecked = false;
                RaidCanJoin.IsChecked = false;
                RaidPatrolLeader.IsChecked = false;
                RaidPatrolTargetX.Value = 0;
                RaidPatrolTargetY.Value = 0;
                RaidPatrolTargetZ.Value = 0;
                RaidId.Value = 0;
                RaidWave.Value = 0;
            }
            #endregion
            //生物ID检查
            if (ItemsDict.TryGetValue("id", out CompoundTag EntityIDListCompound) && EntityIDListCompound.type == TagType.STRING)
            {
                // The type test comes before the cast, so the cast to StringTag only runs for a
                // string id. A non-string or missing id skips tab selection entirely and leaves
                // every tab's visibility unchanged.
                string entityId = ((StringTag)EntityIDListCompound).Value;

                // An id containing minecraft:fish replaces the puff-state rows with a single fixed
                // row, so FishPuffState can only select row 0 afterwards. Such ids do not look up
                // a data file.
                if (entityId.Contains("minecraft:fish"))
                {
                    FishPuffState.Items.Clear();

                    FishPuffState.Items.Add("对应物品在物品栏");
                }
                else
                {
                    // Each JSON file in data/ListData/Mobs describes one mob. The path is resolved
                    // against the process's current directory, not the executable's folder.
                    // Directory.GetFiles throws DirectoryNotFoundException if the folder is
                    // missing, and that exception is caught in Analyze.
                    var files = Directory.GetFiles(System.IO.Path.Combine(Environment.CurrentDirectory, "data/ListData/Mobs/"), "*.json");
                    // 按文件名匹配生物名（忽略大小写）
                    string matchedFile = files.FirstOrDefault(f =>
                    {
                        // A file matches if its name equals the id ignoring case, contains the id
                        // ignoring case, or equals the id with minecraft: removed, which is
                        // case-sensitive. For id minecraft:cow, cow.json fails the first two tests
                        // and passes the third; for id cow it passes the first. The first match in
                        // the order GetFiles returns wins.
                        string name = System.IO.Path.GetFileNameWithoutExtension(f);
                        return name.Equals(entityId, StringComparison.OrdinalIgnoreCase)
                            || name.IndexOf(entityId, StringComparison.OrdinalIgnoreCase) >= 0
                            || name == entityId.Replace("minecraft:", "");
                    });

                    if (!string.IsNullOrEmpty(matchedFile))
                    {
                        // 读取并解析 JSON
                        string json = File.ReadAllText(matchedFile);
                        // Only the Name property is read. It must equal one tab's Header text
                        // exactly for that tab to stay visible. File.ReadAllText and JObject.Parse
                        // errors are also caught in Analyze.
                        Newtonsoft.Json.Linq.JObject jsonObject = Newtonsoft.Json.Linq.JObject.Parse(json);
                        string name = (string)jsonObject.GetValue("Name");

                        // 动态设置 TabItem 可见性
                        foreach (MetroTabItem tab in MobsPanel.Items)
                        {
                            // Every non-matching tab is hidden, so a Name that matches no header
                            // hides all tabs. Hidden, unlike Collapsed, keeps each tab's layout
                            // slot. The foreach cast requires every item of MobsPanel to be a
                            // MetroTabItem.
                            if (tab.Header.ToString() == name)
                            {
                                tab.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                tab.Visibility = Visibility.Hidden;
                            }
                        }
                    }
                    else
                    {
                        // When no file matched, an id containing coral_fish gets the same
                        // single-row puff list as minecraft:fish ids. Visibility of the tabs is
                        // left unchanged in this case.
                        if (((StringTag)EntityIDListCompound).Value.Contains("coral_fish")) //热带鱼
                        {
                            FishPuffState.Items.Clear();

                            FishPuffState.Items.Add("对应物品在物品栏");
                        }
                    }
                }
            }
            #region 装备
            // Without HandItems, both hand toggles are cleared and both drop values emptied. When
            // the key exists, nothing is changed here, so the controls keep their previous state.
            if (!ItemsDict.TryGetValue("HandItems", out _))
            {
                EquipHandMain.IsChecked = false;
                EquipHandOff.IsChecked = false;

                EquipHandMainDrop.Value = null;
                EquipHandOffDrop.Value = null;
            }
            // ArmorItems is treated the same way for the four armour slots. HorseArmor_Click adds
            // or removes this same key.
            if (!ItemsDict.TryGetValue("ArmorItems", out _))
            {
                EquipArmorFeet.IsChecked = false;
                EquipArmorLegs.IsChecked = false;
                EquipArmorChest.IsChecked = false;
                EquipArmorHead.IsChecked = false;

                EquipArmorFeetDrop.Value = null;
                EquipArmorLegsDrop.Value = null;
                EquipArmorChestDrop.Value = null;
                EquipArmorHeadDrop.Value = null;
            }
            #endregion
        }
        #endregion
        #region Raid（袭击队伍）
        #region 事件
        /// <summary>
        /// Raid handlers only edit an existing Raid compound. If the parsed SNBT had no Raid key,
        /// the control changes but ItemsDict and the result stay as they were. The toggle is stored
        /// as 1 when checked and 0 when cleared.
        /// </summary>
        private void RaidGoal_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Raid", out CompoundTag raidCompound))
            {
                raidCompound.ModifyByte("Goal", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
        }

        private void RaidPatrolling_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Raid", out CompoundTag raidCompound))
            {
                raidCompound.ModifyByte("Patrolling", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
        }

        private void RaidCanJoin_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Raid", out CompoundTag raidCompound))
            {
                raidCompound.ModifyByte("CanJoin", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
        }

        private void RaidPatrolLeader_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Raid", out CompoundTag raidCompound))
            {
                raidCompound.ModifyByte("PatrolLeader", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
        }

        /// <summary>
        /// NumericUpDown gives a double?. A cleared box counts as 0, and the int cast cuts
        /// fractions toward zero, so 12.9 stores 12 and -3.5 stores -3.
        /// </summary>
        private void RaidPatrolTargetX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("Raid", out CompoundTag raidCompound))
            {
                raidCompound.ModifyInt("PatrolTargetX", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
        }

        private void RaidPatrolTargetY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("Raid", out CompoundTag raidCompound))
            {
                raidCompound.ModifyInt("PatrolTargetY", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
        }

        private void RaidPatrolTargetZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("Raid", out CompoundTag raidCompound))
            {
                raidCompound.ModifyInt("PatrolTargetZ", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
        }

        private void RaidId_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("Raid", out CompoundTag raidCompound))
            {
                // Id and Wave go through the same double-to-int cut as the patrol target, and the
                // handler does nothing without a Raid compound.
                raidCompound.ModifyInt("Id", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
        }

        private void RaidWave_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("Raid", out CompoundTag raidCompound))
            {
                raidCompound.ModifyInt("Wave", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Bat（蝙蝠）
        #region 事件
        /// <summary>
        /// Pattern shared by the single-value keys below: an existing entry is changed in place
        /// through its typed child, otherwise a new entry is added with AddCompoundTagItem.
        /// RefreshResult runs in both branches. Checked stores 1 and cleared stores 0, so clearing
        /// keeps the key with value 0 rather than removing it.
        /// </summary>
        private void BatFlags_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("BatFlags", out _))
            {
                ItemsDict["BatFlags"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("BatFlags", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Cat（猫）
        #region 事件
        /// <summary>
        /// Releasing the right button writes the current selection even when it has not changed. A
        /// row that is only displayed, such as the default chosen when the key was absent, can thus
        /// be added to ItemsDict. The index is cast to byte and stored inside an IntTag, and is
        /// read back with GetByte.
        /// </summary>
        private void CatType_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            AddCompoundTagItem("CatType", new IntTag("TAG_Int", (byte)CatType.SelectedIndex));
            RefreshResult();
        }

        /// <summary>
        /// The IsDropDownOpen test limits writes to choices made through the open list. Setting
        /// SelectedIndex from code, as MobsPanel_SelectionChanged does, leaves ItemsDict alone. An
        /// index of -1 cast to byte becomes 255.
        /// </summary>
        private void CatType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (CatType.IsDropDownOpen)
            {
                AddCompoundTagItem("CatType", new IntTag("TAG_Int", (byte)CatType.SelectedIndex));
                RefreshResult();
            }
        }

        /// <summary>
        /// Collar colour is written as a ByteTag. AddCompoundTagItem is called whether or not
        /// CollarColor already exists, and Wolf uses the same key.
        /// </summary>
        private void CatCollarColor_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            AddCompoundTagItem("CollarColor", new ByteTag("TAG_Byte", (byte)CatCollarColor.SelectedIndex));
            RefreshResult();
        }

        private void CatCollarColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (CatCollarColor.IsDropDownOpen)
            {
                AddCompoundTagItem("CollarColor", new ByteTag("TAG_Byte", (byte)CatCollarColor.SelectedIndex));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Chicken（鸡）
        #region 事件
        private void ChickenIsJockey_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("IsChickenJockey", out _))
            {
                // Same byte-toggle pattern as BatFlags, under the IsChickenJockey key.
                ItemsDict["IsChickenJockey"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("IsChickenJockey", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }

        /// <summary>
        /// EggLayTime is written on every value change, including each spinner step, with the same
        /// null-to-0 and truncation rules as the Raid numbers.
        /// </summary>
        private void ChickenEggLayTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("EggLayTime", out _))
            {
                ItemsDict["EggLayTime"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("EggLayTime", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Creeper（苦力怕）
        #region 事件
        private void CreeperPowered_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("powered", out _))
            {
                // Key names are lower-case here (powered, ignited), matching what the Creeper tab
                // looks up when it loads.
                ItemsDict["powered"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("powered", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }

        private void CreeperIgnited_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("ignited", out _))
            {
                ItemsDict["ignited"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("ignited", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }

        /// <summary>
        /// The value goes through int before byte, so it wraps modulo 256: 300 stores 44 and -1
        /// stores 255.
        /// </summary>
        private void CreeperExplosionRadius_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("ExplosionRadius", out _))
            {
                ItemsDict["ExplosionRadius"].ModifyByte("TAG_Byte", (byte)(int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("ExplosionRadius", new ByteTag("TAG_Byte", (byte)(int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        /// <summary>
        /// Fuse is stored as a ShortTag. The double is cast straight to short after the null-to-0
        /// step.
        /// </summary>
        private void CreeperFuse_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("Fuse", out _))
            {
                ItemsDict["Fuse"].ModifyShort("TAG_Short", (short)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Fuse", new ShortTag("TAG_Short", (short)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region EnderDragon（末影龙）
        #region 事件
        private void DragonPhase_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("DragonPhase", out _))
            {
                // DragonPhase follows the IntTag pattern: edited in place when present, added
                // otherwise.
                ItemsDict["DragonPhase"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("DragonPhase", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Enderman（末影人）
        #region 事件
        /// <summary>
        /// Presence of carriedBlockState is the flag. Checking adds an empty compound, and clearing
        /// deletes the key, so no block is stored either way.
        /// </summary>
        private void EndermanBlockName_Click(object sender, RoutedEventArgs e)
        {
            if ((bool)((ToggleSwitch)sender).IsChecked)
            {
                AddCompoundTagItem("carriedBlockState", new CompoundTag("carriedBlockState"));
                RefreshResult();
            }
            else if (ItemsDict.TryGetValue("carriedBlockState", out _))
            {
                ItemsDict.Remove("carriedBlockState");
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Endermite（末影螨）
        #region 事件
        private void EndermitePlayerSpawned_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("PlayerSpawned", out _))
            {
                ItemsDict["PlayerSpawned"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("PlayerSpawned", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }

        private void EndermiteLifetime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("Lifetime", out _))
            {
                // Lifetime uses the same IntTag pattern as the other numeric boxes, under its own
                // key.
                ItemsDict["Lifetime"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Lifetime", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Fox（狐狸）
        #region 事件
        /// <summary>
        /// Text containing / is ignored and nothing is written. Otherwise the trimmed text goes
        /// through GetUUID, and the result is stored as an IntArrayTag wrapped in a ListTag under
        /// TrustedUUIDs. The handler runs again on every keystroke that passes the check.
        /// </summary>
        private void FoxTrustedUuid_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textbox = sender as TextBox;
            if (!textbox.Text.Contains("/"))
            {
                AddCompoundTagItem("TrustedUUIDs"); //TagList，为下面添加相对于根的浅拷贝做准备
                AddListTagItem("TrustedUUIDs",
                    new ListTag("TAG_Value",
                    new IntArrayTag("TAG_Value", GetUUID(textbox.Text.Trim()))
                    ));
                RefreshResult();
            }
        }

        /// <summary>
        /// Fox type is stored as a ShortTag holding the selected row index, first cast to byte, so
        /// -1 becomes 255.
        /// </summary>
        private void FoxType_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            AddCompoundTagItem("Type", new ShortTag("TAG_Short", (byte)FoxType.SelectedIndex));
            RefreshResult();
        }

        private void FoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (FoxType.IsDropDownOpen)
            {
                AddCompoundTagItem("Type", new ShortTag("TAG_Short", (byte)FoxType.SelectedIndex));
                RefreshResult();
            }
        }

        /// <summary>
        /// Sitting is the same key TamedSitting_Click writes. That handler stores a BooleanTag
        /// under a TAG_Boolean child, while this one stores a byte under TAG_Byte.
        /// </summary>
        private void FoxSitting_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Sitting", out _))
            {
                ItemsDict["Sitting"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Sitting", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }

        private void FoxSleeping_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Sleeping", out _))
            {
                ItemsDict["Sleeping"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Sleeping", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }

        private void FoxCrouching_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Crouching", out _))
            {
                ItemsDict["Crouching"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Crouching", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Ghast（恶魂）
        #region 事件
        /// <summary>
        /// Same byte wrap as ExplosionRadius: the int is cut to its low 8 bits before storing.
        /// </summary>
        private void GhastExplosionPower_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("ExplosionPower", out _))
            {
                ItemsDict["ExplosionPower"].ModifyByte("TAG_Byte", (byte)(int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("ExplosionPower", new ByteTag("TAG_Byte", (byte)(int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Horse（原版马）
        #region 事件
        /// <summary>
        /// Keeps the markings byte (mask 0xFF00) and puts the chosen colour's position in
        /// HorseValues into the low byte. From 0x0203 (515), choosing colour 5 gives 0x0205 (517).
        /// Bits above 15 are dropped by the mask. With no Variant key, only the colour is stored,
        /// since 0 &amp; 0xFF00 is 0.
        /// </summary>
        private void HorseColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (HorseColor.IsDropDownOpen)
            {
                if (ItemsDict.TryGetValue("Variant", out _))
                {
                    ItemsDict["Variant"].ModifyInt("TAG_Int", (int)(ItemsDict["Variant"].GetInt("TAG_Int") & 0xFF00) | GetItemIndex("HorseValues", "ValueList", HorseColor.SelectedItem));
                    RefreshResult();
                }
                else
                {
                    AddCompoundTagItem("Variant", new IntTag("TAG_Int", (int)(0 & 0xFF00 | GetItemIndex("HorseValues", "ValueList", HorseColor.SelectedItem))));
                    RefreshResult();
                }
            }
        }

        /// <summary>
        /// Keeps the colour byte (mask 0x00FF) and shifts the markings position into bits 8–15;
        /// &lt;&lt; binds tighter than |, so only the index is shifted. From 0x0203, choosing
        /// markings 4 gives 0x0403 (1027).
        /// </summary>
        private void HorseMark_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (HorseMark.IsDropDownOpen)
            {
                if (ItemsDict.TryGetValue("Variant", out _))
                {
                    ItemsDict["Variant"].ModifyInt("TAG_Int", (int)(ItemsDict["Variant"].GetInt("TAG_Int") & 0x00FF) | GetItemIndex("MarkingValues", "ValueList", HorseMark.SelectedItem) << 8);
                    RefreshResult();
                }
                else
                {
                    AddCompoundTagItem("Variant", new IntTag("TAG_Int", (int)(0 & 0x00FF | GetItemIndex("MarkingValues", "ValueList", HorseMark.SelectedItem) << 8)));
                    RefreshResult();
                }
            }
        }

        /// <summary>
        /// Commits the displayed colour on right-button release with the same arithmetic as
        /// HorseColor_SelectionChanged, without needing the list to be open.
        /// </summary>
        private void HorseColor_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ItemsDict.TryGetValue("Variant", out _))
            {
                ItemsDict["Variant"].ModifyInt("TAG_Int", (int)(ItemsDict["Variant"].GetInt("TAG_Int") & 0xFF00) | GetItemIndex("HorseValues", "ValueList", HorseColor.SelectedItem));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Variant", new IntTag("TAG_Int", (int)((0 & 0xFF00) | GetItemIndex("HorseValues", "ValueList", HorseColor.SelectedItem))));
                RefreshResult();
            }
        }

        /// <summary>
        /// Commits the displayed markings the same way as HorseMark_SelectionChanged, keeping the
        /// low colour byte.
        /// </summary>
        private void HorseMark_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ItemsDict.TryGetValue("Variant", out _))
            {
                ItemsDict["Variant"].ModifyInt("TAG_Int", (int)(ItemsDict["Variant"].GetInt("TAG_Int") & 0x00FF) | GetItemIndex("MarkingValues", "ValueList", HorseMark.SelectedItem) << 8);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Variant", new IntTag("TAG_Int", (int)((0 & 0x00FF) | GetItemIndex("MarkingValues", "ValueList", HorseMark.SelectedItem) << 8)));
                RefreshResult();
            }
        }

        private void HorseTemper_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("Temper", out _))
            {
                // Temper follows the IntTag pattern and is read back by the Horse tab through
                // GetInt.
                ItemsDict["Temper"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Temper", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        /// <summary>
        /// Text with / is ignored. An empty box removes Owner; any other text is stored trimmed as
        /// a StringTag.
        /// </summary>
        private void HorseUuid_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textbox = sender as TextBox;
            if (textbox.Text.Contains("/") == false)
            {
                if (textbox.Text == "")
                {
                    RemoveCompoundTagItemTag("Owner");
                    RefreshResult();
                }
                else
                {
                    AddCompoundTagItem("Owner",
                        new StringTag("TAG_String", textbox.Text.Trim())
                        );
                    RefreshResult();
                }
            }
        }

        private void HorseTame_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Tame", out _))
            {
                // Tame, EatingHaystack and Bred each use the byte-toggle pattern: 1 when checked,
                // 0 when cleared, with the key kept.
                ItemsDict["Tame"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Tame", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }

        /// <summary>
        /// Shares the Sitting key with FoxSitting_Click but stores a BooleanTag under a TAG_Boolean
        /// child, through ModifyBoolean when the key exists.
        /// </summary>
        private void TamedSitting_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Sitting", out _))
            {
                ItemsDict["Sitting"].ModifyBoolean("TAG_Boolean", (bool)((ToggleSwitch)sender).IsChecked);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Sitting", new BooleanTag("TAG_Boolean", (bool)((ToggleSwitch)sender).IsChecked));
                RefreshResult();
            }
        }

        private void HorseEat_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("EatingHaystack", out _))
            {
                ItemsDict["EatingHaystack"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("EatingHaystack", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }

        private void HorseBred_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Bred", out _))
            {
                ItemsDict["Bred"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Bred", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }

        /// <summary>
        /// Checking adds ArmorItems as a list holding one compound with Slot 86, an empty id and
        /// Count 0. Clearing removes the key. RefreshListboxMobs clears the armour controls
        /// whenever ArmorItems is absent.
        /// </summary>
        private void HorseArmor_Click(object sender, RoutedEventArgs e)
        {
            if ((bool)((ToggleSwitch)sender).IsChecked)
            {
                AddCompoundTagItem("ArmorItems",
                    new TagListTag("ArmorItems",
                    new CompoundTag("",
                    new ByteTag("Slot", 86),
                    new StringTag("id", ""),
                    new IntTag("Count", 0)
                    )));
                RefreshResult();
            }
            else if (ItemsDict.TryGetValue("ArmorItems", out _))
            {
                ItemsDict.Remove("ArmorItems");
                RefreshResult();
            }
        }

        /// <summary>
        /// Checking adds a SaddleItem compound with the same three fields. Clearing removes it, and
        /// Dictionary.Remove returns false without error if the key was never added.
        /// </summary>
        private void HorseSaddle_Click(object sender, RoutedEventArgs e)
        {
            if ((bool)((ToggleSwitch)sender).IsChecked)
            {
                AddCompoundTagItem("SaddleItem",
                    new CompoundTag("SaddleItem",
                    new ByteTag("Slot", 86),
                    new StringTag("id", ""),
                    new IntTag("Count", 0)
                    ));
                RefreshResult();
            }
            else
            {
                ItemsDict.Remove("SaddleItem");
                RefreshResult();
            }
        }
        #endregion
        #region 方法
        /// <summary>
        /// Returns the position, in the list data named key, of the first entry whose key2 field
        /// equals item, compared with ==. When nothing matches it returns 0, which is the same
        /// result as a match on the first entry, so callers cannot tell the two apart.
        /// </summary>
        private int GetItemIndex(string key, string key2, object item)
        {
            TryGetItemsListData(key, out List<JValue> list);
            foreach (JValue jValue in list)
            {
                if (jValue[key2].value == item)
                {
                    return list.IndexOf(jValue);
                }
            }
            return 0;
        }
        #endregion
        #endregion
        #region Mule（骡子）
        #region 事件
        /// <summary>
        /// Both branches show the item grid when checked and hide it otherwise, so the grid follows
        /// the toggle whether the key was edited or newly added.
        /// </summary>
        private void MuleChestedHorse_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("ChestedHorse", out _))
            {
                ItemsDict["ChestedHorse"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                if ((bool)((ToggleSwitch)sender).IsChecked)
                {
                    MuleItemsGrid.Visibility = Visibility.Visible;
                }
                else
                {
                    MuleItemsGrid.Visibility = Visibility.Hidden;
                }
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("ChestedHorse", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                if ((bool)((ToggleSwitch)sender).IsChecked)
                {
                    MuleItemsGrid.Visibility = Visibility.Visible;
                }
                else
                {
                    MuleItemsGrid.Visibility = Visibility.Hidden;
                }
                RefreshResult();
            }
        }
        #endregion
        #region 方法
        /// <summary>
        /// Scans MuleResultListbox for a row whose Content is the int 3. If one is found, Add is
        /// enabled and Remove disabled. If the scan runs off the end, Add is disabled, Remove
        /// enabled and the last row selected. Content must be a boxed int, since the unboxing cast
        /// throws otherwise.
        /// </summary>
        private void MuleRefreshBtn()
        {
            int index = 0;
            while (index < MuleResultListbox.Items.Count)
            {
                ListBoxItem item = MuleResultListbox.Items.GetItemAt(index) as ListBoxItem;

                if ((int)item.Content == 3)
                {
                    MuleAddBtn.IsEnabled = true;
                    MuleRemoveBtn.IsEnabled = false;
                    break;
                }

                index++;
            }
            if (index >= MuleResultListbox.Items.Count) // 无有效index
            {
                MuleAddBtn.IsEnabled = false;
                MuleRemoveBtn.IsEnabled = true;
                MuleResultListbox.SelectedIndex = MuleResultListbox.Items.Count - 1;
            }
        }
        #endregion
        #endregion
        #region SkeletonHorse（骷髅马）
        #region 事件
        /// <summary>
        /// Presence means true. Checking stores 1, and clearing deletes the key rather than storing
        /// 0.
        /// </summary>
        private void SkeletonHorseTrap_Click(object sender, RoutedEventArgs e)
        {
            if ((bool)((ToggleSwitch)sender).IsChecked)
            {
                AddCompoundTagItem("Trap", new ByteTag("TAG_Byte", 1));
                RefreshResult();
            }
            else if (ItemsDict.TryGetValue("Trap", out _))
            {
                ItemsDict.Remove("Trap");
                RefreshResult();
            }
        }

        private void SkeletonHorseTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("SkeletonTrapTime", out _))
            {
                // SkeletonTrapTime follows the IntTag pattern, read back by the SkeletonHorse tab.
                ItemsDict["SkeletonTrapTime"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("SkeletonTrapTime", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Evocation（唤魔者）
        #region 事件
        private void IllEvocationSpellTicks_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("SpellTicks", out _))
            {
                // SpellTicks follows the IntTag pattern under its own key.
                ItemsDict["SpellTicks"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("SpellTicks", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Vindication（卫道士）
        #region 事件
        private void IllVindicationJohnny_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Johnny", out _))
            {
                // Johnny follows the byte-toggle pattern: 1 when checked, 0 when cleared.
                ItemsDict["Johnny"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Johnny", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Llama（羊驼）
        #region 事件
        /// <summary>
        /// Stores the selected row index itself. MobsPanel_SelectionChanged reads it back through
        /// the row's text, so rows 0, 1 and 2 must hold 白色, 米色 and 橙色 for a value to load to the
        /// same row.
        /// </summary>
        private void LlamaVariant_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (LlamaVariant.IsDropDownOpen)
            {
                if (ItemsDict.TryGetValue("Variant", out _))
                {
                    ItemsDict["Variant"].ModifyInt("TAG_Int", (int)LlamaVariant.SelectedIndex);
                    RefreshResult();
                }
                else
                {
                    AddCompoundTagItem("Variant", new IntTag("TAG_Int", (int)LlamaVariant.SelectedIndex));
                    RefreshResult();
                }
            }
        }

        /// <summary>
        /// Right-button release commits the displayed llama variant without the list being open, by
        /// the same in-place or add rule.
        /// </summary>
        private void LlamaVariant_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ItemsDict.TryGetValue("Variant", out _))
            {
                ItemsDict["Variant"].ModifyInt("TAG_Int", (int)LlamaVariant.SelectedIndex);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Variant", new IntTag("TAG_Int", (int)LlamaVariant.SelectedIndex));
                RefreshResult();
            }
        }

        private void LlamaStrength_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("Strength", out _))
            {
                // Strength follows the IntTag pattern and is read back with GetInt.
                ItemsDict["Strength"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Strength", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        /// <summary>
        /// Same presence rule as the skeleton horse trap: 1 when checked, and the key removed when
        /// cleared.
        /// </summary>
        private void LlamaDecorItem_Click(object sender, RoutedEventArgs e)
        {
            if ((bool)((ToggleSwitch)sender).IsChecked)
            {
                AddCompoundTagItem("DecorItem", new ByteTag("TAG_Byte", 1));
                RefreshResult();
            }
            else if (ItemsDict.TryGetValue("DecorItem", out _))
            {
                ItemsDict.Remove("DecorItem");
                RefreshResult();
            }
        }

        /// <summary>
        /// DespawnDelay is also written by TraderDespawnDelay_ValueChanged; both handlers edit the
        /// same entry.
        /// </summary>
        private void LlamaDespawnDelay_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("DespawnDelay", out _))
            {
                ItemsDict["DespawnDelay"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("DespawnDelay", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Mooshroom（哞菇）
        #region 事件
        /// <summary>
        /// The string is first blanked and then set from the row: 0 gives red and 1 gives brown.
        /// Any other row leaves it empty. Without a Type key, a row other than 0 or 1 adds nothing,
        /// but RefreshResult still runs.
        /// </summary>
        private void MooshroomType_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ItemsDict.TryGetValue("Type", out _))
            {
                ItemsDict["Type"].ModifyString("TAG_String", "");
                switch (MooshroomType.SelectedIndex)
                {
                    case 0:
                        ItemsDict["Type"].ModifyString("TAG_String", "red");
                        break;
                    case 1:
                        ItemsDict["Type"].ModifyString("TAG_String", "brown");
                        break;
                }
                RefreshResult();
            }
            else
            {
                switch (MooshroomType.SelectedIndex)
                {
                    case 0:
                        AddCompoundTagItem("Type", new StringTag("TAG_String", "red"));
                        break;
                    case 1:
                        AddCompoundTagItem("Type", new StringTag("TAG_String", "brown"));
                        break;
                }
                RefreshResult();
            }
        }

        /// <summary>
        /// Same mapping as the right-click handler, limited to choices made while the list is open.
        /// </summary>
        private void MooshroomType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MooshroomType.IsDropDownOpen)
            {
                if (ItemsDict.TryGetValue("Type", out _))
                {
                    ItemsDict["Type"].ModifyString("TAG_String", "");
                    switch (MooshroomType.SelectedIndex)
                    {
                        case 0:
                            ItemsDict["Type"].ModifyString("TAG_String", "red");
                            break;
                        case 1:
                            ItemsDict["Type"].ModifyString("TAG_String", "brown");
                            break;
                    }
                    RefreshResult();
                }
                else
                {
                    switch (MooshroomType.SelectedIndex)
                    {
                        case 0:
                            AddCompoundTagItem("Type", new StringTag("TAG_String", "red"));
                            break;
                        case 1:
                            AddCompoundTagItem("Type", new StringTag("TAG_String", "brown"));
                            break;
                    }
                    RefreshResult();
                }
            }
        }

        /// <summary>
        /// Skipped when nothing is selected (-1). The stored id is the row plus 1, so row 0 stores
        /// 1, the inverse of the minus 1 applied when the tab loads.
        /// </summary>
        private void MooshroomEffectId_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ((int)MooshroomEffectId.SelectedIndex != -1)
            {
                if (ItemsDict.TryGetValue("EffectId", out _))
                {
                    ItemsDict["EffectId"].ModifyInt("TAG_Int", (int)MooshroomEffectId.SelectedIndex + 1);
                    RefreshResult();
                }
                else
                {
                    AddCompoundTagItem("EffectId", new IntTag("TAG_Int", (int)MooshroomEffectId.SelectedIndex + 1));
                    RefreshResult();
                }
            }
        }

        private void MooshroomEffectId_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MooshroomEffectId.IsDropDownOpen)
            {
                if ((int)MooshroomEffectId.SelectedIndex != -1)
                {
                    if (ItemsDict.TryGetValue("EffectId", out _))
                    {
                        ItemsDict["EffectId"].ModifyInt("TAG_Int", (int)MooshroomEffectId.SelectedIndex + 1);
                        RefreshResult();
                    }
                    else
                    {
                        AddCompoundTagItem("EffectId", new IntTag("TAG_Int", (int)MooshroomEffectId.SelectedIndex + 1));
                        RefreshResult();
                    }
                }
            }
        }

        private void MooshroomEffectDuration_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("EffectDuration", out _))
            {
                // EffectDuration follows the IntTag pattern with the usual null-to-0 and
                // truncation rules.
                ItemsDict["EffectDuration"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("EffectDuration", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Ocelot（豹猫）
        #region 事件
        private void OcelotTrusting_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Trusting", out _))
            {
                // Trusting follows the byte-toggle pattern.
                ItemsDict["Trusting"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Trusting", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Panda（熊猫）
        #region 事件
        /// <summary>
        /// The gene row is cast to byte and stored in an IntTag. The Panda tab reads it back with
        /// GetByte, and an index of -1 becomes 255.
        /// </summary>
        private void PandaMainGene_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            AddCompoundTagItem("MainGene", new IntTag("TAG_Int", (byte)PandaMainGene.SelectedIndex));
            RefreshResult();
        }

        private void PandaMainGene_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (PandaMainGene.IsDropDownOpen)
            {
                AddCompoundTagItem("MainGene", new IntTag("TAG_Int", (byte)PandaMainGene.SelectedIndex));
                RefreshResult();
            }
        }

        private void PandaHiddenGene_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            AddCompoundTagItem("HiddenGene", new IntTag("TAG_Int", (byte)PandaHiddenGene.SelectedIndex));
            RefreshResult();
        }

        /// <summary>
        /// HiddenGene is written only for choices made with the list open, like MainGene.
        /// </summary>
        private void PandaHiddenGene_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (PandaHiddenGene.IsDropDownOpen)
            {
                AddCompoundTagItem("HiddenGene", new IntTag("TAG_Int", (byte)PandaHiddenGene.SelectedIndex));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Parrot（鹦鹉）
        #region 事件
        /// <summary>
        /// Stores the selected row directly. That is the inverse of the load mapping for rows 0 to
        /// 4, since the load side maps 0–3 to themselves and every other value to 4.
        /// </summary>
        private void ParrotVariant_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParrotVariant.IsDropDownOpen)
            {
                if (ItemsDict.TryGetValue("Variant", out _))
                {
                    ItemsDict["Variant"].ModifyInt("TAG_Int", (int)ParrotVariant.SelectedIndex);
                    RefreshResult();
                }
                else
                {
                    AddCompoundTagItem("Variant", new IntTag("TAG_Int", (int)ParrotVariant.SelectedIndex));
                    RefreshResult();
                }
            }
        }

        private void ParrotVariant_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ItemsDict.TryGetValue("Variant", out _))
            {
                ItemsDict["Variant"].ModifyInt("TAG_Int", (int)ParrotVariant.SelectedIndex);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Variant", new IntTag("TAG_Int", (int)ParrotVariant.SelectedIndex));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Pig（猪）
        #region 事件
        private void PigSaddle_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Saddle", out _))
            {
                // Saddle follows the byte-toggle pattern.
                ItemsDict["Saddle"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Saddle", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Rabbit（兔子）
        #region 事件
        /// <summary>
        /// Uses the out value from TryGetValue instead of a second lookup. The result is the same
        /// as the indexer form used by the other handlers.
        /// </summary>
        private void RabbitType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (RabbitType.IsDropDownOpen)
            {
                if (ItemsDict.TryGetValue("RabbitType", out CompoundTag rabbitTypeNBT))
                {
                    rabbitTypeNBT.ModifyInt("TAG_Int", (int)RabbitType.SelectedIndex);

                    RefreshResult();
                }
                else
                {
                    AddCompoundTagItem("RabbitType", new IntTag("TAG_Int", (int)RabbitType.SelectedIndex));

                    RefreshResult();
                }
            }
        }

        private void RabbitType_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ItemsDict.TryGetValue("RabbitType", out CompoundTag rabbitTypeNBT))
            {
                rabbitTypeNBT.ModifyInt("TAG_Int", (int)RabbitType.SelectedIndex);

                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("RabbitType", new IntTag("TAG_Int", (int)RabbitType.SelectedIndex));

                RefreshResult();
            }
        }

        private void RabbitCarrotTicks_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("MoreCarrotTicks", out _))
            {
                // MoreCarrotTicks follows the IntTag pattern.
                ItemsDict["MoreCarrotTicks"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("MoreCarrotTicks", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Ravager（劫掠兽）
        #region 事件
        private void RavagerAtkCooldown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("AttackTick", out _))
            {
                // AttackTick, RoarTick and StunTick are written by three separate handlers, each
                // touching only its own key.
                ItemsDict["AttackTick"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("AttackTick", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void RavagerRoarAtkCooldown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("RoarTick", out _))
            {
                ItemsDict["RoarTick"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("RoarTick", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void RavagerStunAtkCooldown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("StunTick", out _))
            {
                ItemsDict["StunTick"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("StunTick", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Sheep（羊）
        #region 事件
        private void SheepSheared_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Sheared", out _))
            {
                // Sheared follows the byte-toggle pattern.
                ItemsDict["Sheared"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Sheared", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }

        /// <summary>
        /// Writes the row as a byte under the Color key, the same entry the Shulker colour handlers
        /// edit. An index of -1 becomes 255.
        /// </summary>
        private void SheepColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SheepColor.IsDropDownOpen)
            {
                if (ItemsDict.TryGetValue("Color", out _))
                {
                    ItemsDict["Color"].ModifyByte("TAG_Byte", (byte)SheepColor.SelectedIndex);
                    RefreshResult();
                }
                else
                {
                    AddCompoundTagItem("Color", new ByteTag("TAG_Byte", (byte)SheepColor.SelectedIndex));
                    RefreshResult();
                }
            }
        }

        private void SheepColor_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ItemsDict.TryGetValue("Color", out _))
            {
                ItemsDict["Color"].ModifyByte("TAG_Byte", (byte)SheepColor.SelectedIndex);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Color", new ByteTag("TAG_Byte", (byte)SheepColor.SelectedIndex));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Shulker（潜影贝）
        #region 事件
        /// <summary>
        /// The double is cast straight to byte. Values are expected to lie in 0 to 255, because C#
        /// leaves out-of-range double-to-byte results unspecified in unchecked code.
        /// </summary>
        private void ShulkerPeek_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("Peek", out _))
            {
                ItemsDict["Peek"].ModifyByte("TAG_Byte", (byte)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Peek", new ByteTag("TAG_Byte", (byte)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        /// <summary>
        /// AttachFace uses the same direct double-to-byte cast as Peek.
        /// </summary>
        private void ShulkerAttachFace_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("AttachFace", out _))
            {
                ItemsDict["AttachFace"].ModifyByte("TAG_Byte", (byte)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("AttachFace", new ByteTag("TAG_Byte", (byte)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        /// <summary>
        /// Shulker colour writes the shared Color key, the same entry the Sheep tab reads and
        /// writes.
        /// </summary>
        private void ShulkerColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ShulkerColor.IsDropDownOpen)
            {
                if (ItemsDict.TryGetValue("Color", out _))
                {
                    ItemsDict["Color"].ModifyByte("TAG_Byte", (byte)ShulkerColor.SelectedIndex);
                    RefreshResult();
                }
                else
                {
                    AddCompoundTagItem("Color", new ByteTag("TAG_Byte", (byte)ShulkerColor.SelectedIndex));
                    RefreshResult();
                }
            }
        }

        private void ShulkerColor_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ItemsDict.TryGetValue("Color", out _))
            {
                ItemsDict["Color"].ModifyByte("TAG_Byte", (byte)ShulkerColor.SelectedIndex);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Color", new ByteTag("TAG_Byte", (byte)ShulkerColor.SelectedIndex));
                RefreshResult();
            }
        }

        /// <summary>
        /// APX, APY and APZ each follow the IntTag pattern, one axis per handler.
        /// </summary>
        private void ShulkerX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("APX", out _))
            {
                ItemsDict["APX"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("APX", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void ShulkerY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("APY", out _))
            {
                ItemsDict["APY"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("APY", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void ShulkerZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("APZ", out _))
            {
                ItemsDict["APZ"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("APZ", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Slime（史莱姆）
        #region 事件
        private void SlimeOnGround_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("wasOnGround", out _))
            {
                // wasOnGround keeps its lower-case first letter, matching what the Slime tab looks
                // up.
                ItemsDict["wasOnGround"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("wasOnGround", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }

        /// <summary>
        /// Size is also written by PhantomSize_ValueChanged; both handlers edit the same entry.
        /// </summary>
        private void SlimeSize_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("Size", out _))
            {
                ItemsDict["Size"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Size", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Snowman（雪怪）
        #region 事件
        private void SnowmanPumpkin_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Pumpkin", out _))
            {
                // Pumpkin follows the byte-toggle pattern.
                ItemsDict["Pumpkin"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Pumpkin", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Vex（恼鬼）
        #region 事件
        /// <summary>
        /// BoundX, BoundY and BoundZ are written one axis at a time, matching the Vex tab's
        /// per-axis load.
        /// </summary>
        private void VexX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("BoundX", out _))
            {
                ItemsDict["BoundX"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("BoundX", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void VexY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("BoundY", out _))
            {
                ItemsDict["BoundY"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("BoundY", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void VexZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("BoundZ", out _))
            {
                ItemsDict["BoundZ"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("BoundZ", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void VexLifeTicks_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("LifeTicks", out _))
            {
                // LifeTicks follows the IntTag pattern under its own key.
                ItemsDict["LifeTicks"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("LifeTicks", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Villager（村民）
        #region 事件
        /// <summary>
        /// Acts only when the chosen value is in ProfessionList. With VillagerData present, only
        /// profession is rewritten. Otherwise a new compound is built from all three ComboBoxes,
        /// with type taken from DefaultTypeList by row and level as row plus 1, so level row 0
        /// stores 1.
        /// </summary>
        private void VillagerProfessions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (VillagerProfessions.IsDropDownOpen)
            {
                if ((ProfessionList as IList).IndexOf(VillagerProfessions.SelectedValue) != -1)
                {
                    if (ItemsDict.TryGetValue("VillagerData", out _))
                    {
                        ItemsDict["VillagerData"].ModifyString("profession", (string)ProfessionList[(ProfessionList as IList).IndexOf(VillagerProfessions.SelectedValue)]);
                        RefreshResult();
                    }
                    else
                    {
                        AddCompoundTagItem("VillagerData",
                            new CompoundTag("VillagerData",
                            new StringTag("profession", (string)ProfessionList[(ProfessionList as IList).IndexOf(VillagerProfessions.SelectedValue)]),
                            new StringTag("type", (string)DefaultTypeList[VillagerType.SelectedIndex]),
                            new IntTag("level", (int)(VillagerLevel.SelectedIndex + 1))
                            ));
                        RefreshResult();
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as the selection handler, run on right-button release so the displayed
        /// profession can be committed without opening the list.
        /// </summary>
        private void VillagerProfessions_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ((ProfessionList as IList).IndexOf(VillagerProfessions.SelectedValue) != -1)
            {
                if (ItemsDict.TryGetValue("VillagerData", out _))
                {
                    ItemsDict["VillagerData"].ModifyString("profession", (string)ProfessionList[(ProfessionList as IList).IndexOf(VillagerProfessions.SelectedValue)]);
                    RefreshResult();
                }
                else
                {
                    AddCompoundTagItem("VillagerData",
                        new CompoundTag("VillagerData",
                        new StringTag("profession", (string)ProfessionList[(ProfessionList as IList).IndexOf(VillagerProfessions.SelectedValue)]),
                        new StringTag("type", (string)DefaultTypeList[VillagerType.SelectedIndex]),
                        new IntTag("level", (int)(VillagerLevel.SelectedIndex + 1))
                        ));
                    RefreshResult();
                }
            }
        }

        /// <summary>
        /// Edits type only. When VillagerData is missing it builds the full compound, using
        /// VillagerProfessions.SelectedIndex directly, which must then be a valid position in
        /// ProfessionList.
        /// </summary>
        private void VillagerType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (VillagerType.IsDropDownOpen)
            {
                if (ItemsDict.TryGetValue("VillagerData", out _))
                {
                    ItemsDict["VillagerData"].ModifyString("type", (string)DefaultTypeList[VillagerType.SelectedIndex]);
                    RefreshResult();
                }
                else
                {
                    AddCompoundTagItem("VillagerData",
                        new CompoundTag("VillagerData",
                        new StringTag("profession", (string)ProfessionList[VillagerProfessions.SelectedIndex]),
                        new StringTag("type", (string)DefaultTypeList[VillagerType.SelectedIndex]),
                        new IntTag("level", (int)(VillagerLevel.SelectedIndex + 1))
                        ));
                    RefreshResult();
                }
            }
        }

        /// <summary>
        /// Right-click version of the type handler, under the same precondition on
        /// VillagerProfessions.SelectedIndex.
        /// </summary>
        private void VillagerType_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ItemsDict.TryGetValue("VillagerData", out _))
            {
                ItemsDict["VillagerData"].ModifyString("type", (string)DefaultTypeList[VillagerType.SelectedIndex]);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("VillagerData",
                    new CompoundTag("VillagerData",
                    new StringTag("profession", (string)ProfessionList[VillagerProfessions.SelectedIndex]),
                    new StringTag("type", (string)DefaultTypeList[VillagerType.SelectedIndex]),
                    new IntTag("level", (int)(VillagerLevel.SelectedIndex + 1))
                    ));
                RefreshResult();
            }
        }

        /// <summary>
        /// level is stored as the row plus 1, so row 4 stores 5. The load side subtracts 1 again.
        /// </summary>
        private void VillagerLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (VillagerLevel.IsDropDownOpen)
            {
                if (ItemsDict.TryGetValue("VillagerData", out _))
                {
                    ItemsDict["VillagerData"].ModifyInt("level", (int)(VillagerLevel.SelectedIndex + 1));
                    RefreshResult();
                }
                else
                {
                    AddCompoundTagItem("VillagerData",
                        new CompoundTag("VillagerData",
                        new StringTag("profession", (string)ProfessionList[VillagerProfessions.SelectedIndex]),
                        new StringTag("type", (string)DefaultTypeList[VillagerType.SelectedIndex]),
                        new IntTag("level", (int)(VillagerLevel.SelectedIndex + 1))
                        ));
                    RefreshResult();
                }
            }
        }

        /// <summary>
        /// Right-click version of the level handler, with the same plus-1 rule.
        /// </summary>
        private void VillagerLevel_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ItemsDict.TryGetValue("VillagerData", out _))
            {
                ItemsDict["VillagerData"].ModifyInt("level", (int)(VillagerLevel.SelectedIndex + 1));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("VillagerData",
                    new CompoundTag("VillagerData",
                    new StringTag("profession", (string)ProfessionList[VillagerProfessions.SelectedIndex]),
                    new StringTag("type", (string)DefaultTypeList[VillagerType.SelectedIndex]),
                    new IntTag("level", (int)(VillagerLevel.SelectedIndex + 1))
                    ));
                RefreshResult();
            }
        }

        private void VillagerXp_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("Xp", out _))
            {
                // Xp, LastRestock, LastGossipDecay and RestocksToday each follow the IntTag
                // pattern as top-level keys.
                ItemsDict["Xp"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Xp", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void VillagerLastRestock_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("LastRestock", out _))
            {
                ItemsDict["LastRestock"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("LastRestock", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void VillagerLastGossipDecay_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("LastGossipDecay", out _))
            {
                ItemsDict["LastGossipDecay"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("LastGossipDecay", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void VillagerRestocksToday_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("RestocksToday", out _))
            {
                ItemsDict["RestocksToday"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("RestocksToday", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void VillagerWilling_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Willing", out _))
            {
                // Willing follows the byte-toggle pattern.
                ItemsDict["Willing"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Willing", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }

        /// <summary>
        /// Checking adds an empty list under Inventory, shows the item grid and repaints the slot
        /// rows. Clearing removes the key and hides the grid.
        /// </summary>
        private void VillagerInventory_Click(object sender, RoutedEventArgs e)
        {
            if ((VillagerInventory.IsChecked as bool?) == true)
            {
                AddCompoundTagItem("Inventory", new EmptyListTag("Inventory"));
                VillagerItemsGrid.Visibility = Visibility.Visible;

                VillagerRefreshBtn();
            }
            else
            {
                ItemsDict.Remove("Inventory");
                VillagerItemsGrid.Visibility = Visibility.Hidden;
            }

        }

        /// <summary>
        /// Row 0 of VillagerResultListbox means append. Append is refused at 27 entries; otherwise
        /// the new entry's Slot is the current count plus 9, so the first append gets slot 9 and
        /// the 27th gets slot 35. Any other row r targets slot r − 2 and is refused if an entry
        /// already has that slot. New entries have an empty id and Count 0.
        /// </summary>
        private void VillagerAddBtn_Click(object sender, RoutedEventArgs e)
        {
            if (VillagerResultListbox.SelectedIndex == 0)
            {
                if ((ItemsDict["Inventory"] as TagListTag).value.Count == 27)
                {
                    MetroDialogSettings metroDialog = new MetroDialogSettings
                    {
                        AffirmativeButtonText = "OK",
                        NegativeButtonText = "Close",
                        AnimateHide = false,
                        DefaultButtonFocus = MessageDialogResult.Affirmative
                    };
                    System.Windows.Threading.DispatcherTimer autoCloseTimer = new System.Windows.Threading.DispatcherTimer();
                    autoCloseTimer.Interval = System.TimeSpan.FromMilliseconds(4000);
                    autoCloseTimer.Tick += (s, ev) =>
                    {
                        _ = this.HideMetroDialogAsync(dialog, metroDialog);
                        autoCloseTimer.Stop();
                    };
                    _ = this.ShowMessageAsync("Error:", "\nVillager 最多27栏物品。\n已经27栏，删除物品后可以继续", MessageDialogStyle.Affirmative, metroDialog);
                    autoCloseTimer.Start();
                    return;
                }

                (ItemsDict["Inventory"] as TagListTag).value.Add(
                    new CompoundTag("TAG_Value", new ByteTag("Slot", (byte)((ItemsDict["Inventory"] as TagListTag).value.Count + 9)), new StringTag("id", ""), new ByteTag("Count", 0))
                    );
                RefreshResult();
            }
            else
            {
                TagListTag tag = (ItemsDict["Inventory"] as TagListTag);
                int index = VillagerResultListbox.SelectedIndex - 2;

                foreach (Tag t in tag.value)
                {
                    int slot = (int)((CompoundTag)t).GetByte("Slot");
                    if (index == slot)
                    {
                        MetroDialogSettings metroDialog = new MetroDialogSettings
                        {
                            AffirmativeButtonText = "OK",
                            NegativeButtonText = "Close",
                            AnimateHide = false,
                            DefaultButtonFocus = MessageDialogResult.Affirmative
                        };
                        System.Windows.Threading.DispatcherTimer autoCloseTimer = new System.Windows.Threading.DispatcherTimer();
                        autoCloseTimer.Interval = System.TimeSpan.FromMilliseconds(4000);
                        autoCloseTimer.Tick += (s, ev) =>
                        {
                            _ = this.HideMetroDialogAsync(dialog, metroDialog);
                            autoCloseTimer.Stop();
                        };
                        _ = this.ShowMessageAsync("Error:", "生成的位置上已经有物品，不可重复生成", MessageDialogStyle.Affirmative, metroDialog);
                        autoCloseTimer.Start();
                        return;
                    }
                }

                tag.value.Add(
                    new CompoundTag("TAG_Value", new ByteTag("Slot", (byte)index), new StringTag("id", ""), new ByteTag("Count", 0))
                    );
                RefreshResult();
            }
            // Reached only after an entry was added. Both refusal paths return before repainting.
            VillagerRefreshBtn();
        }

        /// <summary>
        /// Row 0 removes the last list entry, and is refused when the list is empty. Any other row
        /// r removes the entry whose Slot is r − 2, and shows an error when no entry has it.
        /// </summary>
        private void VillagerRemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            if (VillagerResultListbox.SelectedIndex == 0)
            {
                if ((ItemsDict["Inventory"] as TagListTag).value.Count == 0)
                {
                    MetroDialogSettings metroDialog = new MetroDialogSettings
                    {
                        AffirmativeButtonText = "OK",
                        NegativeButtonText = "Close",
                        AnimateHide = false,
                        DefaultButtonFocus = MessageDialogResult.Affirmative
                    };
                    System.Windows.Threading.DispatcherTimer autoCloseTimer = new System.Windows.Threading.DispatcherTimer();
                    autoCloseTimer.Interval = System.TimeSpan.FromMilliseconds(4000);
                    autoCloseTimer.Tick += (s, ev) =>
                    {
                        _ = this.HideMetroDialogAsync(dialog, metroDialog);
                        autoCloseTimer.Stop();
                    };
                    _ = this.ShowMessageAsync("Error:", "无可删除对象\n添加物品后可继续", MessageDialogStyle.Affirmative, metroDialog);
                    autoCloseTimer.Start();
                    return;
                }
                (ItemsDict["Inventory"] as TagListTag).value.Remove(
                    (ItemsDict["Inventory"] as TagListTag).value[(ItemsDict["Inventory"] as TagListTag).value.Count - 1]
                    );
                RefreshResult();
            }
            else
            {
                TagListTag tag = (ItemsDict["Inventory"] as TagListTag);
                int index = VillagerResultListbox.SelectedIndex - 2;
                for (int i = 0; i < (ItemsDict["Inventory"] as TagListTag).value.Count; i++)
                {
                    CompoundTag item = (ItemsDict["Inventory"] as TagListTag).value[i] as CompoundTag;

                    int slot = (int)item.GetByte("Slot");
                    if (index == slot)
                    {
                        // Returns right after removing, so the loop never continues over the
                        // shifted list. The repaint after the if/else is reached only from the
                        // row-0 branch.
                        tag.remove(i);
                        RefreshResult();
                        return;
                    }
                }
                MetroDialogSettings metroDialog = new MetroDialogSettings
                {
                    AffirmativeButtonText = "OK",
                    NegativeButtonText = "Close",
                    AnimateHide = false,
                    DefaultButtonFocus = MessageDialogResult.Affirmative
                };
                System.Windows.Threading.DispatcherTimer autoCloseTimer = new System.Windows.Threading.DispatcherTimer();
                autoCloseTimer.Interval = System.TimeSpan.FromMilliseconds(4000);
                autoCloseTimer.Tick += (s, ev) =>
                {
                    _ = this.HideMetroDialogAsync(dialog, metroDialog);
                    autoCloseTimer.Stop();
                };
                _ = this.ShowMessageAsync("Error:", "未生成物品的位置不支持移除", MessageDialogStyle.Affirmative, metroDialog);
                autoCloseTimer.Start();
                return;
            }
            VillagerRefreshBtn();
        }

        /// <summary>
        /// Checking adds an Offers compound holding an empty Recipes list, shows the grid and
        /// repaints the offer rows. Clearing removes Offers and hides the grid.
        /// </summary>
        private void VillagerOffers_Click(object sender, RoutedEventArgs e)
        {
            if ((VillagerOffers.IsChecked as bool?) == true)
            {
                AddCompoundTagItem("Offers", new CompoundTag("Offers", new ListTag("Recipes")));

                VillagerOfferGrid.Visibility = Visibility.Visible;
                VillagerOfferRefreshBtn();
            }
            else
            {
                ItemsDict.Remove("Offers");
                VillagerOfferGrid.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// An existing Gossips entry is kept when the toggle is turned on, so earlier gossip
        /// entries survive. Turning it off deletes the key outright.
        /// </summary>
        private void VillagerGossips_Click(object sender, RoutedEventArgs e)
        {
            if ((VillagerGossips.IsChecked as bool?) == true)
            {
                // 确保目标结构存在
                if (!ItemsDict.TryGetValue("Gossips", out var gossipsTag))
                {
                    gossipsTag = new TagListTag("Gossips");
                    AddCompoundTagItem("Gossips", gossipsTag);
                }

                VillagerGossipsGrid.Visibility = Visibility.Visible;
                VillagerGossipsRefreshBtn();
            }
            else
            {
                ItemsDict.Remove("Gossips");
                VillagerGossipsGrid.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Row 0's Content is the chosen row number as text, with - meaning none chosen. The path
        /// is Offers &gt; TAG_List[0] &gt; compound[0] &gt; TAG_Value. Slot is stored as the
        /// character code of the text's first character, so "5" is stored as 53. A slot whose
        /// decoded text equals the chosen text is refused.
        /// </summary>
        private void VillagerOfferAddBtn_Click(object sender, RoutedEventArgs e)
        {
            string itemIndex = (VillagerOfferListbox.Items.GetItemAt(0) as ListBoxItem).Content as string;
            if (itemIndex == "-")
            {
                MetroDialogSettings metroDialog = new MetroDialogSettings
                {
                    AffirmativeButtonText = "OK",
                    NegativeButtonText = "Close",
                    AnimateHide = false,
                    DefaultButtonFocus = MessageDialogResult.Affirmative
                };
                System.Windows.Threading.DispatcherTimer autoCloseTimer = new System.Windows.Threading.DispatcherTimer();
                autoCloseTimer.Interval = System.TimeSpan.FromMilliseconds(4000);
                autoCloseTimer.Tick += (s, ev) =>
                {
                    _ = this.HideMetroDialogAsync(dialog, metroDialog);
                    autoCloseTimer.Stop();
                };
                _ = this.ShowMessageAsync("Error:", "生成的项目不可为空", MessageDialogStyle.Affirmative, metroDialog);
                autoCloseTimer.Start();
                return;
            }

            TagListTag list = (((ItemsDict["Offers"] as CompoundTag).getList("TAG_List", 0) as TagListTag).getCompound(0) as CompoundTag).getList("TAG_Value", 0) as TagListTag;
            foreach (CompoundTag listItem in list.value)
            {
                string slotByte = Encoding.UTF8.GetString(listItem.getValue(0, "Slot").getData());
                if (itemIndex == slotByte)
                {
                    MetroDialogSettings metroDialog = new MetroDialogSettings
                    {
                        AffirmativeButtonText = "OK",
                        NegativeButtonText = "Close",
                        AnimateHide = false,
                        DefaultButtonFocus = MessageDialogResult.Affirmative
                    };
                    System.Windows.Threading.DispatcherTimer autoCloseTimer = new System.Windows.Threading.DispatcherTimer();
                    autoCloseTimer.Interval = System.TimeSpan.FromMilliseconds(4000);
                    autoCloseTimer.Tick += (s, ev) =>
                    {
                        _ = this.HideMetroDialogAsync(dialog, metroDialog);
                        autoCloseTimer.Stop();
                    };
                    _ = this.ShowMessageAsync("Error:", "可替换生成的项目不可位于同", MessageDialogStyle.Affirmative, metroDialog);
                    autoCloseTimer.Start();
                    return;
                }
            }

            (((ItemsDict["Offers"] as CompoundTag).getList("TAG_List", 0) as TagListTag).getCompound(0) as CompoundTag).getList("TAG_Value", 0).add(
                new CompoundTag("TAG_Value",
                        new ByteTag("Slot", (byte)(new ByteTag("", (byte)Encoding.UTF8.GetBytes(itemIndex)[0]))),
                        new StringTag("id", "minecraft:air"),
                        new ByteTag("Count", 1)
                        )
                    );
            RefreshResult();
            VillagerOfferRefreshBtn();
        }

        /// <summary>
        /// Refuses when any entry is already named after VillagerGossipsTarget's text. Otherwise it
        /// adds one entry whose IntArrayTag is named by that text and holds GossipBytes of the
        /// chosen type row and value, with a cleared value box counting as 0.
        /// </summary>
        private void VillagerGossipsAddBtn_Click(object sender, RoutedEventArgs e)
        {
            TagListTag gossipsOut = ItemsDict["Gossips"] as TagListTag;

            int isInside = 0;
            for (int i = 0; i < gossipsOut.value.Count; i++)
            {
                if (gossipsOut.value[i].value.Name == VillagerGossipsTarget.Text)
                {
                    isInside++;
                }
            }

            if (isInside > 0)
            {
                MetroDialogSettings metroDialog = new MetroDialogSettings
                {
                    AffirmativeButtonText = "OK",
                    NegativeButtonText = "Close",
                    AnimateHide = false,
                    DefaultButtonFocus = MessageDialogResult.Affirmative
                };
                System.Windows.Threading.DispatcherTimer autoCloseTimer = new System.Windows.Threading.DispatcherTimer();
                autoCloseTimer.Interval = System.TimeSpan.FromMilliseconds(4000);
                autoCloseTimer.Tick += (s, ev) =>
                {
                    _ = this.HideMetroDialogAsync(dialog, metroDialog);
                    autoCloseTimer.Stop();
                };
                _ = this.ShowMessageAsync("Error:", "已有生成的对象，请先移除已有对象完成一次生成", MessageDialogStyle.Affirmative, metroDialog);
                autoCloseTimer.Start();
                return;
            }

            gossipsOut.add(new CompoundTag("TAG_Value",
                    new IntArrayTag(VillagerGossipsTarget.Text, GossipBytes(VillagerGossipsType.SelectedIndex, (int)(VillagerGossipsValue.Value ?? 0)))
                ));

            RefreshResult();
            VillagerGossipsRefreshBtn();
        }

        /// <summary>
        /// Listbox row k maps to list position k − 1, so selecting row 3 removes element 2. When no
        /// position matches, for example with row 0 selected or an empty list, an error dialog is
        /// shown instead.
        /// </summary>
        private void VillagerOfferRemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < (((ItemsDict["Offers"] as CompoundTag).getList("TAG_List", 0) as TagListTag).getCompound(0) as CompoundTag).getList("TAG_Value", 0).size(); i++)
            {
                if (i + 1 == VillagerOfferListbox.SelectedIndex)
                {
                    (((ItemsDict["Offers"] as CompoundTag).getList("TAG_List", 0) as TagListTag).getCompound(0) as CompoundTag).getList("TAG_Value", 0).remove(i);
                    RefreshResult();
                    VillagerOfferRefreshBtn();
                    return;
                }
            }
            MetroDialogSettings metroDialog = new MetroDialogSettings
            {
                AffirmativeButtonText = "OK",
                NegativeButtonText = "Close",
                AnimateHide = false,
                DefaultButtonFocus = MessageDialogResult.Affirmative
            };
            System.Windows.Threading.DispatcherTimer autoCloseTimer = new System.Windows.Threading.DispatcherTimer();
            autoCloseTimer.Interval = System.TimeSpan.FromMilliseconds(4000);
            autoCloseTimer.Tick += (s, ev) =>
            {
                _ = this.HideMetroDialogAsync(dialog, metroDialog);
                autoCloseTimer.Stop();
            };
            _ = this.ShowMessageAsync("Error:", "无生成的项目，生成后才可删除", MessageDialogStyle.Affirmative, metroDialog);
            autoCloseTimer.Start();
        }

        /// <summary>
        /// Removes the last Gossips entry, not the selected one, once the guard on the list's count
        /// and on the last entry's Value is passed. This fits VillagerGossipsRefreshBtn, which lets
        /// the buttons add only to an empty list.
        /// </summary>
        private void VillagerGossipsRemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            string targetName = VillagerGossipsListbox.GetListBoxData(VillagerGossipsListbox.SelectedIndex + 1, "");
            TagListTag list = ItemsDict["Gossips"] as TagListTag;

            if (list.value.Count <= 0 || list.value[list.value.Count - 1].value.Value != "")
            {
                MetroDialogSettings metroDialog = new MetroDialogSettings
                {
                    AffirmativeButtonText = "OK",
                    NegativeButtonText = "Close",
                    AnimateHide = false,
                    DefaultButtonFocus = MessageDialogResult.Affirmative
                };
                System.Windows.Threading.DispatcherTimer autoCloseTimer = new System.Windows.Threading.DispatcherTimer();
                autoCloseTimer.Interval = System.TimeSpan.FromMilliseconds(4000);
                autoCloseTimer.Tick += (s, ev) =>
                {
                    _ = this.HideMetroDialogAsync(dialog, metroDialog);
                    autoCloseTimer.Stop();
                };
                _ = this.ShowMessageAsync("Error:", "无生成的项目，生成后才可删除", MessageDialogStyle.Affirmative, metroDialog);
                autoCloseTimer.Start();
                return;
            }

            list.remove(list.value[list.value.Count - 1]);

            RefreshResult();
            VillagerGossipsRefreshBtn();
        }

        private void VillagerGossipsType_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the selected entry's inner list with a single compound. It holds an IntArrayTag
        /// named by the selected row's target text, with type and value as two big-endian ints, the
        /// same layout GossipBytes returns. The value box is cast from double? with no fallback, so
        /// it must hold a number.
        /// </summary>
        private void VillagerGossipsType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (VillagerGossipsType.IsDropDownOpen)
            {
                //TAG_List(0) > TAG_Compound(0) > TAG_Value(key) > TAG_Int_Array(Type) > TAG_Int_Int(value) > Type
                //                                             > TAG_String(Target)
                TagListTag list = (ItemsDict["Gossips"] as TagListTag).value[VillagerGossipsListbox.SelectedIndex].value.TagList;
                string target = VillagerGossipsListbox.GetListBoxData(VillagerGossipsListbox.SelectedIndex + 1, "");
                int type = VillagerGossipsType.SelectedIndex;
                int value = (int)VillagerGossipsValue.Value;
                list.value.Clear();
                list.add(new CompoundTag("TAG_Value",
                        new IntArrayTag(target, new byte[] {
                            (byte)(type >> 24),  // 从高到低提取 4 个 byte
                            (byte)(type >> 16),
                            (byte)(type >> 8),
                            (byte)type,
                            (byte)(value >> 24), // 从高到低提取 4 个 byte
                            (byte)(value >> 16),
                            (byte)(value >> 8),
                            (byte)value       }
                            )));

                RefreshResult();
            }
        }

        /// <summary>
        /// Skipped while Gossips is empty. Otherwise the selected entry's inner list is cleared and
        /// rebuilt from the current type and the new value, with a cleared box counting as 0.
        /// Gossips must exist in ItemsDict, as the indexer throws otherwise.
        /// </summary>
        private void VillagerGossipsValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if ((ItemsDict["Gossips"] as TagListTag).value.Count > 0)
            {
                //TAG_List(0) > TAG_Compound(0) > TAG_Value(key) > TAG_Int_Array(Type) > TAG_Int_Int(value) > Type
                TagListTag list = (ItemsDict["Gossips"] as TagListTag).value[VillagerGossipsListbox.SelectedIndex].value.TagList;
                string target = VillagerGossipsListbox.GetListBoxData(VillagerGossipsListbox.SelectedIndex + 1, "");
                list.value.Clear();
                list.add(new CompoundTag("TAG_Value",
                        new IntArrayTag(target, GossipBytes(VillagerGossipsType.SelectedIndex, (int)(((NumericUpDown)sender).Value ?? 0)))));

                RefreshResult();
            }
        }

        /// <summary>
        /// Renames the first tag of the selected entry's inner list to the text as typed. The type
        /// and value bytes are left as they were.
        /// </summary>
        private void VillagerGossipsTarget_TextChanged(object sender, TextChangedEventArgs e)
        {
            if ((ItemsDict["Gossips"] as TagListTag).value.Count > 0)
            {
                //TAG_List(0) > TAG_Compound(0) > TAG_Value(key) > TAG_Int_Array(Type) > TAG_Int_Int(value) > Type
                //                                             > TAG_String(Target)
                TagListTag temp = (ItemsDict["Gossips"] as TagListTag).value[VillagerGossipsListbox.SelectedIndex].value.TagList;
                temp.value[0].value.Name = ((TextBox)sender).Text;

                RefreshResult();
            }
        }

        #endregion
        #region 方法
        /// <summary>
        /// Repaints the inventory rows of VillagerResultListbox. With entries present, rows whose
        /// position lines up with an entry's Slot are made transparent; with none, rows 1 to 27 are
        /// painted orange-red. Inventory must exist as a TagListTag, as the indexer and the cast
        /// throw otherwise.
        /// </summary>
        private void VillagerRefreshBtn()
        {
            int removed = 2;
            if (((TagListTag)ItemsDict["Inventory"]).value.Count > 0)
            {
                for (int i = 0; i < ((TagListTag)ItemsDict["Inventory"]).value.Count; i++)
                {
                    int temp = 3;
                    while (temp <= 29)
                    {
                        CompoundTag inside = ((TagListTag)ItemsDict["Inventory"]).getCompound(i);
                        byte insideA = ((ByteTag)inside.getValue(0, "Slot")).getData();
                        int iSlot = insideA + removed;

                        if (temp == iSlot)
                        {
                            ListBoxItem item = VillagerResultListbox.Items.GetItemAt(temp - 1) as ListBoxItem;
                            item.Background = Brushes.Transparent;
                            temp = 29;
                            removed += temp - 1;
                        }
                        if (temp == 29 && removed < VillagerResultListbox.Items.Count)
                        {
                            removed++;
                            ListBoxItem item = VillagerResultListbox.Items.GetItemAt(temp - 1) as ListBoxItem;
                            item.Background = Brushes.OrangeRed;
                        }

                        temp++;
                    }
                }
            }
            else if (((TagListTag)ItemsDict["Inventory"]).value.Count == 0)
            {
                // Row 0 is the append row and is left as it is; rows 1 to 27 are the slot rows.
                for (int i = 1; i < 28; i++)
                {
                    ListBoxItem item = VillagerResultListbox.Items.GetItemAt(i) as ListBoxItem;
                    item.Background = Brushes.OrangeRed;
                }
            }
            else if (((TagListTag)ItemsDict["Inventory"]).value.Count >= 27)
            {
                for (int i = 1; i < 28; i++)
                {
                    ListBoxItem item = VillagerResultListbox.Items.GetItemAt(i) as ListBoxItem;
                    item.Background = Brushes.Transparent;
                }
            }
        }

        /// <summary>
        /// Same painting scheme for VillagerOfferListbox rows 1 to 15. Each Slot is decoded from
        /// its stored character code, so a Slot byte of 53 becomes "5" and then 5 through
        /// Convert.ToInt32.
        /// </summary>
        private void VillagerOfferRefreshBtn()
        {
            int removed = 1;
            if (((((ItemsDict["Offers"] as CompoundTag).getList("TAG_List", 0) as TagListTag).getCompound(0) as CompoundTag).getList("TAG_Value", 0) as TagListTag).value.Count > 0)
            {
                for (int i = 0; i < (((ItemsDict["Offers"] as CompoundTag).getList("TAG_List", 0) as TagListTag).getCompound(0) as CompoundTag).getList("TAG_Value", 0).value.Count; i++)
                {
                    int temp = 1;
                    while (temp <= 16)
                    {
                        CompoundTag inside = (((ItemsDict["Offers"] as CompoundTag).getList("TAG_List", 0) as TagListTag).getCompound(0) as CompoundTag).getList("TAG_Value", 0).getCompound(i);
                        byte insideA = inside.getValue(0, "Slot").getData();
                        int iSlot = Convert.ToInt32(Encoding.UTF8.GetString(new[] { insideA }));
                        if (temp == iSlot)
                        {
                            ListBoxItem item = VillagerOfferListbox.Items.GetItemAt(temp) as ListBoxItem;
                            item.Background = Brushes.Transparent;
                            temp = 16;
                            removed += temp;
                        }
                        if (temp == 16 && removed < VillagerOfferListbox.Items.Count)
                        {
                            removed++;
                            ListBoxItem item = VillagerOfferListbox.Items.GetItemAt(temp) as ListBoxItem;
                            item.Background = Brushes.OrangeRed;
                        }

                        temp++;
                    }
                }
            }
            else if ((((((ItemsDict["Offers"] as CompoundTag).getList("TAG_List", 0) as TagListTag).getCompound(0) as CompoundTag).getList("TAG_Value", 0) as TagListTag).value.Count == 0))
            {
                for (int i = 1; i < 16; i++)
                {
                    ListBoxItem item = VillagerOfferListbox.Items.GetItemAt(i) as ListBoxItem;
                    item.Background = Brushes.OrangeRed;
                }
            }
            else if ((((((ItemsDict["Offers"] as CompoundTag).getList("TAG_List", 0) as TagListTag).getCompound(0) as CompoundTag).getList("TAG_Value", 0) as TagListTag).value.Count >= 15))
            {
                for (int i = 1; i < 16; i++)
                {
                    ListBoxItem item = VillagerOfferListbox.Items.GetItemAt(i) as ListBoxItem;
                    item.Background = Brushes.Transparent;
                }
            }
        }

        /// <summary>
        /// Resets every row to a translucent dark grey (#4C323232) and records each row's Content
        /// text. Rows whose text names an existing gossip entry then turn transparent. Add is
        /// enabled only while Gossips is empty and Remove only while it has entries.
        /// </summary>
        private void VillagerGossipsRefreshBtn()
        {
            List<string> gossips = new List<string>();
            for (int i = 0; i < VillagerGossipsListbox.Items.Count; i++)
            {
                ListBoxItem gossip = VillagerGossipsListbox.Items.GetItemAt(i) as ListBoxItem;
                gossip.Background = (Brush)new BrushConverter().ConvertFromString("#4C323232");
                gossips.Add(gossip.Content as string);
            }
            if ((ItemsDict["Gossips"] as TagListTag).value.Count > 0)
            {
                for (int i = 0; i < (ItemsDict["Gossips"] as TagListTag).value.Count; i++)
                {
                    if (gossips.IndexOf((ItemsDict["Gossips"] as TagListTag).value[i].value.Name) != -1)
                    {
                        ListBoxItem gossip = VillagerGossipsListbox.Items.GetItemAt(gossips.IndexOf((ItemsDict["Gossips"] as TagListTag).value[i].value.Name)) as ListBoxItem;
                        gossip.Background = Brushes.Transparent;
                    }
                }
                VillagerGossipsAddBtn.IsEnabled = false;
                VillagerGossipsRemoveBtn.IsEnabled = true;
            }
            else
            {
                VillagerGossipsAddBtn.IsEnabled = true;
                VillagerGossipsRemoveBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// Packs type and value as two big-endian 32-bit ints, high byte first. Type 2 with value
        /// 300 gives 0,0,0,2,0,0,1,44, since 300 is 0x012C. A value of -1 gives four 255 bytes.
        /// </summary>
        private static byte[] GossipBytes(int type, int value)
        {
            return new byte[] {
                (byte)(type >> 24), (byte)(type >> 16), (byte)(type >> 8), (byte)type,
                (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
        #endregion
        #endregion
        #region Wandering Trader（旅商村民）
        #region 事件
        /// <summary>
        /// WanderTargetX, WanderTargetY and WanderTargetZ are written one axis at a time, each
        /// handler touching only its own key.
        /// </summary>
        private void TraderWanderTargetX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("WanderTargetX", out _))
            {
                ItemsDict["WanderTargetX"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("WanderTargetX", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void TraderWanderTargetY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("WanderTargetY", out _))
            {
                ItemsDict["WanderTargetY"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("WanderTargetY", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void TraderWanderTargetZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("WanderTargetZ", out _))
            {
                ItemsDict["WanderTargetZ"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("WanderTargetZ", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        /// <summary>
        /// Shares DespawnDelay with the Llama tab; both handlers edit the same entry.
        /// </summary>
        private void TraderDespawnDelay_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("DespawnDelay", out _))
            {
                ItemsDict["DespawnDelay"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("DespawnDelay", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Golem（铁傀儡）
        #region 事件
        private void GolemPlayerCreated_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("PlayerCreated", out _))
            {
                // PlayerCreated follows the byte-toggle pattern.
                ItemsDict["PlayerCreated"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("PlayerCreated", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Wither（凋零）
        #region 事件
        private void WitherInvul_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("Invul", out _))
            {
                // Invul follows the IntTag pattern.
                ItemsDict["Invul"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Invul", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Wolf（狼）
        #region 事件
        private void WolfAngry_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("Angry", out _))
            {
                // Angry follows the byte-toggle pattern.
                ItemsDict["Angry"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Angry", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }

        /// <summary>
        /// An existing CollarColor is changed with ModifyInt on its TAG_Byte child, while a new one
        /// is added as a ByteTag from the row cast to byte. The Cat tab writes the same key.
        /// </summary>
        private void WolfCollarColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (WolfCollarColor.IsDropDownOpen)
            {
                if (ItemsDict.TryGetValue("CollarColor", out _))
                {
                    ItemsDict["CollarColor"].ModifyInt("TAG_Byte", (int)WolfCollarColor.SelectedIndex);
                    RefreshResult();
                }
                else
                {
                    AddCompoundTagItem("CollarColor", new ByteTag("TAG_Byte", (byte)WolfCollarColor.SelectedIndex));
                    RefreshResult();
                }
            }
        }

        /// <summary>
        /// Right-click version of the collar handler, using the same two forms for existing and new
        /// keys.
        /// </summary>
        private void WolfCollarColor_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ItemsDict.TryGetValue("CollarColor", out _))
            {
                ItemsDict["CollarColor"].ModifyInt("TAG_Byte", (int)WolfCollarColor.SelectedIndex);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("CollarColor", new ByteTag("TAG_Byte", (byte)WolfCollarColor.SelectedIndex));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Zombie（僵尸）
        #region 事件
        /// <summary>
        /// IsBaby is written through ModifyBoolean or a BooleanTag under a TAG_Byte child. The
        /// Zombie tab reads it back with GetBoolean.
        /// </summary>
        private void ZombieIsBaby_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("IsBaby", out _))
            {
                ItemsDict["IsBaby"].ModifyBoolean("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("IsBaby", new BooleanTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked));
                RefreshResult();
            }
        }

        private void ZombieCanBreakDoor_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("CanBreakDoors", out _))
            {
                // CanBreakDoors follows the byte-toggle pattern.
                ItemsDict["CanBreakDoors"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("CanBreakDoors", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Drowned（溺尸）
        #region 事件
        private void DrownedConversionTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("DrownedConversionTime", out _))
            {
                // DrownedConversionTime and InWaterTime each follow the IntTag pattern.
                ItemsDict["DrownedConversionTime"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("DrownedConversionTime", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void InWaterTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("InWaterTime", out _))
            {
                ItemsDict["InWaterTime"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("InWaterTime", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Pig Zombie（僵尸猪人）
        #region 事件
        private void PigmanAnger_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("Anger", out _))
            {
                // Anger follows the IntTag pattern.
                ItemsDict["Anger"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Anger", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        /// <summary>
        /// Empty text removes hurtBy. Any other text is stored exactly as typed, spaces included.
        /// </summary>
        private void PigmanHurtBy_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textbox = sender as TextBox;
            if (textbox.Text == "")
            {
                RemoveCompoundTagItemTag("hurtBy");
            }
            else
            {
                AddCompoundTagItem("hurtBy",
                    new StringTag("TAG_String", textbox.Text)
                    );
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Zombie_Villager（僵尸村民）
        #region 事件
        /// <summary>
        /// Stores the row index as the profession number, the inverse of the load side's direct use
        /// as an index.
        /// </summary>
        private void ZombieVillagerProfession_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ZombieVillagerProfession.IsDropDownOpen)
            {
                if (ItemsDict.TryGetValue("Profession", out _))
                {
                    ItemsDict["Profession"].ModifyInt("TAG_Int", (int)ZombieVillagerProfession.SelectedIndex);
                    RefreshResult();
                }
                else
                {
                    AddCompoundTagItem("Profession", new IntTag("TAG_Int", (int)ZombieVillagerProfession.SelectedIndex));
                    RefreshResult();
                }
            }
        }

        private void ZombieVillagerProfession_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ItemsDict.TryGetValue("Profession", out _))
            {
                ItemsDict["Profession"].ModifyInt("TAG_Int", (int)ZombieVillagerProfession.SelectedIndex);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Profession", new IntTag("TAG_Int", (int)ZombieVillagerProfession.SelectedIndex));
                RefreshResult();
            }
        }

        private void ZombieVillagerConversionTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("ConversionTime", out _))
            {
                // ConversionTime follows the IntTag pattern.
                ItemsDict["ConversionTime"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("ConversionTime", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        /// <summary>
        /// Same rules as HorseUuid_TextChanged, for ConversionPlayer: text with / is ignored, empty
        /// text removes the key, and other text is stored trimmed.
        /// </summary>
        private void ZombieVillagerUuid_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textbox = sender as TextBox;
            if (textbox.Text.Contains("/") == false)
            {
                if (textbox.Text == "")
                {
                    RemoveCompoundTagItemTag("ConversionPlayer");
                    RefreshResult();
                }
                else
                {
                    AddCompoundTagItem("ConversionPlayer",
                        new StringTag("TAG_String", textbox.Text.Trim())
                        );
                    RefreshResult();
                }
            }
        }
        #endregion
        #endregion
        #region Fish（鱼科生物）
        #region 事件
        /// <summary>
        /// The sender here is a CheckBox, not a ToggleSwitch. Presence encodes true: checked stores
        /// 1, and cleared removes the key.
        /// </summary>
        private void FishFromBucket_Click(object sender, RoutedEventArgs e)
        {
            if ((bool)((CheckBox)sender).IsChecked)
            {
                AddCompoundTagItem("FromBucket", new ByteTag("TAG_Byte", 1));
                RefreshResult();
            }
            else if (ItemsDict.TryGetValue("FromBucket", out _))
            {
                ItemsDict.Remove("FromBucket");
                RefreshResult();
            }
        }

        /// <summary>
        /// Clears the low byte with 0xFFFFFF00 and ORs in the new shape, so from 0x01020304 a shape
        /// of 7 gives 0x01020307. unchecked is needed because 0xFFFFFF00 does not fit in int as a
        /// constant. A value above 255 is not masked and spills into the pattern bits, so 256 sets
        /// bit 8. A new tag keeps the low 16 bits.
        /// </summary>
        private void FishVariantShape_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("BucketVariantTag", out _))
            {
                int temp = ItemsDict["BucketVariantTag"].GetInt("TAG_Int") & unchecked((int)0xFFFFFF00);
                ItemsDict["BucketVariantTag"].ModifyInt("TAG_Int", temp | ((int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("BucketVariantTag", new IntTag("TAG_Int", ((int)(((NumericUpDown)sender).Value ?? 0) & 0xFFFF)));
                RefreshResult();
            }
        }

        /// <summary>
        /// Clears bits 8–15 and ORs in the value shifted left by 8. From 0x01020304, a pattern of 9
        /// gives 0x01020904; a new tag holds only this byte.
        /// </summary>
        private void FishVariantPattern_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("BucketVariantTag", out _))
            {
                int temp = ItemsDict["BucketVariantTag"].GetInt("TAG_Int") & unchecked((int)0xFFFF00FF);
                ItemsDict["BucketVariantTag"].ModifyInt("TAG_Int", temp | (((int)(((NumericUpDown)sender).Value ?? 0) << 8)));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("BucketVariantTag", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0) << 8));
                RefreshResult();
            }
        }

        /// <summary>
        /// Same for bits 16–23: from 0x01020304, a colour of 6 gives 0x01060304.
        /// </summary>
        private void FishVariantColor_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("BucketVariantTag", out _))
            {
                int temp = ItemsDict["BucketVariantTag"].GetInt("TAG_Int") & unchecked((int)0xFF00FFFF);
                ItemsDict["BucketVariantTag"].ModifyInt("TAG_Int", temp | (((int)(((NumericUpDown)sender).Value ?? 0) << 16)));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("BucketVariantTag", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0) << 16));
                RefreshResult();
            }
        }

        /// <summary>
        /// Clears the top byte with 0x00FFFFFF, which fits in int and needs no unchecked, then
        /// shifts the value into bits 24–31. Values of 128 or more make the int negative: 200
        /// &lt;&lt; 24 is -939524096, yet the load side's mask recovers 200.
        /// </summary>
        private void FishVariantColorForThePattern_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("BucketVariantTag", out _))
            {
                int temp = ItemsDict["BucketVariantTag"].GetInt("TAG_Int") & 0x00FFFFFF;
                ItemsDict["BucketVariantTag"].ModifyInt("TAG_Int", temp | (((int)(((NumericUpDown)sender).Value ?? 0) << 24)));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("BucketVariantTag", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0) << 24));
                RefreshResult();
            }
        }

        /// <summary>
        /// Ignores right-clicks with nothing selected. Otherwise it stores the row index and runs
        /// RefreshResult once after either branch.
        /// </summary>
        private void FishPuffState_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (FishPuffState.SelectedIndex >= 0)
            {
                if (ItemsDict.TryGetValue("PuffState", out _))
                {
                    ItemsDict["PuffState"].ModifyInt("TAG_Int", (int)FishPuffState.SelectedIndex);
                }
                else
                {
                    AddCompoundTagItem("PuffState", new IntTag("TAG_Int", (int)FishPuffState.SelectedIndex));
                }

                RefreshResult();
            }
        }

        /// <summary>
        /// Same write as the right-click handler, limited to choices made while the list is open
        /// and a row is selected.
        /// </summary>
        private void FishPuffState_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (FishPuffState.IsDropDownOpen && FishPuffState.SelectedIndex >= 0)
            {
                if (ItemsDict.TryGetValue("PuffState", out _))
                {
                    ItemsDict["PuffState"].ModifyInt("TAG_Int", (int)FishPuffState.SelectedIndex);
                }
                else
                {
                    AddCompoundTagItem("PuffState", new IntTag("TAG_Int", (int)FishPuffState.SelectedIndex));
                }

                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Turtle（海龟）
        #region 事件
        /// <summary>
        /// Each axis handler writes only its own key, while the Turtle tab reads HomePosY and
        /// HomePosZ with the indexer whenever HomePosX exists.
        /// </summary>
        private void TurtleHomePosX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("HomePosX", out _))
            {
                ItemsDict["HomePosX"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("HomePosX", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void TurtleHomePosY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("HomePosY", out _))
            {
                ItemsDict["HomePosY"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("HomePosY", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void TurtleHomePosZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("HomePosZ", out _))
            {
                ItemsDict["HomePosZ"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("HomePosZ", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        /// <summary>
        /// TravelPosX, TravelPosY and TravelPosZ follow the same per-axis rule as the home
        /// position.
        /// </summary>
        private void TurtleTravelPosX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("TravelPosX", out _))
            {
                ItemsDict["TravelPosX"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("TravelPosX", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void TurtleTravelPosY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("TravelPosY", out _))
            {
                ItemsDict["TravelPosY"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("TravelPosY", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void TurtleTravelPosZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("TravelPosZ", out _))
            {
                ItemsDict["TravelPosZ"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("TravelPosZ", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void TurtleHasEgg_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("HasEgg", out _))
            {
                // HasEgg follows the byte-toggle pattern.
                ItemsDict["HasEgg"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("HasEgg", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Phantom（幻翼）
        #region 事件
        /// <summary>
        /// AX, AY and AZ are written per axis, while the Phantom tab reads all three once AX
        /// exists.
        /// </summary>
        private void PhantomX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("AX", out _))
            {
                ItemsDict["AX"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("AX", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void PhantomY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("AY", out _))
            {
                ItemsDict["AY"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("AY", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void PhantomZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("AZ", out _))
            {
                ItemsDict["AZ"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("AZ", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        /// <summary>
        /// Writes the Size key that the Slime tab also uses.
        /// </summary>
        private void PhantomSize_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("Size", out _))
            {
                ItemsDict["Size"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("Size", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion
        #region Dolphin（海豚）
        #region 事件
        private void DolphinGotFish_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("GotFish", out _))
            {
                // GotFish and CanFindTreasure follow the byte-toggle pattern.
                ItemsDict["GotFish"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("GotFish", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }

        private void DolphinCanFindTreasure_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsDict.TryGetValue("CanFindTreasure", out _))
            {
                ItemsDict["CanFindTreasure"].ModifyByte("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0);
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("CanFindTreasure", new ByteTag("TAG_Byte", (bool)((ToggleSwitch)sender).IsChecked ? (byte)1 : (byte)0));
                RefreshResult();
            }
        }

        /// <summary>
        /// TreasurePosX, TreasurePosY and TreasurePosZ are written per axis, while the Dolphin tab
        /// reads all three once TreasurePosX exists.
        /// </summary>
        private void DolphinX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("TreasurePosX", out _))
            {
                ItemsDict["TreasurePosX"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("TreasurePosX", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void DolphinY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("TreasurePosY", out _))
            {
                ItemsDict["TreasurePosY"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("TreasurePosY", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }

        private void DolphinZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (ItemsDict.TryGetValue("TreasurePosZ", out _))
            {
                ItemsDict["TreasurePosZ"].ModifyInt("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0));
                RefreshResult();
            }
            else
            {
                AddCompoundTagItem("TreasurePosZ", new IntTag("TAG_Int", (int)(((NumericUpDown)sender).Value ?? 0)));
                RefreshResult();
            }
        }
        #endregion
        #endregion

        #region 核心公用

        #region 事件
        /// <summary>
        /// Swaps the link colour to AccentColorBrush5 while the pointer is over it. FindResource
        /// throws when the key is missing, and the empty catch then leaves the colour unchanged.
        /// </summary>
        private void ReturnToMain_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                ReturnToMain.Foreground = (Brush)Application.Current.FindResource("AccentColorBrush5");
            }
            catch { }
        }

        /// <summary>
        /// Restores AccentColorBrush when the pointer leaves, under the same missing-resource rule.
        /// </summary>
        private void ReturnToMain_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                ReturnToMain.Foreground = (Brush)Application.Current.FindResource("AccentColorBrush");
            }
            catch { }
        }

        /// <summary>
        /// Calls RendEffect on the main window, hides this window rather than closing it so the
        /// instance and its ItemsDict remain, and shows the main window last.
        /// </summary>
        private void ReturnToMain_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MainWindow Main = Application.Current.MainWindow as MainWindow;

            Main.RendEffect();
            Hide();
            Main.Show();
        }

        #endregion
        #endregion
    }
}
