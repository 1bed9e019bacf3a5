using System;
using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Base.Entity
{
    /// <summary>
    /// 馴化的生物。
    /// Type = struct, Data attached to tamed animals.
    /// </summary>
    [Serializable]
    public class MobsTamed
    {
        /// <summary>
        /// 生物主人的 UUID。
        /// 
        /// Owner's UUID - UUIDMost and UUIDLeast.
        /// </summary>
        public UuidLeastMost OwnerUuid { get; set; }

        /// <summary>
        /// 生物是否處於坐下狀態。
        /// Whether the animal should be in sitting state.
        /// </summary>
        public bool? Sitting { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // Sitting = false counts as set. The object is empty only when the OwnerUuid reference
            // and Sitting are both null.
            return this.OwnerUuid == null && this.Sitting == null;
        }
    }
}
