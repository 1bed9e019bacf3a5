/*
 * Holds the state of a window that edits a mob entity: one field for each editable piece of entity
 * data, grouped by panel, plus a UniversalMobs object that is the result. The caller constructs
 * the window with an entity kind, passes an existing result to SetResult, shows the window, and
 * reads GetResult once it closes. Confirm closes with whatever _universalMobs holds at that point.
 * Cancel swaps in the snapshot taken by SetResult before closing.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3.Base;

public partial class Mobs
{
    #region Scaffold

    /// <summary>
    /// Entity kind the window edits, set only by the constructor.
    /// </summary>
    private readonly EnumEntities _entity;

    public Mobs(EnumEntities entity = EnumEntities.sheep)
    {
        // Loads the XAML controls, which happens before _entity is assigned, so anything run
        // during loading still sees the field's default value.
        InitializeComponent();
        _entity = entity;
    }

    /// <summary>
    /// Starts as a fresh instance, so GetResult returns an empty object if SetResult is never
    /// called.
    /// </summary>
    private UniversalMobs _universalMobs = new();
    private List<MobsBrain> _mobsBrains = new();
    private MobsBreed _mobsBreed = new();
    private MobsTamed _mobsTamed = new();
    private MobsHorses _mobsHorses = new();
    private MobsRaid _mobsRaid = new();
    private MinecraftCommandHelper3Core.Base.Entity.Mobs _mobs = new();

    // Panel 1
    private List<MinecraftCommandHelper3Core.Base.Attribute> _attributes = new();
    private ItemPotion _effects = new();
    private EquipmentHand _equipmentHand = new();
    private EquipmentArmor _equipmentArmor = new();
    private EquipmentDropChanceHand _equipmentHandDrop = new();
    private EquipmentDropChanceArmor _equipmentArmorDrop = new();
    private Leash _leash = new();

    // Panel 2
    private Bat _aBat = new();
    private Cat _aCat = new();
    private Chicken _aChicken = new();
    private Cow _aCow = new();
    private Creeper _aCreeper = new();
    private Dragon _aDragon = new();
    private Enderman _aEnderman = new();
    private Endermite _aEndermite = new();
    private Fox _aFox = new();
    private Ghast _aGhast = new();
    private Horse _aHorse = new();
    private HorseChested _aHorseChested = new();
    private HorseSkeleton _aHorseSkeleton = new();
    private HorseZombie _aHorseZombie = new();
    private IllagerEvocation _aIllagerEvocation = new();
    private IllagerVindication _aIllagerVindication = new();
    private Llama _aLlama = new();
    /// <summary>
    /// The llama's item slot defaults to white carpet.
    /// </summary>
    private ItemSlot _aLlamaItem = new() { Id = EnumItems.white_carpet };
    private Mooshroom _aMooshroom = new();
    private Ocelot _aOcelot = new();
    private Panda _aPanda = new();
    private Parrot _aParrot = new();
    private Pig _aPig = new();
    private Pillager _aPillager = new();
    private PolarBear _aPolarBear = new();
    private Rabbit _aRabbit = new();
    private Ravager _aRavager = new();
    private Sheep _aSheep = new();
    private Shulker _aShulker = new();
    private Slime _aSlime = new();
    private Snowman _aSnowman = new();
    private Vex _aVex = new();
    private Villager _aVillager = new();
    private List<ItemSlot> _aVillagerInventories = new();
    private List<VillagerOffer> _aVillagerOffers = new();
    private List<VillagerGossip> _aVillagerGossips = new();
    private VillagerOffer _aVillagerOfferTemp = new();
    private VillagerGossip _aVillagerGossipTemp = new();
    private VillagerWanderingTrader _aVillagerWanderingTrader = new();
    private VillagerGolem _aVillagerGolem = new();
    private Witch _aWitch = new();
    private Wither _aWither = new();
    private Wolf _aWolf = new();
    private Zombie _aZombie = new();
    private ZombiePigman _aZombiePigman = new();
    private ZombieVillager _aZombieVillager = new();

    // Panel 3
    private Fish _aFish = new();
    private Turtle _aTurtle = new();
    private Phantom _aPhantom = new();
    private Dolphin _aDolphin = new();

    // SetResult 所给内容的副本，取消时放回（ResultChanged 只替换 _universalMobs 的各项，浅拷贝即可）
    private readonly UniversalMobs _universalMobsGiven = new();

    /// <summary>
    /// Keeps the caller's object itself as the live result, then copies each public property value
    /// into _universalMobsGiven by reflection. Reference-typed values are shared, not cloned.
    /// </summary>
    public void SetResult(UniversalMobs universalMobs)
    {
        _universalMobs = universalMobs;
        foreach (var property in typeof(UniversalMobs).GetProperties())
        {
            property.SetValue(_universalMobsGiven, property.GetValue(universalMobs));
        }
    }

    /// <summary>
    /// Returns the live object. After Cancel, this is the snapshot instance rather than the object
    /// passed to SetResult.
    /// </summary>
    public UniversalMobs GetResult()
    {
        return _universalMobs;
    }

    private void ConfirmButton_Click(object sender, RoutedEventArgs e)
    {
        // Keeps _universalMobs as it is.
        Close();
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        // After this line, the result is a different object from the caller's. Without a prior
        // SetResult, it is an empty instance.
        _universalMobs = _universalMobsGiven;
        Close();
    }

    #endregion
}
