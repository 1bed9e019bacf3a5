/*
 * Holds the editing state for a MetroWindow that builds a block-entity Block: one model object per
 * block-entity kind, plus the item slots, lists and sign lines that go with them. The window's
 * result is a single Block field, which starts as a new empty Block and is swapped in and out
 * through SetResult and GetResult. The constructor builds the window's components and then records
 * the item it was given. Every field here is created when the window is created, so none of them
 * starts out null.
 */
using System.Collections.Generic;
using MahApps.Metro.Controls;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Base;
using BlockEntityElement = MinecraftCommandHelper3Core.Base.Block.BlockEntity;

namespace MinecraftCommandHelper3.Base
{
    public partial class BlockEntity : MetroWindow
    {
        /// <summary>
        /// Result handed back by GetResult; it is an empty Block until SetResult replaces it.
        /// </summary>
        private Block _block = new Block();

        /// <summary>
        /// Typed through the BlockEntityElement alias because inside this class the bare name
        /// BlockEntity refers to the window itself, not to the core block-entity model.
        /// </summary>
        private BlockEntityElement _blockEntity = new BlockEntityElement();

        private MinecraftCommandHelper3Core.Base.Block.Banner _banner = new MinecraftCommandHelper3Core.Base.Block.Banner();
        private Beacon _beacon = new Beacon();
        private Bed _bed = new Bed();

        private Beehive _beehive = new Beehive();
        private List<BeehiveBee> _beehiveBees = new List<BeehiveBee>();
        private Entity _beehiveBee = new Entity();

        private BrewingStand _brewingStand = new BrewingStand();
        /// <summary>
        /// Five brewing-stand slots, numbered 0 to 4, each starting as an air item rather than as
        /// an unset slot.
        /// </summary>
        private ItemSlot _brewingStand0
            = new ItemSlot {Id = EnumItems.air};

        private ItemSlot _brewingStand1
            = new ItemSlot {Id = EnumItems.air};

        private ItemSlot _brewingStand2
            = new ItemSlot {Id = EnumItems.air};

        private ItemSlot _brewingStand3
            = new ItemSlot {Id = EnumItems.air};

        private ItemSlot _brewingStand4
            = new ItemSlot {Id = EnumItems.air};

        private Campfire _campfire = new Campfire();
        /// <summary>
        /// Unlike most slots here, this one and _lecternBook start as a default ItemSlot, without
        /// Id set to air.
        /// </summary>
        private ItemSlot _campfireItemLast = new ItemSlot();
        private List<ItemSlot> _campfireItems = new List<ItemSlot>();
        private List<int> _campfireTimes = new List<int>();
        private List<int> _campfireTotalTimes = new List<int>();

        private ChestDispenserDropper _chestDispenserDropper = new ChestDispenserDropper();
        /// <summary>
        /// Twenty-seven chest slots numbered 0 through 26, followed by nine dispenser/dropper slots
        /// numbered 0 through 8; every one starts as air.
        /// </summary>
        private ItemSlot _chest0 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest1 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest2 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest3 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest4 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest5 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest6 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest7 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest8 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest9 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest10 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest11 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest12 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest13 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest14 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest15 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest16 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest17 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest18 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest19 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest20 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest21 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest22 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest23 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest24 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest25 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _chest26 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _dispenserDropper0 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _dispenserDropper1 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _dispenserDropper2 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _dispenserDropper3 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _dispenserDropper4 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _dispenserDropper5 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _dispenserDropper6 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _dispenserDropper7 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _dispenserDropper8 = new ItemSlot {Id = EnumItems.air};

        private CommandBlock _commandBlock = new CommandBlock();
        private Comparator _comparator = new Comparator();
        private Conduit _conduit = new Conduit();
        private EnchantingTable _enchantingTable = new EnchantingTable();
        private EndGateway _endGateway = new EndGateway();

        private Furnace _furnace = new Furnace();
        /// <summary>
        /// Three furnace slots numbered 0 to 2, all starting as air and kept apart from the recipe
        /// list below.
        /// </summary>
        private ItemSlot _furnace0 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _furnace1 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _furnace2 = new ItemSlot {Id = EnumItems.air};
        private List<FurnaceRecipe> _furnaceRecipes = new List<FurnaceRecipe>();

        private Hopper _hopper = new Hopper();
        /// <summary>
        /// Five hopper slots numbered 0 to 4, all starting as air.
        /// </summary>
        private ItemSlot _hopper0 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _hopper1 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _hopper2 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _hopper3 = new ItemSlot {Id = EnumItems.air};
        private ItemSlot _hopper4 = new ItemSlot {Id = EnumItems.air};

        private Jukebox _jukebox = new Jukebox();
        private ItemSlot _jukeboxItem = new ItemSlot {Id = EnumItems.air};

        private Lectern _lectern = new Lectern();
        private ItemSlot _lecternBook = new ItemSlot();

        private Piston _piston = new Piston();

        private Sign _sign = new Sign();
        /// <summary>
        /// Four sign lines numbered 0 to 3, each a list of TellrawString pieces that starts empty.
        /// </summary>
        private List<TellrawString> _sign0 = new List<TellrawString>();
        private List<TellrawString> _sign1 = new List<TellrawString>();
        private List<TellrawString> _sign2 = new List<TellrawString>();
        private List<TellrawString> _sign3 = new List<TellrawString>();

        private Skull _skull = new Skull();
        private MinecraftCommandHelper3Core.Base.SkullOwner _skullOwner = new MinecraftCommandHelper3Core.Base.SkullOwner();

        private Spawner _spawner = new Spawner();
        /// <summary>
        /// The list of spawn potentials and a separate single SpawnPotential, both created empty
        /// with the window.
        /// </summary>
        private List<SpawnPotential> _spawnerPotentials = new List<SpawnPotential>();
        private SpawnPotential _spawnerTempPotential = new SpawnPotential();

        private StructureBlock _structureBlock = new StructureBlock();

        /// <summary>
        /// With no argument the item defaults to air; InitializeComponent runs first so the
        /// window's controls exist, then the item is stored in _entity.
        /// </summary>
        public BlockEntity(EnumItems item = EnumItems.air)
        {
            InitializeComponent();

            _entity = item;
        }

        /// <summary>
        /// Returns whatever Block was last passed to SetResult, or the empty Block created with the
        /// window if SetResult was never called.
        /// </summary>
        public Block GetResult()
        {
            return _block;
        }

        /// <summary>
        /// Replaces the held Block outright with no check, so passing null makes GetResult return
        /// null afterwards.
        /// </summary>
        public void SetResult(Block block)
        {
            _block = block;
        }
    }
}
