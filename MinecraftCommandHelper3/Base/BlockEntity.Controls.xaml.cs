/*
 * Builds the BlockEntity window's control tree in code rather than markup. InitializeComponent
 * creates one tab control and adds one tab per block kind through AddTab. It fills each tab's
 * panel through Add, lays out inventory and sign slots through NewSlotGrid and AddSlot, and
 * subscribes the handlers named for each control. The fields below are the state shared with the
 * rest of the partial class, and they stay null until InitializeComponent has run. MobsPanel must
 * exist before the first AddTab call, because every tab is appended to it.
 */
using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace MinecraftCommandHelper3.Base
{
    public partial class BlockEntity : MetroWindow
    {
        /// <summary>
        /// Tab control that holds every tab, in the order AddTab is called, so the General tab is
        /// item 0 and Banner is item 1.
        /// </summary>
        internal MetroAnimatedSingleRowTabControl MobsPanel;
        internal NumericUpDown X;
        internal NumericUpDown Y;
        internal NumericUpDown Z;
        internal ToggleSwitch Id;

        internal MetroTabItem BannerTab;
        internal ToggleSwitch Banner;
        internal TextBox BannerCustomName;

        internal MetroTabItem BeaconTab;
        internal TextBox BeaconLock;
        internal NumericUpDown BeaconLevels;
        internal ToggleSwitch BeaconPrimary;
        internal ToggleSwitch BeaconSecondary;

        internal MetroTabItem BedTab;
        internal ComboBox Bed;

        internal MetroTabItem BeehiveTab;
        internal NumericUpDown BeehiveX;
        internal NumericUpDown BeehiveY;
        internal NumericUpDown BeehiveZ;
        /// <summary>
        /// Because this is a Grid, each Add call into it appends an auto-height row, so these five
        /// controls stack vertically instead of overlapping in row 0.
        /// </summary>
        internal Grid BeehiveGrid;
        internal NumericUpDown BeehiveMinOccupationTicks;
        internal NumericUpDown BeehiveTicksInHive;
        internal ToggleSwitch BeehiveBee;
        internal Button BeehiveAddBtn;
        internal Button BeehiveRemoveBtn;
        internal ListBox BeehiveResultListbox;

        internal MetroTabItem BrewingStandTab;
        internal TextBox BrewingStandCustomName;
        internal TextBox BrewingStandLock;
        internal NumericUpDown BrewingStandBrewTime;
        internal NumericUpDown BrewingStandFuel;
        internal ToggleSwitch BrewingStandItem0;
        internal ToggleSwitch BrewingStandItem1;
        internal ToggleSwitch BrewingStandItem2;
        internal ToggleSwitch BrewingStandItem3;
        internal ToggleSwitch BrewingStandItem4;

        internal MetroTabItem CampfireTab;
        internal ToggleSwitch CampfireItem;
        internal NumericUpDown CampfireCookingTimes;
        internal NumericUpDown CampfireCookingTotal;
        internal Button CampfireAddBtn;
        internal Button CampfireRemoveBtn;
        internal ListBox CampfireListbox;

        internal MetroTabItem ChestTab;
        internal TextBox ChestCustomName;
        internal TextBox ChestLock;
        internal TextBox ChestLoottable;
        internal NumericUpDown ChestLoottableSeed;
        /// <summary>
        /// A 3-by-9 slot grid whose slots are placed row-major by AddSlot, so Chest20 lands in row
        /// 2, column 2.
        /// </summary>
        internal Grid Chest;
        internal ToggleButton Chest0;
        internal ToggleButton Chest1;
        internal ToggleButton Chest2;
        internal ToggleButton Chest3;
        internal ToggleButton Chest4;
        internal ToggleButton Chest5;
        internal ToggleButton Chest6;
        internal ToggleButton Chest7;
        internal ToggleButton Chest8;
        internal ToggleButton Chest9;
        internal ToggleButton Chest10;
        internal ToggleButton Chest11;
        internal ToggleButton Chest12;
        internal ToggleButton Chest13;
        internal ToggleButton Chest14;
        internal ToggleButton Chest15;
        internal ToggleButton Chest16;
        internal ToggleButton Chest17;
        internal ToggleButton Chest18;
        internal ToggleButton Chest19;
        internal ToggleButton Chest20;
        internal ToggleButton Chest21;
        internal ToggleButton Chest22;
        internal ToggleButton Chest23;
        internal ToggleButton Chest24;
        internal ToggleButton Chest25;
        internal ToggleButton Chest26;
        /// <summary>
        /// A 3-by-3 grid on the same Chest tab as the 27-slot grid; ChestDispenser5 lands in row 1,
        /// column 2.
        /// </summary>
        internal Grid ChestDispenser;
        internal ToggleButton ChestDispenser0;
        internal ToggleButton ChestDispenser1;
        internal ToggleButton ChestDispenser2;
        internal ToggleButton ChestDispenser3;
        internal ToggleButton ChestDispenser4;
        internal ToggleButton ChestDispenser5;
        internal ToggleButton ChestDispenser6;
        internal ToggleButton ChestDispenser7;
        internal ToggleButton ChestDispenser8;

        internal MetroTabItem CommandBlockTab;
        internal TextBox CommandBlockCustomName;
        internal TextBox CommandBlockCommand;
        internal NumericUpDown CommandBlockSuccessCount;
        internal TextBox CommandBlockLastOutput;
        internal NumericUpDown CommandBlockLastExecution;
        internal ToggleSwitch CommandBlockTrackOutput;
        internal ToggleSwitch CommandBlockPowered;
        internal ToggleSwitch CommandBlockAuto;
        internal ToggleSwitch CommandBlockConditionMet;
        internal ToggleSwitch CommandBlockUpdateLastExecution;

        internal MetroTabItem ComparatorTab;
        internal NumericUpDown ComparatorOutputSignal;

        internal MetroTabItem ConduitTab;
        internal TextBox ConduitTarget;

        internal MetroTabItem EnchantTableTab;
        internal TextBox EnchantTableCustomName;

        internal MetroTabItem EndGatewayTab;
        internal NumericUpDown EndGatewayAge;
        internal ToggleSwitch EndGatewayExactTeleport;
        internal NumericUpDown EndGatewayX;
        internal NumericUpDown EndGatewayY;
        internal NumericUpDown EndGatewayZ;

        internal MetroTabItem FurnaceTab;
        internal TextBox FurnaceCustomName;
        internal TextBox FurnaceLock;
        internal NumericUpDown FurnaceBurnTime;
        internal NumericUpDown FurnaceCookTime;
        internal NumericUpDown FurnaceCookTimeTotal;
        /// <summary>
        /// These three slots sit in a 1-by-3 grid that is kept only as a local variable, so there
        /// is no field for the grid itself.
        /// </summary>
        internal ToggleButton Furnace0;
        internal ToggleButton Furnace1;
        internal ToggleButton Furnace2;
        internal TextBox FurnaceRecipeLocation;
        internal NumericUpDown FurnaceRecipeAmount;
        internal NumericUpDown FurnaceRecipeUsed;
        internal Button FurnaceRecipeAddBtn;
        internal Button FurnaceRecipeRemoveBtn;
        internal ListBox FurnaceRecipeListbox;

        internal MetroTabItem HopperTab;
        internal TextBox HopperCustomName;
        internal TextBox HopperLock;
        internal NumericUpDown HopperTransferCooldown;
        internal TextBox HopperLoottable;
        internal NumericUpDown HopperLoottableSeed;
        /// <summary>
        /// These five slots sit in one 1-by-5 row, so each slot's index equals its column.
        /// </summary>
        internal ToggleButton Hopper0;
        internal ToggleButton Hopper1;
        internal ToggleButton Hopper2;
        internal ToggleButton Hopper3;
        internal ToggleButton Hopper4;

        internal MetroTabItem JukeboxTab;
        internal ToggleSwitch Jukebox;

        internal MetroTabItem LecternTab;
        internal ToggleSwitch LecternBook;
        internal NumericUpDown LecternPage;

        internal MetroTabItem PistonTab;
        internal ComboBox PistonFacing;
        internal NumericUpDown PistonProgress;
        internal ToggleSwitch PistonExtending;
        internal ToggleSwitch PistonSource;

        internal MetroTabItem SignTab;
        /// <summary>
        /// These slots fill a 4-by-1 grid, so with one column each index maps to its own row and
        /// column 0, for example Sign3 to row 3.
        /// </summary>
        internal ToggleButton Sign0;
        internal ToggleButton Sign1;
        internal ToggleButton Sign2;
        internal ToggleButton Sign3;
        internal ComboBox SignColor;

        internal MetroTabItem SkullTab;
        internal ToggleSwitch Skull;

        internal MetroTabItem SpawnerTab;
        internal NumericUpDown SpawnerSpawnCount;
        internal NumericUpDown SpawnerSpawnRange;
        internal NumericUpDown SpawnerDelay;
        internal NumericUpDown SpawnerMinSpawnDelay;
        internal NumericUpDown SpawnerMaxSpawnDelay;
        internal NumericUpDown SpawnerMaxNearbyEntities;
        internal NumericUpDown SpawnerRequiredPlayerRange;
        internal NumericUpDown SpawnerWeight;
        internal ToggleSwitch SpawnerEntity;
        internal ComboBox SpawnerEntities;
        internal Button SpawnerAddBtn;
        internal Button SpawnerRemoveBtn;
        internal ListBox SpawnerResultListbox;

        internal MetroTabItem StructureBlockTab;
        internal TextBox StructureBlockName;
        internal TextBox StructureBlockAuthor;
        internal TextBox StructureBlockMetadata;
        internal NumericUpDown StructureBlockX;
        internal NumericUpDown StructureBlockY;
        internal NumericUpDown StructureBlockZ;
        internal NumericUpDown StructureBlockSizeX;
        internal NumericUpDown StructureBlockSizeY;
        internal NumericUpDown StructureBlockSizeZ;
        internal ComboBox StructureBlockRotation;
        internal ComboBox StructureBlockMirror;
        internal ComboBox StructureBlockMode;
        internal NumericUpDown StructureBlockIntegrity;
        internal NumericUpDown StructureBlockSeed;
        internal ToggleSwitch StructureBlockIgnoreEntities;
        internal ToggleSwitch StructureBlockShowBoundingBox;
        internal ToggleSwitch StructureBlockPowered;

        /// <summary>
        /// Both of these sit outside the tabs, docked at the bottom of the window, so they stay
        /// visible whichever tab is selected.
        /// </summary>
        internal TextBox ResultOut;
        internal Label ReturnToMain;

        /// <summary>
        /// Must run before any field above is used. Tabs appear in the order of these AddTab calls.
        /// In the final DockPanel, ReturnToMain is added first, so it docks lowest, and ResultOut
        /// sits above it. MobsPanel is added last without a dock setting, so under DockPanel's
        /// default last-child fill it takes the remaining space.
        /// </summary>
        public void InitializeComponent()
        {
            Loaded += MetroWindow_Loaded;

            MobsPanel = new MetroAnimatedSingleRowTabControl();
            MobsPanel.SelectionChanged += MobsPanel_SelectionChanged;

            // General
            var panel = new StackPanel();
            AddTab("General", panel);
            X = Add(panel, new NumericUpDown());
            X.ValueChanged += X_ValueChanged;
            Y = Add(panel, new NumericUpDown());
            Y.ValueChanged += Y_ValueChanged;
            Z = Add(panel, new NumericUpDown());
            Z.ValueChanged += Z_ValueChanged;
            Id = Add(panel, new ToggleSwitch());
            Id.Click += Id_Click;

            // Banner
            panel = new StackPanel();
            BannerTab = AddTab("Banner", panel);
            Banner = Add(panel, new ToggleSwitch());
            Banner.Click += Banner_Click;
            BannerCustomName = Add(panel, new TextBox());
            BannerCustomName.TextChanged += BannerCustomName_TextChanged;
            BannerCustomName.PreviewMouseRightButtonUp += BannerCustomName_PreviewMouseRightButtonUp;

            // Beacon
            panel = new StackPanel();
            BeaconTab = AddTab("Beacon", panel);
            BeaconLock = Add(panel, new TextBox());
            BeaconLock.TextChanged += BeaconLock_TextChanged;
            BeaconLevels = Add(panel, new NumericUpDown());
            BeaconLevels.ValueChanged += BeaconLevels_ValueChanged;
            BeaconPrimary = Add(panel, new ToggleSwitch());
            BeaconPrimary.Click += BeaconPrimary_Click;
            BeaconSecondary = Add(panel, new ToggleSwitch());
            BeaconSecondary.Click += BeaconSecondary_Click;

            // Bed
            panel = new StackPanel();
            BedTab = AddTab("Bed", panel);
            Bed = Add(panel, new ComboBox());
            Bed.SelectionChanged += Bed_SelectionChanged;
            Bed.PreviewMouseRightButtonUp += Bed_PreviewMouseRightButtonUp;

            // Beehive
            panel = new StackPanel();
            BeehiveTab = AddTab("Beehive", panel);
            BeehiveX = Add(panel, new NumericUpDown());
            BeehiveX.ValueChanged += BeehiveX_ValueChanged;
            BeehiveY = Add(panel, new NumericUpDown());
            BeehiveY.ValueChanged += BeehiveY_ValueChanged;
            BeehiveZ = Add(panel, new NumericUpDown());
            BeehiveZ.ValueChanged += BeehiveZ_ValueChanged;
            BeehiveGrid = Add(panel, new Grid());
            BeehiveMinOccupationTicks = Add(BeehiveGrid, new NumericUpDown());
            BeehiveTicksInHive = Add(BeehiveGrid, new NumericUpDown());
            BeehiveBee = Add(BeehiveGrid, new ToggleSwitch());
            BeehiveBee.Click += BeehiveBee_Click;
            BeehiveAddBtn = Add(BeehiveGrid, new Button { Content = "Add" });
            BeehiveAddBtn.Click += BeehiveAddBtn_Click;
            BeehiveRemoveBtn = Add(BeehiveGrid, new Button { Content = "Remove" });
            BeehiveRemoveBtn.Click += BeehiveRemoveBtn_Click;
            BeehiveResultListbox = Add(panel, new ListBox());

            // Brewing stand
            panel = new StackPanel();
            BrewingStandTab = AddTab("Brewing Stand", panel);
            BrewingStandCustomName = Add(panel, new TextBox());
            BrewingStandCustomName.TextChanged += BrewingStandCustomName_TextChanged;
            BrewingStandCustomName.PreviewMouseRightButtonUp += BrewingStandCustomName_PreviewMouseRightButtonUp;
            BrewingStandLock = Add(panel, new TextBox());
            BrewingStandLock.TextChanged += BrewingStandLock_TextChanged;
            BrewingStandBrewTime = Add(panel, new NumericUpDown());
            BrewingStandBrewTime.ValueChanged += BrewingStandBrewTime_ValueChanged;
            BrewingStandFuel = Add(panel, new NumericUpDown());
            BrewingStandFuel.ValueChanged += BrewingStandFuel_ValueChanged;
            BrewingStandItem0 = Add(panel, new ToggleSwitch());
            BrewingStandItem0.Click += BrewingStandItem0_Click;
            BrewingStandItem1 = Add(panel, new ToggleSwitch());
            BrewingStandItem1.Click += BrewingStandItem1_Click;
            BrewingStandItem2 = Add(panel, new ToggleSwitch());
            BrewingStandItem2.Click += BrewingStandItem2_Click;
            BrewingStandItem3 = Add(panel, new ToggleSwitch());
            BrewingStandItem3.Click += BrewingStandItem3_Click;
            BrewingStandItem4 = Add(panel, new ToggleSwitch());
            BrewingStandItem4.Click += BrewingStandItem4_Click;

            // Campfire
            panel = new StackPanel();
            CampfireTab = AddTab("Campfire", panel);
            CampfireItem = Add(panel, new ToggleSwitch());
            CampfireItem.Click += CampfireItem_Click;
            CampfireCookingTimes = Add(panel, new NumericUpDown());
            CampfireCookingTotal = Add(panel, new NumericUpDown());
            CampfireAddBtn = Add(panel, new Button { Content = "Add" });
            CampfireAddBtn.Click += CampfireAddBtn_Click;
            CampfireRemoveBtn = Add(panel, new Button { Content = "Remove" });
            CampfireRemoveBtn.Click += CampfireRemoveBtn_Click;
            CampfireListbox = Add(panel, new ListBox());

            // Chest
            panel = new StackPanel();
            ChestTab = AddTab("Chest", panel);
            ChestCustomName = Add(panel, new TextBox());
            ChestCustomName.PreviewMouseRightButtonUp += ChestCustomName_PreviewMouseRightButtonUp;
            ChestLock = Add(panel, new TextBox());
            ChestLock.TextChanged += ChestLock_TextChanged;
            ChestLoottable = Add(panel, new TextBox());
            ChestLoottable.TextChanged += ChestLoottable_TextChanged;
            ChestLoottableSeed = Add(panel, new NumericUpDown());
            ChestLoottableSeed.ValueChanged += ChestLoottableSeed_ValueChanged;
            Chest = Add(panel, NewSlotGrid(3, 9));
            Chest0 = AddSlot(Chest, 0, Chest0_Click);
            Chest1 = AddSlot(Chest, 1, Chest1_Click);
            Chest2 = AddSlot(Chest, 2, Chest2_Click);
            Chest3 = AddSlot(Chest, 3, Chest3_Click);
            Chest4 = AddSlot(Chest, 4, Chest4_Click);
            Chest5 = AddSlot(Chest, 5, Chest5_Click);
            Chest6 = AddSlot(Chest, 6, Chest6_Click);
            Chest7 = AddSlot(Chest, 7, Chest7_Click);
            Chest8 = AddSlot(Chest, 8, Chest8_Click);
            Chest9 = AddSlot(Chest, 9, Chest9_Click);
            Chest10 = AddSlot(Chest, 10, Chest10_Click);
            Chest11 = AddSlot(Chest, 11, Chest11_Click);
            Chest12 = AddSlot(Chest, 12, Chest12_Click);
            Chest13 = AddSlot(Chest, 13, Chest13_Click);
            Chest14 = AddSlot(Chest, 14, Chest14_Click);
            Chest15 = AddSlot(Chest, 15, Chest15_Click);
            Chest16 = AddSlot(Chest, 16, Chest16_Click);
            Chest17 = AddSlot(Chest, 17, Chest17_Click);
            Chest18 = AddSlot(Chest, 18, Chest18_Click);
            Chest19 = AddSlot(Chest, 19, Chest19_Click);
            Chest20 = AddSlot(Chest, 20, Chest20_Click);
            Chest21 = AddSlot(Chest, 21, Chest21_Click);
            Chest22 = AddSlot(Chest, 22, Chest22_Click);
            Chest23 = AddSlot(Chest, 23, Chest23_Click);
            Chest24 = AddSlot(Chest, 24, Chest24_Click);
            Chest25 = AddSlot(Chest, 25, Chest25_Click);
            Chest26 = AddSlot(Chest, 26, Chest26_Click);
            ChestDispenser = Add(panel, NewSlotGrid(3, 3));
            ChestDispenser0 = AddSlot(ChestDispenser, 0, ChestDispenser0_Click);
            ChestDispenser1 = AddSlot(ChestDispenser, 1, ChestDispenser1_Click);
            ChestDispenser2 = AddSlot(ChestDispenser, 2, ChestDispenser2_Click);
            ChestDispenser3 = AddSlot(ChestDispenser, 3, ChestDispenser3_Click);
            ChestDispenser4 = AddSlot(ChestDispenser, 4, ChestDispenser4_Click);
            ChestDispenser5 = AddSlot(ChestDispenser, 5, ChestDispenser5_Click);
            ChestDispenser6 = AddSlot(ChestDispenser, 6, ChestDispenser6_Click);
            ChestDispenser7 = AddSlot(ChestDispenser, 7, ChestDispenser7_Click);
            ChestDispenser8 = AddSlot(ChestDispenser, 8, ChestDispenser8_Click);

            // Command block
            panel = new StackPanel();
            CommandBlockTab = AddTab("Command Block", panel);
            CommandBlockCustomName = Add(panel, new TextBox());
            CommandBlockCustomName.TextChanged += CommandBlockCustomName_TextChanged;
            CommandBlockCustomName.PreviewMouseRightButtonUp += CommandBlockCustomName_PreviewMouseRightButtonUp;
            CommandBlockCommand = Add(panel, new TextBox());
            CommandBlockCommand.TextChanged += CommandBlockCommand_TextChanged;
            CommandBlockSuccessCount = Add(panel, new NumericUpDown());
            CommandBlockSuccessCount.ValueChanged += CommandBlockSuccessCount_ValueChanged;
            CommandBlockLastOutput = Add(panel, new TextBox());
            CommandBlockLastOutput.TextChanged += CommandBlockLastOutput_TextChanged;
            CommandBlockLastExecution = Add(panel, new NumericUpDown());
            CommandBlockLastExecution.ValueChanged += CommandBlockLastExecution_ValueChanged;
            CommandBlockTrackOutput = Add(panel, new ToggleSwitch());
            CommandBlockTrackOutput.Click += CommandBlockTrackOutput_Click;
            CommandBlockPowered = Add(panel, new ToggleSwitch());
            CommandBlockPowered.Click += CommandBlockPowered_Click;
            CommandBlockAuto = Add(panel, new ToggleSwitch());
            CommandBlockAuto.Click += CommandBlockAuto_Click;
            CommandBlockConditionMet = Add(panel, new ToggleSwitch());
            CommandBlockConditionMet.Click += CommandBlockConditionMet_Click;
            CommandBlockUpdateLastExecution = Add(panel, new ToggleSwitch());
            CommandBlockUpdateLastExecution.Click += CommandBlockUpdateLastExecution_Click;

            // Comparator
            panel = new StackPanel();
            ComparatorTab = AddTab("Comparator", panel);
            ComparatorOutputSignal = Add(panel, new NumericUpDown());
            ComparatorOutputSignal.ValueChanged += ComparatorOutputSignal_ValueChanged;

            // Conduit
            panel = new StackPanel();
            ConduitTab = AddTab("Conduit", panel);
            ConduitTarget = Add(panel, new TextBox());
            ConduitTarget.TextChanged += ConduitTarget_TextChanged;

            // Enchanting table
            panel = new StackPanel();
            EnchantTableTab = AddTab("Enchanting Table", panel);
            EnchantTableCustomName = Add(panel, new TextBox());
            EnchantTableCustomName.TextChanged += EnchantTableCustomName_TextChanged;
            EnchantTableCustomName.PreviewMouseRightButtonUp += EnchantTableCustomName_PreviewMouseRightButtonUp;

            // End gateway
            panel = new StackPanel();
            EndGatewayTab = AddTab("End Gateway", panel);
            EndGatewayAge = Add(panel, new NumericUpDown());
            EndGatewayAge.ValueChanged += EndGatewayAge_ValueChanged;
            EndGatewayExactTeleport = Add(panel, new ToggleSwitch());
            EndGatewayExactTeleport.Click += EndGatewayExactTeleport_Click;
            EndGatewayX = Add(panel, new NumericUpDown());
            EndGatewayX.ValueChanged += EndGatewayX_ValueChanged;
            EndGatewayY = Add(panel, new NumericUpDown());
            EndGatewayY.ValueChanged += EndGatewayY_ValueChanged;
            EndGatewayZ = Add(panel, new NumericUpDown());
            EndGatewayZ.ValueChanged += EndGatewayZ_ValueChanged;

            // Furnace
            panel = new StackPanel();
            FurnaceTab = AddTab("Furnace", panel);
            FurnaceCustomName = Add(panel, new TextBox());
            FurnaceCustomName.TextChanged += FurnaceCustomName_TextChanged;
            FurnaceCustomName.PreviewMouseRightButtonUp += FurnaceCustomName_PreviewMouseRightButtonUp;
            FurnaceLock = Add(panel, new TextBox());
            FurnaceLock.TextChanged += FurnaceLock_TextChanged;
            FurnaceBurnTime = Add(panel, new NumericUpDown());
            FurnaceBurnTime.ValueChanged += FurnaceBurnTime_ValueChanged;
            FurnaceCookTime = Add(panel, new NumericUpDown());
            FurnaceCookTime.ValueChanged += FurnaceCookTime_ValueChanged;
            FurnaceCookTimeTotal = Add(panel, new NumericUpDown());
            FurnaceCookTimeTotal.ValueChanged += FurnaceCookTimeTotal_ValueChanged;
            var furnaceSlots = Add(panel, NewSlotGrid(1, 3));
            Furnace0 = AddSlot(furnaceSlots, 0, Furnace0_Click);
            Furnace1 = AddSlot(furnaceSlots, 1, Furnace1_Click);
            Furnace2 = AddSlot(furnaceSlots, 2, Furnace2_Click);
            FurnaceRecipeLocation = Add(panel, new TextBox());
            FurnaceRecipeAmount = Add(panel, new NumericUpDown());
            FurnaceRecipeUsed = Add(panel, new NumericUpDown());
            FurnaceRecipeUsed.ValueChanged += FurnaceRecipeUsed_ValueChanged;
            FurnaceRecipeAddBtn = Add(panel, new Button { Content = "Add" });
            FurnaceRecipeAddBtn.Click += FurnaceRecipeAddBtn_Click;
            FurnaceRecipeRemoveBtn = Add(panel, new Button { Content = "Remove" });
            FurnaceRecipeRemoveBtn.Click += FurnaceRecipeRemoveBtn_Click;
            FurnaceRecipeListbox = Add(panel, new ListBox());

            // Hopper
            panel = new StackPanel();
            HopperTab = AddTab("Hopper", panel);
            HopperCustomName = Add(panel, new TextBox());
            HopperCustomName.TextChanged += HopperCustomName_TextChanged;
            HopperCustomName.PreviewMouseRightButtonUp += HopperCustomName_PreviewMouseRightButtonUp;
            HopperLock = Add(panel, new TextBox());
            HopperLock.TextChanged += HopperLock_TextChanged;
            HopperTransferCooldown = Add(panel, new NumericUpDown());
            HopperTransferCooldown.ValueChanged += HopperTransferCooldown_ValueChanged;
            HopperLoottable = Add(panel, new TextBox());
            HopperLoottable.TextChanged += HopperLoottable_TextChanged;
            HopperLoottableSeed = Add(panel, new NumericUpDown());
            HopperLoottableSeed.ValueChanged += HopperLoottableSeed_ValueChanged;
            var hopperSlots = Add(panel, NewSlotGrid(1, 5));
            Hopper0 = AddSlot(hopperSlots, 0, Hopper0_Click);
            Hopper1 = AddSlot(hopperSlots, 1, Hopper1_Click);
            Hopper2 = AddSlot(hopperSlots, 2, Hopper2_Click);
            Hopper3 = AddSlot(hopperSlots, 3, Hopper3_Click);
            Hopper4 = AddSlot(hopperSlots, 4, Hopper4_Click);

            // Jukebox
            panel = new StackPanel();
            JukeboxTab = AddTab("Jukebox", panel);
            Jukebox = Add(panel, new ToggleSwitch());
            Jukebox.Click += Jukebox_Click;

            // Lectern
            panel = new StackPanel();
            LecternTab = AddTab("Lectern", panel);
            LecternBook = Add(panel, new ToggleSwitch());
            LecternBook.Click += LecternBook_Click;
            LecternPage = Add(panel, new NumericUpDown());
            LecternPage.ValueChanged += LecternPage_ValueChanged;

            // Piston
            panel = new StackPanel();
            PistonTab = AddTab("Piston", panel);
            PistonFacing = Add(panel, new ComboBox());
            PistonFacing.SelectionChanged += PistonFacing_SelectionChanged;
            PistonFacing.PreviewMouseRightButtonUp += PistonFacing_PreviewMouseRightButtonUp;
            PistonProgress = Add(panel, new NumericUpDown());
            PistonProgress.ValueChanged += PistonProgress_ValueChanged;
            PistonExtending = Add(panel, new ToggleSwitch());
            PistonExtending.Click += PistonExtending_Click;
            PistonSource = Add(panel, new ToggleSwitch());
            PistonSource.Click += PistonSource_Click;

            // Sign
            panel = new StackPanel();
            SignTab = AddTab("Sign", panel);
            var signLines = Add(panel, NewSlotGrid(4, 1));
            Sign0 = AddSlot(signLines, 0, Sign0_Click);
            Sign1 = AddSlot(signLines, 1, Sign1_Click);
            Sign2 = AddSlot(signLines, 2, Sign2_Click);
            Sign3 = AddSlot(signLines, 3, Sign3_Click);
            SignColor = Add(panel, new ComboBox());
            SignColor.PreviewMouseRightButtonUp += SignColor_PreviewMouseRightButtonUp;
            SignColor.SelectionChanged += SignColor_SelectionChanged;

            // Skull
            panel = new StackPanel();
            SkullTab = AddTab("Skull", panel);
            Skull = Add(panel, new ToggleSwitch());
            Skull.Click += Skull_Click;

            // Spawner
            panel = new StackPanel();
            SpawnerTab = AddTab("Spawner", panel);
            SpawnerSpawnCount = Add(panel, new NumericUpDown());
            SpawnerSpawnCount.ValueChanged += SpawnerSpawnCount_ValueChanged;
            SpawnerSpawnRange = Add(panel, new NumericUpDown());
            SpawnerSpawnRange.ValueChanged += SpawnerSpawnRange_ValueChanged;
            SpawnerDelay = Add(panel, new NumericUpDown());
            SpawnerDelay.ValueChanged += SpawnerDelay_ValueChanged;
            SpawnerMinSpawnDelay = Add(panel, new NumericUpDown());
            SpawnerMinSpawnDelay.ValueChanged += SpawnerMinSpawnDelay_ValueChanged;
            SpawnerMaxSpawnDelay = Add(panel, new NumericUpDown());
            SpawnerMaxSpawnDelay.ValueChanged += SpawnerMaxSpawnDelay_ValueChanged;
            SpawnerMaxNearbyEntities = Add(panel, new NumericUpDown());
            SpawnerMaxNearbyEntities.ValueChanged += SpawnerMaxNearbyEntities_ValueChanged;
            SpawnerRequiredPlayerRange = Add(panel, new NumericUpDown());
            SpawnerRequiredPlayerRange.ValueChanged += SpawnerRequiredPlayerRange_ValueChanged;
            SpawnerWeight = Add(panel, new NumericUpDown());
            SpawnerWeight.ValueChanged += SpawnerWeight_ValueChanged;
            SpawnerEntity = Add(panel, new ToggleSwitch());
            SpawnerEntity.Click += SpawnerEntity_Click;
            SpawnerEntities = Add(panel, new ComboBox());
            SpawnerAddBtn = Add(panel, new Button { Content = "Add" });
            SpawnerAddBtn.Click += SpawnerAddBtn_Click;
            SpawnerRemoveBtn = Add(panel, new Button { Content = "Remove" });
            SpawnerRemoveBtn.Click += SpawnerRemoveBtn_Click;
            SpawnerResultListbox = Add(panel, new ListBox());

            // Structure block
            panel = new StackPanel();
            StructureBlockTab = AddTab("Structure Block", panel);
            StructureBlockName = Add(panel, new TextBox());
            StructureBlockName.TextChanged += StructureBlockName_TextChanged;
            StructureBlockAuthor = Add(panel, new TextBox());
            StructureBlockAuthor.TextChanged += StructureBlockAuthor_TextChanged;
            StructureBlockMetadata = Add(panel, new TextBox());
            StructureBlockMetadata.TextChanged += StructureBlockMetadata_TextChanged;
            StructureBlockX = Add(panel, new NumericUpDown());
            StructureBlockX.ValueChanged += StructureBlockX_ValueChanged;
            StructureBlockY = Add(panel, new NumericUpDown());
            StructureBlockY.ValueChanged += StructureBlockY_ValueChanged;
            StructureBlockZ = Add(panel, new NumericUpDown());
            StructureBlockZ.ValueChanged += StructureBlockZ_ValueChanged;
            StructureBlockSizeX = Add(panel, new NumericUpDown());
            StructureBlockSizeX.ValueChanged += StructureBlockSizeX_ValueChanged;
            StructureBlockSizeY = Add(panel, new NumericUpDown());
            StructureBlockSizeY.ValueChanged += StructureBlockSizeY_ValueChanged;
            StructureBlockSizeZ = Add(panel, new NumericUpDown());
            StructureBlockSizeZ.ValueChanged += StructureBlockSizeZ_ValueChanged;
            StructureBlockRotation = Add(panel, new ComboBox());
            StructureBlockRotation.SelectionChanged += StructureBlockRotation_SelectionChanged;
            StructureBlockRotation.PreviewMouseRightButtonUp += StructureBlockRotation_PreviewMouseRightButtonUp;
            StructureBlockMirror = Add(panel, new ComboBox());
            StructureBlockMirror.SelectionChanged += StructureBlockMirror_SelectionChanged;
            StructureBlockMirror.PreviewMouseRightButtonUp += StructureBlockMirror_PreviewMouseRightButtonUp;
            StructureBlockMode = Add(panel, new ComboBox());
            StructureBlockMode.SelectionChanged += StructureBlockMode_SelectionChanged;
            StructureBlockMode.PreviewMouseRightButtonUp += StructureBlockMode_PreviewMouseRightButtonUp;
            StructureBlockIntegrity = Add(panel, new NumericUpDown());
            StructureBlockIntegrity.ValueChanged += StructureBlockIntegrity_ValueChanged;
            StructureBlockSeed = Add(panel, new NumericUpDown());
            StructureBlockSeed.ValueChanged += StructureBlockSeed_ValueChanged;
            StructureBlockIgnoreEntities = Add(panel, new ToggleSwitch());
            StructureBlockIgnoreEntities.Click += StructureBlockIgnoreEntities_Click;
            StructureBlockShowBoundingBox = Add(panel, new ToggleSwitch());
            StructureBlockShowBoundingBox.Click += StructureBlockShowBoundingBox_Click;
            StructureBlockPowered = Add(panel, new ToggleSwitch());
            StructureBlockPowered.Click += StructureBlockPowered_Click;

            // Result and navigation
            ResultOut = new TextBox();
            ReturnToMain = new Label { Content = "Return" };
            ReturnToMain.MouseEnter += ReturnToMain_MouseEnter;
            ReturnToMain.MouseLeave += ReturnToMain_MouseLeave;
            ReturnToMain.MouseLeftButtonUp += ReturnToMain_MouseLeftButtonUp;

            var root = new DockPanel();
            DockPanel.SetDock(ReturnToMain, Dock.Bottom);
            DockPanel.SetDock(ResultOut, Dock.Bottom);
            root.Children.Add(ReturnToMain);
            root.Children.Add(ResultOut);
            root.Children.Add(MobsPanel);
            Content = root;
        }

        /// <summary>
        /// Appends a new tab to MobsPanel and returns it so the caller can keep it in a field; the
        /// General tab's return value is discarded.
        /// </summary>
        private MetroTabItem AddTab(string header, Panel content)
        {
            // Wrapping the panel in a ScrollViewer lets long tabs, such as Spawner or Structure
            // Block, scroll instead of being clipped.
            var tab = new MetroTabItem { Header = header, Content = new ScrollViewer { Content = content } };
            MobsPanel.Items.Add(tab);
            return tab;
        }

        /// <summary>
        /// Returns the same element with its own static type, so a caller can assign the field and
        /// subscribe to its events without a cast.
        /// </summary>
        private static T Add<T>(Panel panel, T element) where T : UIElement
        {
            // A StackPanel orders children by insertion alone, but a Grid would place every child
            // in row 0 unless each one is given its own row.
            var grid = panel as Grid;
            if (grid != null)
            {
                // The auto-height row sizes to its content. The new row's index is Count minus 1,
                // so the third Add into an empty grid goes to row 2.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                Grid.SetRow(element, grid.RowDefinitions.Count - 1);
            }
            // Runs for every panel type, after any row setup, so the element is always attached to
            // the panel.
            panel.Children.Add(element);
            return element;
        }

        /// <summary>
        /// Rows and columns are created with the default star size, so the slots share the grid's
        /// space equally.
        /// </summary>
        private static Grid NewSlotGrid(int rows, int columns)
        {
            var grid = new Grid();
            for (int i = 0; i < rows; i++)
                grid.RowDefinitions.Add(new RowDefinition());
            for (int i = 0; i < columns; i++)
                grid.ColumnDefinitions.Add(new ColumnDefinition());
            return grid;
        }

        private static ToggleButton AddSlot(Grid grid, int index, RoutedEventHandler click)
        {
            // Relies on the grid's columns already being defined by NewSlotGrid. A grid with zero
            // columns makes the division below throw DivideByZeroException.
            int columns = grid.ColumnDefinitions.Count;
            var slot = new ToggleButton();
            // Places slots row-major: with 9 columns, index 13 gives row 13 / 9 = 1 and column 13
            // % 9 = 4. An index beyond rows times columns gets a row that was never defined, and
            // WPF lays it out in the last row.
            Grid.SetRow(slot, index / columns);
            Grid.SetColumn(slot, index % columns);
            // Each slot gets its own handler, so the slot number reaches the code through the
            // handler chosen rather than through the sender.
            slot.Click += click;
            grid.Children.Add(slot);
            return slot;
        }
    }
}
