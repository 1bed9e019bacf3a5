using MinecraftCommandHelper3Core.Base.Entity;
using Newtonsoft.Json;
using System;

namespace MinecraftCommandHelper3Core.Base.Entity.Other
{
    /// <summary>
    /// 丟出物品
    /// </summary>
    [Serializable]
    public class Item
    {
        /// <summary>
        /// 目前生存的 Tick 數。
        /// </summary>
        public short? Age { get; set; }

        /// <summary>
        /// 物品的生命值。
        /// </summary>
        public short? Health { get; set; }

        /// <summary>
        /// 被人撿起來的延遲。
        /// </summary>
        public short? PickupDelay { get; set; }

        /// <summary>
        /// 物件前主人。
        /// </summary>
        public UuidLeastMost Owner { get; set; }

        /// <summary>
        /// 物件前拋出者。
        /// </summary>
        public UuidLeastMost Thrower { get; set; }

        /// <summary>
        /// 任何物品。
        /// </summary>
        public ItemSlot AnItem { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // Age, Health or PickupDelay set to 0 still counts as set. Owner, Thrower and AnItem
            // are tested by reference, so an instance with no content still makes the item
            // non-empty.
            return this.Age == null &&
                this.Health == null &&
                this.PickupDelay == null &&
                this.Owner == null &&
                this.Thrower == null &&
                this.AnItem == null;
        }
    }
}
