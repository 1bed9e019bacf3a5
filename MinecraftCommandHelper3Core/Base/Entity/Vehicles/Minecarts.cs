using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Base.Entity.Vehicles
{
    /// <summary>
    /// 儲物箱礦車
    /// </summary>
    [Serializable]
    public class MinecartChest
    {
        /// <summary>
        /// 礦車實例。
        /// </summary>
        public Minecarts Minecarts { get; set; }

        /// <summary>
        /// 物品欄位。
        /// </summary>
        public List<ItemSlot> Items { get; set; }

        /// <summary>
        /// 戰利品欄位。
        /// </summary>
        public string LootTable { get; set; }

        /// <summary>
        /// 戰利品隨機數種子。
        /// </summary>
        public long? LootTableSeed { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // Items is tested only for null, so an empty list counts as set. LootTable counts as
            // unset when it is null, "" or whitespace-only.
            return this.Minecarts == null &&
                this.Items == null &&
                string.IsNullOrWhiteSpace(this.LootTable) &&
                this.LootTableSeed == null;
        }
    }

    /// <summary>
    /// 命令方塊礦車
    /// </summary>
    [Serializable]
    public class MinecartCommand
    {
        /// <summary>
        /// 礦車實例。
        /// </summary>
        public Minecarts Minecarts { get; set; }

        /// <summary>
        /// 要執行的命令。
        /// </summary>
        public string Command { get; set; }

        /// <summary>
        /// 命令成功執行的次數。
        /// </summary>
        public int? SuccessCount { get; set; }

        /// <summary>
        /// 命令最後一次執行的輸出訊息。
        /// </summary>
        public string LastOutput { get; set; }

        /// <summary>
        /// 是否記錄輸出訊息。
        /// </summary>
        public bool? TrackOutput { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty()
        {
            // Command and LastOutput count as unset when null, "" or whitespace-only. SuccessCount
            // = 0 or TrackOutput = false counts as set.
            return this.Minecarts == null &&
                string.IsNullOrWhiteSpace(this.Command) &&
                this.SuccessCount == null &&
                string.IsNullOrWhiteSpace(this.LastOutput) &&
                this.TrackOutput == null;
        }
    }

    /// <summary>
    /// 熔爐礦車
    /// </summary>
    [Serializable]
    public class MinecartFurnace
    {
        /// <summary>
        /// 礦車實例。
        /// </summary>
        public Minecarts Minecarts { get; set; }

        /// <summary>
        /// 礦車推進的欄位。
        /// </summary>
        public double? PushX { get; set; }

        /// <summary>
        /// 礦車推進的欄位。
        /// </summary>
        public double? PushZ { get; set; }

        /// <summary>
        /// 剩餘燃料。
        /// </summary>
        public short? Fuel { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // PushX = 0.0 or Fuel = 0 counts as set; only null is unset.
            return this.Minecarts == null &&
                this.PushX == null &&
                this.PushZ == null &&
                this.Fuel == null;
        }
    }

    /// <summary>
    /// 漏斗礦車
    /// </summary>
    [Serializable]
    public class MinecartHopper : MinecartChest
    {
        /// <summary>
        /// 轉移冷卻時間。
        /// </summary>
        public int? TransferCooldown { get; set; }

        /// <summary>
        /// 是否啟用。
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // This hides MinecartChest.IsEmpty instead of calling it, so it repeats the base
            // checks and adds TransferCooldown and Enabled. Through a MinecartChest reference the
            // base check runs and these two fields are ignored. Any field added to MinecartChest
            // has to be added here as well.
            return this.Minecarts == null &&
                this.Items == null &&
                this.TransferCooldown == null &&
                this.Enabled == null &&
                string.IsNullOrWhiteSpace(this.LootTable) &&
                this.LootTableSeed == null;
        }
    }

    /// <summary>
    /// 刷怪礦車
    /// </summary>
    [Serializable]
    public class MinecartSpawner : Block.Spawner
    {
        /// <summary>
        /// 礦車實例。
        /// </summary>
        public Minecarts Minecarts { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // This covers Minecarts plus the inherited spawner fields listed here; a spawner field
            // left off this list does not affect the result. It hides any inherited member of the
            // same name rather than overriding it.
            return this.Minecarts == null &&
                this.SpawnPotentials == null &&
                this.SpawnData == null &&
                this.SpawnCount == null &&
                this.SpawnRange == null &&
                this.Delay == null &&
                this.MinSpawnDelay == null &&
                this.MaxSpawnDelay == null &&
                this.MaxNearbyEntities == null &&
                this.RequiredPlayerRange == null;
        }
    }

    /// <summary>
    /// TNT 礦車
    /// </summary>
    [Serializable]
    public class MinecartTnt
    {
        /// <summary>
        /// 礦車實例。
        /// </summary>
        public Minecarts Minecarts { get; set; }

        /// <summary>
        /// TNT Fuse。
        /// </summary>
        public int? TntFuse { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // TntFuse = 0 counts as set; only null is unset. Minecarts is tested by reference.
            return this.Minecarts == null &&
                this.TntFuse == null;
        }
    }
}
