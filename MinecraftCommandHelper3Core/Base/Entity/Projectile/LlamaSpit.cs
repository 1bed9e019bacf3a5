using Newtonsoft.Json;
using System;

namespace MinecraftCommandHelper3Core.Base.Entity.Projectile
{
    /// <summary>
    /// 羊駝噴的口水
    /// </summary>
    [Serializable]
    public class LlamaSpit
    {
        /// <summary>
        /// 羊駝口水的 UUID。
        /// </summary>
        public UuidLeastMost UuidLeastMost { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // The object is non-empty as soon as the UuidLeastMost reference is set, whatever it
            // holds.
            return this.UuidLeastMost == null;
        }
    }
}
