using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Base;

namespace MinecraftCommandHelper3Core.Base.Entity
{
    /// <summary>
    /// 实体
    /// </summary>
    [Serializable]
    public class Entity
    {
        /// <summary>
        /// 实体ID
        /// </summary>
        public EnumEntities? Id { get; set; }
        /// <summary>
        /// X座标
        /// </summary>
        public double? PosX { get; set; }
        /// <summary>
        /// Y座标
        /// </summary>
        public double? PosY { get; set; }
        /// <summary>
        /// Z座标
        /// </summary>
        public double? PosZ { get; set; }
        /// <summary>
        /// X轴运动速度
        /// </summary>
        public double? MotionX { get; set; }
        /// <summary>
        /// Y轴运动速度(向上为正)
        /// </summary>
        public double? MotionY { get; set; }
        /// <summary>
        /// Z轴运动速度
        /// </summary>
        public double? MotionZ { get; set; }
        /// <summary>
        /// 实体偏航角(取值范围0-360)
        /// </summary>
        public float? RotationYaw { get; set; }
        /// <summary>
        /// 实体倾仰度(取值范围-90-90)
        /// </summary>
        public float? RotationPitch { get; set; }
        /// <summary>
        /// 跌落距离
        /// </summary>
        public float? FallDistance { get; set; }
        /// <summary>
        /// 着火时长
        /// </summary>
        public short? Fire { get; set; }
        /// <summary>
        /// 空气剩余
        /// </summary>
        public short? Air { get; set; }
        /// <summary>
        /// 是否在地面
        /// </summary>
        public bool? OnGround { get; set; }
        /// <summary>
        /// 无重力
        /// </summary>
        public bool? NoGravity { get; set; }
        /// <summary>
        /// 维度(原版)
        /// </summary>
        public EnumDimensionVanilla? DimensionVanilla { get; set; }
        /// <summary>
        /// 维度(ID类型)
        /// </summary>
        public int? Dimension { get; set; }
        /// <summary>
        /// 无敌
        /// </summary>
        public bool? Invulnerable { get; set; }
        /// <summary>
        /// 传送门冷却时间
        /// </summary>
        public int? PortalCooldown { get; set; }
        /// <summary>
        /// 唯一ID
        /// </summary>
        public UuidLeastMost UuidLeastMost { get; set; }
        /// <summary>
        /// 自定义实体名称
        /// </summary>
        public List<TellrawString> CustomName { get; set; }
        /// <summary>
        /// 自定义实体名称是否可见
        /// </summary>
        public bool? CustomNameVisible { get; set; }
        /// <summary>
        /// 静音
        /// </summary>
        public bool? Silent { get; set; }
        /// <summary>
        /// 乘客
        /// </summary>
        public List<Entity> Passengers { get; set; }
        /// <summary>
        /// 发光
        /// </summary>
        public bool? Glowing { get; set; }
        /// <summary>
        /// 标签
        /// </summary>
        public List<string> Tags { get; set; }
        /// <summary>
        /// 生物实体类型
        /// </summary>
        public UniversalMobs UniversalMobs { get; set; }
        /// <summary>
        /// 投射物实体类型
        /// </summary>
        public UniversalProjectiles UniversalProjectiles { get; set; }
        /// <summary>
        /// 可载具实体类型
        /// </summary>
        public UniversalVehicles UniversalVehicles { get; set; }
        /// <summary>
        /// 其他实体类型
        /// </summary>
        public UniversalOthers UniversalOther { get; set; }

        /// <summary>
        /// 检查对象是否为空
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // Empty means every field is null. False, 0 or an empty list count as set, so a Tags
            // list with no items or OnGround = false makes the entity non-empty. Nested objects
            // such as UniversalMobs or UuidLeastMost are tested only for null, not through their
            // own emptiness checks, so a present but blank sub-object also counts. Entities inside
            // Passengers are not inspected either. Both dimension fields are tested, so setting
            // either one is enough. A property left out of this chain will not stop the entity
            // from reporting empty.
            return !this.Id.HasValue &&
                !this.PosX.HasValue &&
                !this.PosY.HasValue &&
                !this.PosZ.HasValue &&
                !this.MotionX.HasValue &&
                !this.MotionY.HasValue &&
                !this.MotionZ.HasValue &&
                !this.RotationYaw.HasValue &&
                !this.RotationPitch.HasValue &&
                !this.FallDistance.HasValue &&
                !this.Fire.HasValue &&
                !this.Air.HasValue &&
                !this.OnGround.HasValue &&
                !this.NoGravity.HasValue &&
                !this.DimensionVanilla.HasValue &&
                !this.Dimension.HasValue &&
                !this.Invulnerable.HasValue &&
                !this.PortalCooldown.HasValue &&
                this.UuidLeastMost == null &&
                this.CustomName == null &&
                !this.CustomNameVisible.HasValue &&
                !this.Silent.HasValue &&
                this.Passengers == null &&
                !this.Glowing.HasValue &&
                this.Tags == null &&
                this.UniversalMobs == null &&
                this.UniversalProjectiles == null &&
                this.UniversalVehicles == null &&
                this.UniversalOther == null;
        }
    }

    /// <summary>
    /// 手持物品名单
    /// </summary>
    [Serializable]
    public class EquipmentHand
    {
        /// <summary>
        /// 右手
        /// </summary>
        public ItemSlot MainHand { get; set; }
        /// <summary>
        /// 左手
        /// </summary>
        public ItemSlot OffHand { get; set; }

        /// <summary>
        /// 检查该属性的内容是否为空
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // A hand counts as present once its ItemSlot object exists, whatever its Id, Count or
            // Tag hold. The hands are empty only when both references are null.
            return this.MainHand == null && this.OffHand == null;
        }
    }

    /// <summary>
    /// 装备栏名单
    /// </summary>
    [Serializable]
    public class EquipmentArmor
    {
        /// <summary>
        /// 脚部
        /// </summary>
        public ItemSlot FeetArmor { get; set; }
        /// <summary>
        /// 腿部
        /// </summary>
        public ItemSlot LegArmor { get; set; }
        /// <summary>
        /// 身体
        /// </summary>
        public ItemSlot ChestArmor { get; set; }
        /// <summary>
        /// 头部
        /// </summary>
        public ItemSlot HeadArmor { get; set; }

        /// <summary>
        /// 检查该属性的内容是否为空
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // Same rule as the hand slots: all four armour references must be null. A non-null
            // ItemSlot counts even if nothing inside it is set.
            return this.FeetArmor == null && this.LegArmor == null && this.ChestArmor == null && this.HeadArmor == null;
        }
    }

    /// <summary>
    /// 掉落概率手持物品属性
    /// </summary>
    [Serializable]
    public class EquipmentDropChanceHand
    {
        /// <summary>
        /// 右手
        /// </summary>
        public float? MainHand { get; set; }
        /// <summary>
        /// 左手
        /// </summary>
        public float? OffHand { get; set; }
    }

    /// <summary>
    /// 掉落概率盔甲属性
    /// </summary>
    [Serializable]
    public class EquipmentDropChanceArmor
    {
        /// <summary>
        /// 脚部(掉落概率)
        /// </summary>
        public float? FeetArmor { get; set; }
        /// <summary>
        /// 腿部(掉落概率)
        /// </summary>
        public float? LegArmor { get; set; }
        /// <summary>
        /// 身体(掉落概率)
        /// </summary>
        public float? ChestArmor { get; set; }
        /// <summary>
        /// 头部(掉落概率)
        /// </summary>
        public float? HeadArmor { get; set; }
    }

    /// <summary>
    /// 生物记忆
    /// </summary>
    [Serializable]
    public class MobsBrain
    {
        /// <summary>
        /// 记忆类型
        /// </summary>
        public EnumBrain? type { get; set; }
        /// <summary>
        /// X轴
        /// </summary>
        public int? posX { get; set; }
        /// <summary>
        /// Y轴
        /// </summary>
        public int? posY { get; set; }
        /// <summary>
        /// Z轴
        /// </summary>
        public int? posZ { get; set; }
        /// <summary>
        /// 维度
        /// </summary>
        public string dimension { get; set; }
        /// <summary>
        /// 实体UUID
        /// </summary>
        public UuidLeastMost uuid { get; set; }
        /// <summary>
        /// 数字(自动+L)
        /// </summary>
        public long? valueL { get; set; }
        /// <summary>
        /// 逻辑(布尔型)
        /// </summary>
        public bool? valueB { get; set; }
        /// <summary>
        /// 剩余有效期
        /// </summary>
        public long? ttl { get; set; }

        /// <summary>
        /// 检查对象是否为空
        /// </summary>
        /// <returns></returns>
        public bool isEmpty()
        {
            // Here dimension counts as unset when it is null, empty or whitespace only, so " "
            // still leaves the memory empty. valueB = false, ttl = 0 or a non-null uuid with all
            // parts null each make it non-empty. This type spells the method isEmpty, not IsEmpty.
            return !this.type.HasValue && !this.posX.HasValue && !this.posY.HasValue && !this.posZ.HasValue && String.IsNullOrWhiteSpace(this.dimension) && uuid == null && !this.valueL.HasValue && !this.valueB.HasValue && !this.ttl.HasValue;
        }
    }

    /// <summary>
    /// 袭击相关属性
    /// </summary>
    [Serializable]
    public class MobsRaid
    {
        /// <summary>
        /// 是否有袭击目标
        /// </summary>
        public bool? HasRaidGoal { get; set; }
        /// <summary>
        /// 是否巡逻
        /// </summary>
        public bool? Patrolling { get; set; }
        /// <summary>
        /// 可以加入袭击
        /// </summary>
        public bool? CanJoinRaid { get; set; }
        /// <summary>
        /// 巡逻队长
        /// </summary>
        public bool? PatrolLeader { get; set; }
        /// <summary>
        /// 巡逻目标X坐标
        /// </summary>
        public int? PatrolTargetX { get; set; }
        /// <summary>
        /// 巡逻目标Y坐标
        /// </summary>
        public int? PatrolTargetY { get; set; }
        /// <summary>
        /// 巡逻目标Z坐标
        /// </summary>
        public int? PatrolTargetZ { get; set; }
        /// <summary>
        /// 袭击ID
        /// </summary>
        public int? RaidId { get; set; }
        /// <summary>
        /// 袭击波次
        /// </summary>
        public int? Wave { get; set; }

        /// <summary>
        /// 检查对象是否为空
        /// </summary>
        /// <returns></returns>
        public bool isEmpty()
        {
            // All nine fields are nullable and only null counts as unset. Patrolling = false or
            // Wave = 0 alone is enough to make the raid data non-empty.
            return !this.HasRaidGoal.HasValue && !this.Patrolling.HasValue && !this.CanJoinRaid.HasValue && !this.PatrolLeader.HasValue && !this.PatrolTargetX.HasValue && !this.PatrolTargetY.HasValue && !this.PatrolTargetZ.HasValue && !this.RaidId.HasValue && !this.Wave.HasValue;
        }
    }

    /// <summary>
    /// 矿车类型
    /// </summary>
    [Serializable]
    public class Minecarts
    {
        /// <summary>
        /// 是否显示自定义方块
        /// </summary>
        public bool? CustomDisplayTile { get; set; }
        /// <summary>
        /// 展示方块状态
        /// </summary>
        public EnumItems? DisplayState { get; set; }
        /// <summary>
        /// 展示方块偏移
        /// </summary>
        public int? DisplayOffset { get; set; }

        /// <summary>
        /// 检查对象是否为空
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // CustomDisplayTile = false or DisplayOffset = 0 counts as a set value and makes the
            // minecart data non-empty.
            return !this.CustomDisplayTile.HasValue && !this.DisplayState.HasValue && !this.DisplayOffset.HasValue;
        }
    }
}
