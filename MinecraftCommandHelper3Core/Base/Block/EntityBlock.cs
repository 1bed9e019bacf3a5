using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base.Block
{
    /// <summary>
    /// 蜂巢
    /// </summary>
    [Serializable]
    public class Beehive
    {
        /// <summary>
        /// 最后访问的花的X坐标
        /// </summary>
        public int? FlowerPosX { get; set; }
        /// <summary>
        /// 最后访问的花的Y坐标
        /// </summary>
        public int? FlowerPosY { get; set; }
        /// <summary>
        /// 最后访问的花的Z坐标
        /// </summary>
        public int? FlowerPosZ { get; set; }
        /// <summary>
        /// 蜂巢中的蜜蜂
        /// </summary>
        public List<BeehiveBee> Bees { get; set; }

        /// <summary>
        /// True only when the three flower coordinates and Bees are all null. A Bees list with no
        /// entries is still non-null, so a hive holding an empty list counts as not empty.
        /// </summary>
        public bool IsEmpty()
        {
            // Coordinates are tested one axis at a time, so setting only FlowerPosX, even to 0,
            // makes the hive non-empty while Y and Z stay unset.
            return FlowerPosX == null && FlowerPosY == null && FlowerPosZ == null && Bees == null;
        }
    }

    /// <summary>
    /// 蜂巢中的蜜蜂
    /// </summary>
    [Serializable]
    public class BeehiveBee
    {
        /// <summary>
        /// 蜜蜂在蜂巢中停留的最短时间
        /// </summary>
        public int? MinOccupationTicks { get; set; }
        /// <summary>
        /// 这只蜜蜂在蜂巢里停留的时间
        /// </summary>
        public int? TicksInHive { get; set; }
        /// <summary>
        /// 蜜蜂用来生成的数据
        /// </summary>
        public Entity.Entity EntityData { get; set; }

        /// <summary>
        /// Tests references only. An EntityData object whose own fields are all unset is still
        /// non-null and makes the bee non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            // A value of 0 for MinOccupationTicks or TicksInHive counts as set. Only null means
            // the field is absent.
            return MinOccupationTicks == null && TicksInHive == null && EntityData == null;
        }
    }

    /// <summary>
    /// 方块
    /// </summary>
    [Serializable]
    public class Block
    {
        /// <summary>
        /// 方块实体
        /// </summary>
        public BlockEntity BlockEntity { get; set; }
        /// <summary>
        /// 旗帜
        /// </summary>
        public Banner Banner { get; set; }
        /// <summary>
        /// 信标
        /// </summary>
        public Beacon Beacon { get; set; }
        /// <summary>
        /// 床
        /// </summary>
        public Bed Bed { get; set; }
        /// <summary>
        /// 蜂巢
        /// </summary>
        public Beehive Beehive { get; set; }
        /// <summary>
        /// 酿造台
        /// </summary>
        public BrewingStand BrewingStand { get; set; }
        /// <summary>
        /// 营火
        /// </summary>
        public Campfire Campfire { get; set; }
        /// <summary>
        /// 炼药锅
        /// </summary>
        public Cauldron Cauldron { get; set; }
        /// <summary>
        /// 箱子/发射器/投掷器
        /// </summary>
        public ChestDispenserDropper ChestOrDispenserOrDropper { get; set; }
        /// <summary>
        /// 命令方块
        /// </summary>
        public CommandBlock CommandBlock { get; set; }
        /// <summary>
        /// 红石比较器
        /// </summary>
        public Comparator Comparator { get; set; }
        /// <summary>
        /// 潮涌核心
        /// </summary>
        public Conduit Conduit { get; set; }
        /// <summary>
        /// 附魔台
        /// </summary>
        public EnchantingTable EnchantingTable { get; set; }
        /// <summary>
        /// 末地折跃门
        /// </summary>
        public EndGateway EndGateway { get; set; }
        /// <summary>
        /// 熔炉
        /// </summary>
        public Furnace Furnace { get; set; }
        /// <summary>
        /// 漏斗
        /// </summary>
        public Hopper Hopper { get; set; }
        /// <summary>
        /// 唱片机
        /// </summary>
        public Jukebox Jukebox { get; set; }
        /// <summary>
        /// 讲台
        /// </summary>
        public Lectern Lectern { get; set; }
        /// <summary>
        /// 活塞
        /// </summary>
        public Piston Piston { get; set; }
        /// <summary>
        /// 告示牌
        /// </summary>
        public Sign Sign { get; set; }
        /// <summary>
        /// 头颅
        /// </summary>
        public Skull Skull { get; set; }
        /// <summary>
        /// 刷怪笼
        /// </summary>
        public Spawner Spawner { get; set; }
        /// <summary>
        /// 结构方块
        /// </summary>
        public StructureBlock StructureBlock { get; set; }
    }
}
