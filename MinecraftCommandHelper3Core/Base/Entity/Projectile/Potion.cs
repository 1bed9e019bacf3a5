using Newtonsoft.Json;
using System;

namespace MinecraftCommandHelper3Core.Base.Entity.Projectile
{
    /// <summary>
    /// 投擲出的藥水
    /// </summary>
    [Serializable]
    public class Potion
    {
        /// <summary>
        /// 藥水是否抖動。
        /// </summary>
        public bool? Shake { get; set; }

        /// <summary>
        /// 投擲者的 UUID。
        /// </summary>
        public UuidLeastMost Owner { get; set; }

        ///<summary>
        /// 藥水物品。
        /// </summary>
        public PotionSlot TagPotion { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // Shake = false counts as set. Owner and TagPotion are tested by reference, so
            // instances with no content still make the potion non-empty.
            return this.Shake == null && this.Owner == null && this.TagPotion == null;
        }
    }
}
