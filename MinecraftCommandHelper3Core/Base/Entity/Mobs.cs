using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Base.Entity
{
    /// <summary>
    /// NBT 中指定通用生物的內容。
    /// </summary>
    [Serializable]
    public class Mobs
    {
        /// <summary>
        /// 生物的健康狀況。
        /// </summary>
        public float? Health { get; set; }

        /// <summary>
        /// 生物現有的吸收血量。
        /// </summary>
        public float? AbsorptionAmount { get; set; }

        /// <summary>
        /// 生物被攻擊之後「疼痛」持續的時間（也就是當前受傷閃動的動畫時間）。
        /// </summary>
        public short? HurtTime { get; set; }

        /// <summary>
        /// 生物最後一次被攻擊的時間點。
        /// </summary>
        public int? HurtByTimestamp { get; set; }

        /// <summary>
        /// 生物「倒下」的時間。
        /// </summary>
        public short? DeathTime { get; set; }

        /// <summary>
        /// 是否處於滑翔狀態。
        /// </summary>
        public bool? FallFlying { get; set; }

        /// <summary>
        /// 睡覺的座標點。
        /// </summary>
        public int? SleepingX { get; set; }

        /// <summary>
        /// 睡覺的座標點。
        /// </summary>
        public int? SleepingY { get; set; }

        /// <summary>
        /// 睡覺的座標點。
        /// </summary>
        public int? SleepingZ { get; set; }

        /// <summary>
        /// 生物的屬性清單。
        /// </summary>
        public List<Attribute> Attributes { get; set; }

        /// <summary>
        /// 生物上的藥水效果。
        /// </summary>
        public List<PotionEffects> ActiveEffects { get; set; }

        /// <summary>
        /// 生物手上的物品。
        /// </summary>
        public EquipmentHand HandItems { get; set; }

        /// <summary>
        /// 生物身上的物品。
        /// </summary>
        public EquipmentArmor ArmorItems { get; set; }

        /// <summary>
        /// 手上的物品掉落的機率。
        /// </summary>
        public EquipmentDropChanceHand HandDropChances { get; set; }

        /// <summary>
        /// 身上的物品掉落的機率。
        /// </summary>
        public EquipmentDropChanceArmor ArmorDropChances { get; set; }

        /// <summary>
        /// 死亡時掉落的戰利品表。
        /// </summary>
        public string DeathLootTable { get; set; }

        /// <summary>
        /// 死亡時掉落的戰利品表的隨機數種子。
        /// </summary>
        /// <seealso cref="DeathLootTable"/>
        public long? DeathLootTableSeed { get; set; }

        /// <summary>
        /// 生物可以蒐刮物品。
        /// </summary>
        /// <remarks>
        /// 其實就是能不能撿東西。
        /// </remarks>
        public bool? CanPickUpLoot { get; set; }

        /// <summary>
        /// AI 狀態。
        /// 若此欄位為 true 則生物不會有 AI。
        /// </summary>
        public bool? NoAi { get; set; }

        /// <summary>
        /// 生物是否不會自然消失。
        /// </summary>
        public bool? PersistenceRequired { get; set; }

        /// <summary>
        /// 生物是否為左撇子。
        /// </summary>
        public bool? LeftHanded { get; set; }

        /// <summary>
        /// 生物所屬的隊伍。
        /// </summary>
        public string Team { get; set; }

        /// <summary>
        /// 生物是否被拴繩拴住。
        /// </summary>
        public bool? Leashed { get; set; }

        /// <summary>
        /// 拴繩的資訊。
        /// </summary>
        public Leash Leash { get; set; }

        /// <summary>
        /// 生物的 Brain 資料。
        /// </summary>
        public List<MobsBrain> Brain { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty()
        {
            // A field counts as set whenever it is non-null, so Health = 0f or NoAi = false alone
            // makes the mob non-empty. DeathLootTable and Team are the exceptions: null, "" and
            // whitespace-only strings all count as unset. Attributes, ActiveEffects and Brain are
            // tested only for null, so an empty list counts as set. Nested objects such as
            // HandItems, ArmorItems, the two drop-chance objects and Leash are tested by reference
            // only. Their own contents are not inspected, so an instance with nothing filled in
            // still makes this object non-empty. Leashed and Leash are checked independently of
            // each other. Every property has to appear in this chain; one left out would let an
            // object holding only that value report empty.
            return this.Health == null &&
                this.AbsorptionAmount == null &&
                this.HurtTime == null &&
                this.HurtByTimestamp == null &&
                this.DeathTime == null &&
                this.FallFlying == null &&
                this.SleepingX == null &&
                this.SleepingY == null &&
                this.SleepingZ == null &&
                this.Attributes == null &&
                this.ActiveEffects == null &&
                this.HandItems == null &&
                this.ArmorItems == null &&
                this.HandDropChances == null &&
                this.ArmorDropChances == null &&
                string.IsNullOrWhiteSpace(this.DeathLootTable) &&
                this.DeathLootTableSeed == null &&
                this.CanPickUpLoot == null &&
                this.NoAi == null &&
                this.PersistenceRequired == null &&
                this.LeftHanded == null &&
                string.IsNullOrWhiteSpace(this.Team) &&
                this.Leashed == null &&
                this.Leash == null &&
                this.Brain == null;
        }
    }
}
