using System;
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base.Entity.Other
{
    /// <summary>
    /// 末影水晶
    /// </summary>
    [Serializable]
    public class EnderCrystal
    {
        /// <summary>
        /// 是否展示底部的结晶
        /// </summary>
        public bool? ShowBottom { get; set; }
        /// <summary>
        /// 是否已启用光束对准目标
        /// </summary>
        public bool? BeamTargetEnabled { get; set; }
        /// <summary>
        /// 末影水晶的目标
        /// </summary>
        public EnderCrystalTarget BeamTarget { get; set; }

        /// <summary>
        /// BeamTarget is tested by reference. An EnderCrystalTarget whose X, Y and Z are all null
        /// still makes the crystal non-empty, even though its own IsEmpty would return true.
        /// </summary>
        public bool IsEmpty()
        {
            return ShowBottom == null && BeamTargetEnabled == null && BeamTarget == null;
        }
    }

    /// <summary>
    /// 末影水晶的目标
    /// </summary>
    [Serializable]
    public class EnderCrystalTarget
    {
        /// <summary>
        /// 目标的方块X坐标
        /// </summary>
        public int? X { get; set; }
        /// <summary>
        /// 目标的方块Y坐标
        /// </summary>
        public int? Y { get; set; }
        /// <summary>
        /// 目标的方块Z坐标
        /// </summary>
        public int? Z { get; set; }

        /// <summary>
        /// Each axis counts on its own: X = 0 with Y and Z null is non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return X == null && Y == null && Z == null;
        }
    }

    /// <summary>
    /// 恼鬼之牙
    /// </summary>
    [Serializable]
    public class EvocationFangs
    {
        /// <summary>
        /// 尖牙在升起前等待的tick数量
        /// </summary>
        public int? Warmup { get; set; }
        /// <summary>
        /// 放置尖牙的幻术师的UUID
        /// </summary>
        public UuidLeastMost UuidLeastMost { get; set; }

        /// <summary>
        /// Warmup = 0 counts as set. UuidLeastMost is tested by reference only.
        /// </summary>
        public bool IsEmpty()
        {
            return Warmup == null && UuidLeastMost == null;
        }
    }

    /// <summary>
    /// 烟花火箭实体
    /// </summary>
    [Serializable]
    public class FireworksRocket
    {
        /// <summary>
        /// 烟花在空中飞行时的秒数
        /// </summary>
        public int? Life { get; set; }
        /// <summary>
        /// 烟花运行的tick数量
        /// </summary>
        public int? LifeTime { get; set; }
        /// <summary>
        /// 是否以4度（而不是1度）的向上面部为增量
        /// </summary>
        public bool? ShotAtAngle { get; set; }
        /// <summary>
        /// 烟花物品，包括效果
        /// </summary>
        public Firework FireworksItem { get; set; }

        /// <summary>
        /// Life and LifeTime are separate fields, and either one alone makes the rocket non-empty.
        /// ShotAtAngle = false also counts as set, and FireworksItem counts whenever non-null.
        /// </summary>
        public bool IsEmpty()
        {
            return Life == null && LifeTime == null &&
                   ShotAtAngle == null && FireworksItem == null;
        }
    }

    /// <summary>
    /// 物品相框实体
    /// </summary>
    [Serializable]
    public class ItemFrame
    {
        /// <summary>
        /// 这个物品相框所附着的方块的X坐标
        /// </summary>
        public int? TileX { get; set; }
        /// <summary>
        /// 这个物品相框所附着的方块的Y坐标
        /// </summary>
        public int? TileY { get; set; }
        /// <summary>
        /// 这个物品相框所附着的方块的Z坐标
        /// </summary>
        public int? TileZ { get; set; }
        /// <summary>
        /// 这个物品相框面对的方向
        /// </summary>
        public EnumFacing4? Facing { get; set; }
        /// <summary>
        /// 附加的物品
        /// </summary>
        public ItemSlot Item { get; set; }
        /// <summary>
        /// 物品掉落的概率
        /// </summary>
        public float? ItemDropChance { get; set; }
        /// <summary>
        /// 附加物品的旋转角度
        /// </summary>
        public EnumItemFrameRotation? ItemRotation { get; set; }
        /// <summary>
        /// 物品相框不可见
        /// </summary>
        public bool? Invisible { get; set; }
        /// <summary>
        /// 物品相框不能被破坏
        /// </summary>
        public bool? Fixed { get; set; }

        /// <summary>
        /// ItemDropChance = 0, and Invisible or Fixed set to false, are all set values. Item counts
        /// whenever it is non-null, whatever it holds.
        /// </summary>
        public bool IsEmpty()
        {
            return TileX == null && TileY == null && TileZ == null && Facing == null && Item == null &&
                   ItemDropChance == null && ItemRotation == null && Invisible == null && Fixed == null;
        }
    }

    /// <summary>
    /// 画
    /// </summary>
    [Serializable]
    public class Painting
    {
        /// <summary>
        /// 这幅画所附着的方块的X坐标
        /// </summary>
        public int? TileX { get; set; }
        /// <summary>
        /// 这幅画所附着的方块的Y坐标
        /// </summary>
        public int? TileY { get; set; }
        /// <summary>
        /// 这幅画所附着的方块的Z坐标
        /// </summary>
        public int? TileZ { get; set; }
        /// <summary>
        /// 这幅画面对的方向
        /// </summary>
        public EnumFacing4? Facing { get; set; }
        /// <summary>
        /// 显示图像资源的名称，如果没有找到图像则为“缺失”。
        /// </summary>
        public string Motive { get; set; }

        /// <summary>
        /// Any non-null Motive string counts as set. Facing counts for every enum value, and each
        /// tile coordinate counts alone.
        /// </summary>
        public bool IsEmpty()
        {
            return TileX == null && TileY == null && TileZ == null && Facing == null && Motive == null;
        }
    }

    /// <summary>
    /// 点燃的TNT
    /// </summary>
    [Serializable]
    public class Tnt
    {
        /// <summary>
        /// TNT点燃的延迟变量
        /// </summary>
        public short? Fuse { get; set; }

        /// <summary>
        /// Fuse = 0 counts as set. Only null leaves the TNT empty.
        /// </summary>
        public bool IsEmpty()
        {
            return Fuse == null;
        }
    }


    /// <summary>
    /// 经验球
    /// </summary>
    [Serializable]
    public class XpOrb
    {
        /// <summary>
        /// 需要消失的时间
        /// </summary>
        public short? Age { get; set; }
        /// <summary>
        /// 经验球的生命值
        /// </summary>
        public byte? Health { get; set; }
        /// <summary>
        /// 要分配给玩家的经验点数
        /// </summary>
        public short? Value { get; set; }

        /// <summary>
        /// Age, Health and Value each count as set at 0. Only when all three are null is the orb
        /// empty.
        /// </summary>
        public bool IsEmpty()
        {
            return Age == null && Health == null && Value == null;
        }
    }
}
