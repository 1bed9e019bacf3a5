using System;
using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Base.Entity
{
    /// <summary>
    /// 可繁殖的生物。
    /// Type = struct, data related to breeding animals.
    /// </summary>
    [Serializable]
    public class MobsBreed
    {
        /// <summary>
        /// 生物處於求偶狀態的剩餘時間。
        /// </summary>
        public int? InLove { get; set; }

        /// <summary>
        /// 生物的年齡。
        /// </summary>
        public int? Age { get; set; }

        /// <summary>
        /// 生物被強制設定的年齡。
        /// </summary>
        public int? ForcedAge { get; set; }

        /// <summary>
        /// 生物餵食者的 UUIDLeast 和 UUIDMost。
        /// </summary>
        public UuidLeastMost UuidLeastMost { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // Zero counts as set: Age = 0 alone makes this non-empty. UuidLeastMost is checked by
            // reference, so an instance with no UUID filled in still counts as set.
            return this.InLove == null &&
                this.Age == null &&
                this.ForcedAge == null &&
                this.UuidLeastMost == null;
        }
    }
}
