using System;
using MinecraftCommandHelper3Core.Base.Entity.Other;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base.Entity.Mob
{
    /// <summary>
    /// 猫猫实体
    /// </summary>
    [Serializable]
    public class Cat
    {
        /// <summary>
        /// 猫猫的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }
        /// <summary>
        /// 猫猫的驯服时间
        /// </summary>
        public MobsTamed MobsTamed { get; set; }
        /// <summary>
        /// 猫猫的品种
        /// </summary>
        public EnumCat? CatType { get; set; }
        /// <summary>
        /// 猫猫的颜色
        /// </summary>
        public EnumColorWool? CollarColor { get; set; }

        /// <summary>
        /// MobsBreed and MobsTamed count as set whenever the reference is non-null, whatever they
        /// contain. The two enum fields count as set for any value, including the enum's default
        /// member.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null && MobsTamed == null && CatType == null && CollarColor == null;
        }
    }

    /// <summary>
    /// 海豚
    /// </summary>
    [Serializable]
    public class Dolphin
    {
        /// <summary>
        /// 如果海豚吃过鱼，则为 true
        /// </summary>
        public bool? GotFish { get; set; }
        /// <summary>
        /// 如果海豚稍有喜欢，则为 true，在这种情况下，不需要使用矩阵坐标
        /// </summary>
        public bool? CanFindTreasure { get; set; }
        /// <summary>
        /// 海豚可以找到的结构方块数量，从玩家的实体坐标中被引用
        /// </summary>
        public int? TreasurePosX { get; set; }
        /// <summary>
        /// 海豚可以找到的建筑块数量，根据玩家在阶梯上的位置进行参考
        /// </summary>
        public int? TreasurePosY { get; set; }
        /// <summary>
        /// 海豚可以找到的结构块数量，从玩家的实体坐标中引用
        /// </summary>
        public int? TreasurePosZ { get; set; }

        /// <summary>
        /// A false GotFish or CanFindTreasure is a set value and makes the dolphin non-empty. Only
        /// null means the tag is left out.
        /// </summary>
        public bool IsEmpty()
        {
            return GotFish == null && CanFindTreasure == null && TreasurePosX == null && TreasurePosY == null &&
                   TreasurePosZ == null;
        }
    }

    /// <summary>
    /// 鱼类
    /// </summary>
    [Serializable]
    public class Fish
    {
        /// <summary>
        /// 在桶中设置鱼后为 true
        /// </summary>
        public bool? FromBucket { get; set; }
        /// <summary>
        /// 鱼的鼓起状态
        /// </summary>
        public EnumFish? PuffState { get; set; }
        /// <summary>
        ///鱼的变体形状
        /// </summary>
        public byte? VariantShape { get; set; }
        /// <summary>
        /// 鱼的变体图案
        /// </summary>
        public byte? VariantPattern { get; set; }
        /// <summary>
        /// 鱼的变体颜色（身体）
        /// </summary>
        public byte? VariantColor { get; set; }
        /// <summary>
        /// 鱼的变种颜色（图案）
        /// </summary>
        public byte? VariantColorForThePattern { get; set; }

        /// <summary>
        /// The four byte variant fields count as set at 0, so a fish with only VariantShape = 0 is
        /// non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return FromBucket == null && PuffState == null && VariantShape == null && VariantPattern == null &&
                   VariantColor == null && VariantColorForThePattern == null;
        }
    }

    /// <summary>
    /// 狐狸
    /// </summary>
    [Serializable]
    public class Fox
    {
        /// <summary>
        /// 狐狸的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }
        /// <summary>
        /// 信任这只狐狸的玩家
        /// </summary>
        public UuidLeastMost Trusted { get; set; }
        /// <summary>
        /// 如果狐狸睡着
        /// </summary>
        public bool? Sleeping { get; set; }
        /// <summary>
        /// 狐狸品种
        /// </summary>
        public EnumFox? Type { get; set; }
        /// <summary>
        /// 如果狐狸是坐着的
        /// </summary>
        public bool? Sitting { get; set; }
        /// <summary>
        /// 如果狐狸在蹲着
        /// </summary>
        public bool? Crouching { get; set; }

        /// <summary>
        /// Trusted is tested by reference only, so an allocated UuidLeastMost with nothing in it
        /// still makes the fox non-empty. Sleeping, Sitting or Crouching set to false also count.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null && Trusted == null && Sleeping == null && Type == null && Sitting == null &&
                   Crouching == null;
        }
    }

    /// <summary>
    /// 熊猫
    /// </summary>
    [Serializable]
    public class Panda
    {
        /// <summary>
        /// 熊猫的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }
        /// <summary>
        /// 熊猫主要基因
        /// </summary>
        public EnumPandaGene? MainGene { get; set; }
        /// <summary>
        /// 熊猫隐藏基因
        /// </summary>
        public EnumPandaGene? HiddenGene { get; set; }

        /// <summary>
        /// MainGene and HiddenGene are checked independently. Setting just one of them makes the
        /// panda non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null && MainGene == null && HiddenGene == null;
        }
    }

    /// <summary>
    /// 幻影
    /// </summary>
    [Serializable]
    public class Phantom
    {
        /// <summary>
        /// 晚上出现的平均方块X坐标
        /// </summary>
        public int? Ax { get; set; }
        /// <summary>
        /// 晚上出现的平均方块Y坐标
        /// </summary>
        public int? Ay { get; set; }
        /// <summary>
        /// 晚上出现的平均方块Z坐标
        /// </summary>
        public int? Az { get; set; }
        /// <summary>
        /// 幻影大小
        /// </summary>
        public int? Size { get; set; }

        /// <summary>
        /// Size = 0 counts as set. A phantom with only Ax set is non-empty even though Ay and Az
        /// are null.
        /// </summary>
        public bool IsEmpty()
        {
            return Ax == null && Ay == null && Az == null && Size == null;
        }
    }

    /// <summary>
    /// 掠夺者
    /// </summary>
    [Serializable]
    public class Pillager
    {
        /// <summary>
        /// 该生物所参与的袭击信息
        /// </summary>
        public MobsRaid MobsRaid { get; set; }

        /// <summary>
        /// Empty exactly when MobsRaid is null. The contents of a non-null raid object are never
        /// inspected.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsRaid == null;
        }
    }

    /// <summary>
    /// 北极熊
    /// </summary>
    [Serializable]
    public class PolarBear
    {
        /// <summary>
        /// 北极熊的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }

        /// <summary>
        /// Depends on MobsBreed alone. Any non-null MobsBreed, even one with no fields set, makes
        /// this non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null;
        }
    }

    /// <summary>
    /// 劫掠者
    /// </summary>
    [Serializable]
    public class Ravager
    {
        /// <summary>
        /// 该生物所参与的袭击信息
        /// </summary>
        public MobsRaid MobsRaid { get; set; }
        /// <summary>
        /// 劫掠者的攻击冷却，处于攻击状态时为10，每次滴答后递减
        /// </summary>
        public int? AttackTick { get; set; }
        /// <summary>
        /// 劫掠者的吼声冷却，大吼时20，每滴答后减少
        /// </summary>
        public int? RoarTick { get; set; }
        /// <summary>
        /// 劫掠者的眩晕计数时间，一旦被击中，需要250才能衰减。在这段时间内他不会动。
        /// </summary>
        public int? StunTick { get; set; }

        /// <summary>
        /// The three tick counters count as set at 0, so AttackTick = 0 alone makes the ravager
        /// non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsRaid == null && AttackTick == null && RoarTick == null && StunTick == null;

        }
    }

    /// <summary>
    /// 海龟
    /// </summary>
    [Serializable]
    public class Turtle
    {
        /// <summary>
        /// 海龟的繁殖时间
        /// </summary>
        public MobsBreed MobsBreed { get; set; }
        /// <summary>
        /// 如果海龟有蛋，则为 true
        /// </summary>
        public bool? HasEgg { get; set; }
        /// <summary>
        /// 海龟繁殖回家的地方 X 坐标
        /// </summary>
        public int? HomePosX { get; set; }
        /// <summary>
        /// 海龟繁殖回家的地方 Y 坐标
        /// </summary>
        public int? HomePosY { get; set; }
        /// <summary>
        /// 海龟繁殖回家的地方 Z 坐标
        /// </summary>
        public int? HomePosZ { get; set; }
        /// <summary>
        /// 海龟旅行的位置 X 坐标
        /// </summary>
        public int? TravelPosX { get; set; }
        /// <summary>
        /// 海龟旅行的位置 Y 坐标
        /// </summary>
        public int? TravelPosY { get; set; }
        /// <summary>
        /// 海龟旅行的位置 Z 坐标
        /// </summary>
        public int? TravelPosZ { get; set; }

        /// <summary>
        /// Home and travel positions are checked field by field, not as whole positions. Any single
        /// axis being set is enough to make the turtle non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsBreed == null && HasEgg == null && HomePosX == null && HomePosY == null && HomePosZ == null &&
                   TravelPosX == null && TravelPosY == null && TravelPosZ == null;
        }
    }

    /// <summary>
    /// 流浪商人
    /// </summary>
    [Serializable]
    public class VillagerWanderingTrader : Villager
    {
        /// <summary>
        /// 流浪商的消失延迟
        /// </summary>
        public int? DespawnDelay { get; set; }
        /// <summary>
        /// 如果流浪商人处于绳索连接到它们返回地面的状态，这些标签控制目标区域
        /// </summary>
        public int? WanderTargetX { get; set; }
        /// <summary>
        /// 如果流浪商人处于绳索连接到它们返回地面的状态，这些标签控制目标区域
        /// </summary>
        public int? WanderTargetY { get; set; }
        /// <summary>
        /// 如果流浪商人处于绳索连接到它们返回地面的状态，这些标签控制目标区域
        /// </summary>
        public int? WanderTargetZ { get; set; }
        /// <summary>
        /// Declared with new, so this hides Villager.IsEmpty instead of overriding it. A call
        /// through a Villager-typed reference runs only the base check and ignores DespawnDelay and
        /// the WanderTarget fields.
        /// </summary>
        public new bool IsEmpty()
        {
            // The inherited Villager fields are checked first. The && stops there as soon as any
            // of them is set.
            return base.IsEmpty() && DespawnDelay == null && WanderTargetX == null && WanderTargetY == null && WanderTargetZ == null;
        }
    }

    /// <summary>
    /// 巫婆
    /// </summary>
    [Serializable]
    public class Witch
    {
        /// <summary>
        /// 该生物所参与的袭击信息
        /// </summary>
        public MobsRaid MobsRaid { get; set; }

        /// <summary>
        /// Same rule as Pillager: empty exactly when MobsRaid is null, regardless of what a
        /// non-null raid object holds.
        /// </summary>
        public bool IsEmpty()
        {
            return MobsRaid == null;
        }
    }
}
