using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Base.Entity.Other;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base.Entity.Mob
{
    /// <summary>
    /// 蝙蝠
    /// </summary>
    [Serializable]
    public class Bat
    {
        /// <summary>
        /// 如果置为真，则有集群行为。
        /// </summary>
        public bool? BatFlags { get; set; }

        /// <summary>
        /// BatFlags = false is a set value, so a bat with the flag explicitly off is not empty.
        /// </summary>
        public bool IsEmpty()
        {
            return BatFlags == null;
        }
    }

    /// <summary>
    /// 鸡
    /// </summary>
    [Serializable]
    public class Chicken
    {
        /// <summary>
        /// 如果这只鸡是一个鸡骑士，换句话说，它是不是一个被僵尸或骷髅骑着的孩子，那么就是true。
        /// </summary>
        public bool? IsChickenJockey { get; set; }
        /// <summary>
        /// 该标签指示鸡生蛋之前的tick数量。
        /// </summary>
        public int? EggLayTime { get; set; }
        /// <summary>
        /// 鸡的生育时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }

        /// <summary>
        /// EggLayTime = 0 and IsChickenJockey = false both count as set. Only a null field is
        /// treated as absent.
        /// </summary>
        public bool IsEmpty()
        {
            return IsChickenJockey == null && EggLayTime == null && MobsBreed == null;
        }
    }

    /// <summary>
    /// 苦力怕
    /// </summary>
    [Serializable]
    public class Creeper
    {
        /// <summary>
        /// 如果这是真的，苦力怕就会受到闪电的影响。
        /// </summary>
        public bool? Powered { get; set; }
        /// <summary>
        /// 苦力怕的爆炸半径，3=默认
        /// </summary>
        public byte? ExplosionRadius { get; set; }
        /// <summary>
        /// 苦力怕爆炸前的持续时间，在爆炸开始之前，还可以忍受一段时间。30=默认值。
        /// </summary>
        public short? Fuse { get; set; }
        /// <summary>
        /// 如果这是真的，苦力怕将开始点燃。
        /// </summary>
        public bool? Ignited { get; set; }

        /// <summary>
        /// ExplosionRadius = 0 and Fuse = 0 are set values, distinct from null, which leaves the
        /// field out. Powered or Ignited set to false also count.
        /// </summary>
        public bool IsEmpty()
        {
            return Powered == null && ExplosionRadius == null && Fuse == null && Ignited == null;
        }
    }

    /// <summary>
    /// 牛
    /// </summary>
    [Serializable]
    public class Cow
    {
        /// <summary>
        /// 牛的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }

        /// <summary>
        /// Depends on MobsBreed alone, tested by reference. Its contents are never examined.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null;
        }
    }

    /// <summary>
    /// 末影龙
    /// </summary>
    [Serializable]
    public class Dragon
    {
        /// <summary>
        /// DragonPhase决定了末影龙的行为，除非它被修改，否则它将以变量的形式独立运行，并根据龙的状态开始运行。这些是：
        /// 0:循环：允许龙盘旋，偶尔，退伍军人会被召回。如果没有，将绕着岛飞行，在那里封印，在循环和平滑之间交替。如果它被放置在返回的信封里面，它会平滑。除非有意，否则不要设置这个。
        /// 1:Strafe标准符:允许龙被标准符击败。龙会开始四处游荡，大约80%的时间以直线方向飞行，稍微调整方向以飞行到比较接近的d2级标连线，或者飞行到1级标。在每次攻击周期之后，除非末影晶体或7x7环形地面被破坏，否则柱不能被再次击中。它最初被设置为0。
        /// 2: Land Approach 龙停止周围飞行，并开始盘旋到最近的底座，从而减慢速度。当完全停止时，它会切换到装饰泡。
        /// 3: Landing 龙停止飞行，降落到中心柱。
        /// 4: “下蛋”龙间歇性（每500-1000刻）钻下到中心柱竖井，向地面发射龙蛋，然后继续盘旋。
        /// 5: 装饰用途 龙持续盘旋，少数情况下，它会向玩家发射怨灵，它被击中时会向后移动，并根据生物的位置选择离开或接近目标。
        /// 6: 走停-咆哮-向上滑-咆哮-直线方向飞行 在一段时间内向玩家方向前进底座，一定时间后转入装饰台，试图以接近玩家的方式靠近玩家，大约80%直线飞行，稍微调整方向，飞行来瞄准接近的d2底座，在底部停留0.5秒，发出一声咆哮，滑向上，再调整处天花板，发出第二声咆哮，最后指向玩家。它最初被设置为0。
        /// 7: Charging Player 龙一个劲儿接近玩家，蓄力3秒，然后后仰，最终发射致死（5秒后玩家状态不变）的烟幕弹。
        /// </summary>
        public int? DragonPhase { get; set; }

        /// <summary>
        /// DragonPhase is not range-checked. Any value, including 0 or a number outside 0–7, makes
        /// the dragon non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return DragonPhase == null;
        }
    }

    /// <summary>
    /// 末影人
    /// </summary>
    [Serializable]
    public class Enderman
    {
        /// <summary>
        /// 末影人拿的方块状态
        /// </summary>
        public BlockState BlockState { get; set; }

        /// <summary>
        /// A non-null BlockState counts as set whatever it holds. Only a null reference leaves the
        /// enderman empty.
        /// </summary>
        public bool IsEmpty()
        {
            return BlockState == null;
        }
    }

    /// <summary>
    /// 恶魂
    /// </summary>
    [Serializable]
    public class Ghast
    {
        /// <summary>
        /// 恶魂控制爆炸的尺寸，1-5=在默认难度
        /// </summary>
        public int? ExplosionPower { get; set; }

        /// <summary>
        /// ExplosionPower is not range-checked. A value of 0 or one outside 1–5 still makes the
        /// ghast non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return ExplosionPower == null;
        }
    }

    /// <summary>
    /// 马
    /// </summary>
    [Serializable]
    public class Horse
    {
        /// <summary>
        /// 马的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }
        /// <summary>
        /// 马的驯服时间
        /// </summary>
        public MobsHorses MobHorses { get; set; }
        /// <summary>
        /// 马的斑点
        /// </summary>
        public EnumHorseMarking? VariantMarking { get; set; }
        /// <summary>
        /// 马的基础颜色
        /// </summary>
        public EnumHorseBaseColor? VariantBaseColor { get; set; }

        /// <summary>
        /// MobsBreed and MobHorses are tested by reference, so nested objects with no fields set
        /// still make the horse non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null && MobHorses == null && VariantMarking == null && VariantBaseColor == null;
        }
    }

    /// <summary>
    /// 箱子马或驴
    /// </summary>
    [Serializable]
    public class HorseChested
    {
        /// <summary>
        /// 囚笼马或囚笼驴的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }
        /// <summary>
        /// 囚笼马或囚笼驴的驯化时间
        /// </summary>
        public MobsHorses MobHorses { get; set; }
        /// <summary>
        /// 如果马装有箱子
        /// </summary>
        public bool? ChestedHorse { get; set; }
        /// <summary>
        /// 怪物马、驴忍受的物品
        /// </summary>
        public List<ItemSlot> Items { get; set; }

        /// <summary>
        /// An Items list with no entries is non-null and makes this non-empty. Only a null Items
        /// means no items tag. ChestedHorse = false also counts as set.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null && MobHorses == null && ChestedHorse == null && Items == null;
        }
    }

    /// <summary>
    /// 骷髅马或鸡猪
    /// </summary>
    [Serializable]
    public class HorseSkeleton
    {
        /// <summary>
        /// 骷髅马或鸡猪的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }
        /// <summary>
        /// 骷髅马或或鸡猪的驯化时间
        /// </summary>
        public MobsHorses MobHorses { get; set; }
        /// <summary>
        /// 如果怪物马或驴已经将驯化马鸡骑兵的计数器植入
        /// </summary>
        public bool? SkeletonTrap { get; set; }
        /// <summary>
        /// 如果上面标签的值为真，则触发骷髅骑兵召唤，但每个刻度都会递减
        /// </summary>
        public int? SkeletonTrapTime { get; set; }

        /// <summary>
        /// SkeletonTrapTime is checked separately from SkeletonTrap, so a time given without the
        /// flag still counts as set.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null && MobHorses == null && SkeletonTrap == null && SkeletonTrapTime == null;
        }
    }

    /// <summary>
    /// 僵尸马或猪
    /// </summary>
    [Serializable]
    public class HorseZombie
    {
        /// <summary>
        /// 僵尸马或猪的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }
        /// <summary>
        /// 僵尸马或或猪的驯化时间
        /// </summary>
        public MobsHorses MobHorses { get; set; }

        /// <summary>
        /// Only the two nested objects are checked, each by reference. This type has no other
        /// fields to test.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null && MobHorses == null;
        }
    }

    /// <summary>
    /// 末影螨
    /// </summary>
    [Serializable]
    public class Endermite
    {
        /// <summary>
        /// 末影螨存在的刻数，如果刻数超过2400，则刻数被移除然后消失。如果玩家刷新，设置为2400。
        /// </summary>
        public int? Lifetime { get; set; }
        /// <summary>
        /// 如果由玩家刷新，则为真。
        /// </summary>
        public bool? PlayerSpawned { get; set; }

        /// <summary>
        /// Lifetime = 0 and PlayerSpawned = false are both set values and make the endermite
        /// non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return Lifetime == null && PlayerSpawned == null;
        }
    }

    /// <summary>
    /// 恼鬼的恿唆者或恼鬼的复仇者
    /// </summary>
    [Serializable]
    public class IllagerEvocation
    {
        /// <summary>
        /// 该生物所参与的袭击信息
        /// </summary>
        public MobsRaid MobsRaid { get; set; }
        /// <summary>
        /// 死灵法师的施法时间。每滴答查询的东西。非零值将防止施法者使用任何其他改变姿势的行为。
        /// </summary>
        public int? SpellTicks { get; set; }

        /// <summary>
        /// SpellTicks = 0 is a set value, so a caster with a zero timer is still non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsRaid == null && SpellTicks == null;
        }
    }

    /// <summary>
    /// 恼鬼的恿唆者或恼鬼的复仇者
    /// </summary>
    [Serializable]
    public class IllagerVindication
    {
        /// <summary>
        /// 该生物所参与的袭击信息
        /// </summary>
        public MobsRaid MobsRaid { get; set; }
        /// <summary>
        /// 显示恼怒是否被击杀
        /// </summary>
        public bool? Johnny { get; set; }

        /// <summary>
        /// Johnny = false counts as set, the same as true. Only null leaves the field out.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsRaid == null && Johnny == null;
        }
    }

    /// <summary>
    /// 羊驼
    /// </summary>
    [Serializable]
    public class Llama : HorseChested
    {
        /// <summary>
        /// 羊驼的种类
        /// </summary>
        public EnumLlamaVariant? Variant { get; set; }
        /// <summary>
        /// 羊驼可以承受的物品数量
        /// </summary>
        public int? Strength { get; set; }
        /// <summary>
        /// 羊驼装饰物品栏
        /// </summary>
        public ItemSlot DecorItem { get; set; }
        /// <summary>
        /// 游商羊驼被绳子拉回家的计数器
        /// </summary>
        public int? DespawnDelay { get; set; }

        /// <summary>
        /// Hides HorseChested.IsEmpty with new instead of overriding it. Through a
        /// HorseChested-typed reference, Variant, Strength, DecorItem and DespawnDelay are ignored.
        /// </summary>
        public new bool IsEmpty()
        {
            // The base fields are checked first. An empty but non-null Items list there already
            // makes the llama non-empty.
            return base.IsEmpty() && Variant == null && Strength == null && DecorItem == null && DespawnDelay == null;
        }
    }

    /// <summary>
    /// 哞菇
    /// </summary>
    [Serializable]
    public class Mooshroom
    {
        /// <summary>
        /// 哞菇的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }
        /// <summary>
        /// 蘑菇牛的变异类型，mooshroom = 红色，brown = 棕色
        /// </summary>
        public EnumMooshroomType? Type { get; set; }
        /// <summary>
        /// 由蘑菇牛施加的药水ID
        /// </summary>
        public EnumPotionEffects? EffectId { get; set; }
        /// <summary>
        /// 由哞菇施加的药水持续时间
        /// </summary>
        public int? EffectDuration { get; set; }

        /// <summary>
        /// EffectId and EffectDuration are not required as a pair. Either one alone makes the
        /// mooshroom non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null && Type == null && EffectId == null && EffectDuration == null;
        }
    }

    /// <summary>
    /// 豹猫
    /// </summary>
    [Serializable]
    public class Ocelot
    {
        /// <summary>
        /// 豹猫的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }
        /// <summary>
        /// 豹猫的驯化时间
        /// </summary>
        public MobsTamed MobsTamed { get; set; }
        /// <summary>
        /// 带有此标签设置为真的豹猫是否信任玩家，如果此标签设置为真，则不会逃跑，只有当此豹猫未被驯服时，设置此标签在生物上才有效果。
        /// </summary>
        public bool? Trusting { get; set; }

        /// <summary>
        /// Trusting = false counts as set. So do MobsBreed and MobsTamed objects that have no
        /// fields filled.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null && MobsTamed == null && Trusting == null;
        }
    }

    /// <summary>
    /// 鹦鹉
    /// </summary>
    [Serializable]
    public class Parrot
    {
        /// <summary>
        /// 鹦鹉的驯化时间
        /// </summary>
        public MobsTamed MobsTamed { get; set; }
        /// <summary>
        /// 鹦鹉的种类
        /// </summary>
        public EnumParrotVariant? Variant { get; set; }

        /// <summary>
        /// Empty only when both MobsTamed and Variant are null. Either one alone makes the parrot
        /// non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsTamed == null && Variant == null;
        }
    }

    /// <summary>
    /// 猪
    /// </summary>
    [Serializable]
    public class Pig
    {
        /// <summary>
        /// 猪的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }
        /// <summary>
        /// 带鞍，该猪是否装有鞍。
        /// </summary>
        public bool? Saddle { get; set; }

        /// <summary>
        /// Saddle = false is a set value, which is not the same as leaving Saddle null.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null && Saddle == null;
        }
    }

    /// <summary>
    /// 兔子
    /// </summary>
    [Serializable]
    public class Rabbit
    {
        /// <summary>
        /// 兔子的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }
        /// <summary>
        /// 兔子的种类
        /// </summary>
        public EnumRabbitType? RabbitType { get; set; }
        /// <summary>
        /// 扩展胡萝卜马上就会被丢弃的滴答声
        /// </summary>
        public int? MoreCarrotTicks { get; set; }

        /// <summary>
        /// MoreCarrotTicks = 0 counts as set. RabbitType counts for any enum value.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null && RabbitType == null && MoreCarrotTicks == null;
        }
    }

    /// <summary>
    /// 绵羊
    /// </summary>
    [Serializable]
    public class Sheep
    {
        /// <summary>
        /// 绵羊的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }
        /// <summary>
        /// 绵羊是否被剪了毛
        /// </summary>
        public bool? Sheared { get; set; }
        /// <summary>
        /// 羊毛的颜色
        /// </summary>
        public EnumColorWool? Color { get; set; }

        /// <summary>
        /// Sheared = false counts as set. Color counts for every enum value, including the default
        /// member.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null && Sheared == null && Color == null;
        }
    }

    /// <summary>
    /// 潜影贝
    /// </summary>
    [Serializable]
    public class Shulker
    {
        /// <summary>
        /// 潜影贝的窥伺位置 0-100
        /// </summary>
        public byte? Peek { get; set; }
        /// <summary>
        /// 潜影贝目前所附着面，0=下，1=上，2=北，3=南，4=西，5=东
        /// </summary>
        public byte? AttachFace { get; set; }
        /// <summary>
        /// 潜影贝的颜色
        /// </summary>
        public EnumColorWool? Color { get; set; }
        /// <summary>
        /// 潜影贝的附着坐标X
        /// </summary>
        public int? Apx { get; set; }
        /// <summary>
        /// 潜影贝的附着坐标Y
        /// </summary>
        public int? Apy { get; set; }
        /// <summary>
        /// 潜影贝的附着坐标Z
        /// </summary>
        public int? Apz { get; set; }

        /// <summary>
        /// Peek and AttachFace are not range-checked. Peek = 0 or an AttachFace outside 0–5 are
        /// still set values.
        /// </summary>
        public bool IsEmpty()
        {
            return Peek == null && AttachFace == null && Color == null && Apx == null && Apy == null && Apz == null;

        }
    }

    /// <summary>
    /// 史莱姆
    /// </summary>
    [Serializable]
    public class Slime
    {
        /// <summary>
        /// 史莱姆方块的大小、典型值为1、2和4
        /// </summary>
        public int? Size { get; set; }
        /// <summary>
        /// 如果史莱姆在地面上，则为 true，否则为假
        /// </summary>
        public bool? WasOnGround { get; set; }

        /// <summary>
        /// Size is not limited to 1, 2 or 4 here. Any value, 0 included, makes the slime non-empty,
        /// as does WasOnGround = false.
        /// </summary>
        public bool IsEmpty()
        {
            return Size == null && WasOnGround == null;
        }
    }

    /// <summary>
    /// 雪人
    /// </summary>
    [Serializable]
    public class Snowman
    {
        /// <summary>
        /// 如果为 false，则雪人没有南瓜帽
        /// </summary>
        public bool? Pumpkin { get; set; }

        /// <summary>
        /// Pumpkin = false is a set value, so a snowman whose pumpkin is explicitly off is
        /// non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return Pumpkin == null;
        }
    }

    /// <summary>
    /// 怨灵
    /// </summary>
    [Serializable]
    public class Vex
    {
        /// <summary>
        /// 怨灵被限制在的X坐标
        /// </summary>
        public int? BoundX { get; set; }
        /// <summary>
        /// 怨灵被限制在的Y坐标
        /// </summary>
        public int? BoundY { get; set; }
        /// <summary>
        /// 怨灵被限制在的Z坐标
        /// </summary>
        public int? BoundZ { get; set; }
        /// <summary>
        /// 怨灵持续的时间长度
        /// </summary>
        public int? LifeTicks { get; set; }

        /// <summary>
        /// The bound coordinates count one axis at a time. LifeTicks = 0 is also a set value.
        /// </summary>
        public bool IsEmpty()
        {
            return BoundX == null && BoundY == null && BoundZ == null && LifeTicks == null;
        }
    }

    /// <summary>
    /// 村民
    /// </summary>
    [Serializable]
    public class Villager
    {
        /// <summary>
        /// 村民的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }
        /// <summary>
        /// 带有该标签 true 的村民是否可以繁殖
        /// </summary>
        public bool? Willing { get; set; }
        /// <summary>
        /// 村民上次补货的时间，如果以前没有补货，则设置为0。
        /// </summary>
        public long? LastRestock { get; set; }
        /// <summary>
        /// 村民上次流言衰减的时间，如果以前没有发生过，则设置为0。
        /// </summary>
        public long? LastGossipDecay { get; set; }
        /// <summary>
        /// 今天村民已经补货了多少次
        /// </summary>
        public int? RestocksToday { get; set; }
        /// <summary>
        /// 村民背包中的物品数据
        /// </summary>
        public List<ItemSlot> Inventory { get; set; }
        /// <summary>
        /// 村民的等级
        /// </summary>
        public EnumVillagerLevel? VillagerDataLevel { get; set; }
        /// <summary>
        /// 村民的职业
        /// </summary>
        public EnumVillagerProfession? VillagerDataProfession { get; set; }
        /// <summary>
        /// 村民的种类
        /// </summary>
        public EnumVillagerType? VillagerDataType { get; set; }
        /// <summary>
        /// 村民的内部声望分数
        /// </summary>
        public List<VillagerGossip> Gossips { get; set; }
        /// <summary>
        /// 村民获得的经验数量
        /// </summary>
        public int? Xp { get; set; }
        /// <summary>
        /// 村民的交易
        /// </summary>
        public List<VillagerOffer> Offers { get; set; }

        /// <summary>
        /// Lists are tested by reference, so empty Inventory, Gossips or Offers lists make the
        /// villager non-empty. LastRestock = 0 and LastGossipDecay = 0 also count as set. Entries
        /// inside the lists are never examined.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null && Willing == null && LastRestock == null && LastGossipDecay == null &&
                   RestocksToday == null && Inventory == null && VillagerDataLevel == null &&
                   VillagerDataProfession == null && VillagerDataType == null && Gossips == null && Xp == null &&
                   Offers == null;
        }
    }

    /// <summary>
    /// 村民的交易
    /// </summary>
    [Serializable]
    public class VillagerOffer
    {
        /// <summary>
        /// 交易是否给予经验球
        /// </summary>
        public bool? RewardExp { get; set; }
        /// <summary>
        /// 最大使用次数
        /// </summary>
        public int? MaxUses { get; set; }
        /// <summary>
        /// 已使用多少次
        /// </summary>
        public int? Uses { get; set; }
        /// <summary>
        /// 要得到的第一个物品
        /// </summary>
        public ItemSlot Buy { get; set; }
        /// <summary>
        /// 要得到的第二个物品，如果没有提供，默认为AIR
        /// </summary>
        public ItemSlot BuyB { get; set; }
        /// <summary>
        /// 交出的物品
        /// </summary>
        public ItemSlot Sell { get; set; }
        /// <summary>
        /// 额外的经验值奖励
        /// </summary>
        public int? Xp { get; set; }
        /// <summary>
        /// 价格乘数
        /// </summary>
        public float? PriceMultiplier { get; set; }
        /// <summary>
        /// 特殊价格。通常设置为0，并由系统更新。
        /// </summary>
        public int? SpecialPrice { get; set; }
        /// <summary>
        /// 需求
        /// </summary>
        public int? Demand { get; set; }
    }

    /// <summary>
    /// 村民的内部声望分数
    /// </summary>
    [Serializable]
    public class VillagerGossip
    {
        /// <summary>
        /// 村民的内部声望分数的类型
        /// </summary>
        public EnumVillagerGossip? Type { get; set; }
        /// <summary>
        /// 村民的内部声望分数的价值
        /// </summary>
        public int? Value { get; set; }
        /// <summary>
        /// 村民声望分数所指向的玩家
        /// </summary>
        public UuidLeastMost Target { get; set; }
    }

    /// <summary>
    /// 铁傀儡
    /// </summary>
    [Serializable]
    public class VillagerGolem
    {
        /// <summary>
        /// 如果铁傀儡是由玩家创建的，设置为1b。
        /// </summary>
        public bool? PlayerCreated { get; set; }

        /// <summary>
        /// PlayerCreated = false counts as set. Only null leaves the golem empty.
        /// </summary>
        public bool IsEmpty()
        {
            return PlayerCreated == null;
        }
    }

    /// <summary>
    /// 凋灵
    /// </summary>
    [Serializable]
    public class Wither
    {
        /// <summary>
        /// 凋灵的无敌时间
        /// </summary>
        public int? Invul { get; set; }

        /// <summary>
        /// Invul = 0 counts as set. Only null leaves the wither empty.
        /// </summary>
        public bool IsEmpty()
        {
            return Invul == null;
        }
    }

    /// <summary>
    /// 狼
    /// </summary>
    [Serializable]
    public class Wolf
    {
        /// <summary>
        /// 狼的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }
        /// <summary>
        /// 狼的驯服时间
        /// </summary>
        public MobsTamed MobsTamed { get; set; }
        /// <summary>
        /// 表明狼是否处于愤怒状态。
        /// </summary>
        public bool? Angry { get; set; }
        /// <summary>
        /// 狼项圈的染料颜色
        /// </summary>
        public EnumColorWool? CollarColor { get; set; }

        /// <summary>
        /// Angry = false counts as set. MobsBreed and MobsTamed are tested by reference only.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null && MobsTamed == null && Angry == null && CollarColor == null;
        }
    }

    /// <summary>
    /// 僵尸
    /// </summary>
    [Serializable]
    public class Zombie
    {
        /// <summary>
        /// 如果僵尸是一个幼体，则为真
        /// </summary>
        public bool? IsBaby { get; set; }
        /// <summary>
        /// 如果僵尸可以破坏木门，则为真
        /// </summary>
        public bool? CanBreakDoors { get; set; }
        /// <summary>
        /// 僵尸变成溺尸的剩余刻数；-1表示不在转化中
        /// </summary>
        public int? DrownedConversionTime { get; set; }
        /// <summary>
        /// 僵尸在水中经过的刻数。默认是-1。
        /// </summary>
        public int? InWaterTime { get; set; }

        /// <summary>
        /// DrownedConversionTime = -1 and InWaterTime = -1, the values the field comments give for
        /// not converting and the default, still count as set. Only null is absent.
        /// </summary>
        public bool IsEmpty()
        {
            return IsBaby == null && CanBreakDoors == null && DrownedConversionTime == null && InWaterTime == null;
        }
    }

    /// <summary>
    /// 僵尸猪人
    /// </summary>
    [Serializable]
    public class ZombiePigman : Zombie
    {
        /// <summary>
        /// 僵尸猪人愤怒的计时器，它在每个滴答时减少。它的默认值是0。
        /// </summary>
        public short? Anger { get; set; }
        /// <summary>
        /// 最后攻击僵尸猪人的玩家的UUID。
        /// </summary>
        public UuidLeastMost HurtBy { get; set; }

        /// <summary>
        /// Hides Zombie.IsEmpty with new. Through a Zombie-typed reference, Anger and HurtBy are
        /// not checked. Anger = 0 counts as set here.
        /// </summary>
        public new bool IsEmpty()
        {
            return base.IsEmpty() && Anger == null && HurtBy == null;
        }
    }

    /// <summary>
    /// 僵尸村民
    /// </summary>
    [Serializable]
    public class ZombieVillager : Zombie
    {
        /// <summary>
        /// 转换后的村民职业。
        /// </summary>
        public EnumVillagerProfession? Profession { get; set; }
        /// <summary>
        /// 转换为村民之前的剩余刻数，默认为-1
        /// </summary>
        public int? ConversionTime { get; set; }
        /// <summary>
        /// 治疗这个僵尸村民的玩家的UUID
        /// </summary>
        public UuidLeastMost UuidLeastMost { get; set; }

        /// <summary>
        /// Hides Zombie.IsEmpty with new, so a Zombie-typed reference skips Profession,
        /// ConversionTime and UuidLeastMost. ConversionTime = -1 still counts as set.
        /// </summary>
        public new bool IsEmpty()
        {
            return base.IsEmpty() && Profession == null && ConversionTime == null && UuidLeastMost == null;
        }
    }
}
