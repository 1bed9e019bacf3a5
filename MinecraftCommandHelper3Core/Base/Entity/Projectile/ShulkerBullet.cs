using Newtonsoft.Json;
using System;

namespace MinecraftCommandHelper3Core.Base.Entity.Projectile
{
    /// <summary>
    /// 怪物射出的界包子彈
    /// </summary>
    /// <remarks>
    /// 只有界包才能射出這個射出物。
    /// </remarks>
    [Serializable]
    public class ShulkerBullet
    {
        /// <summary>
        /// 發射者的 UUID。
        /// </summary>
        public UuidLeastMost Owner { get; set; }

        /// <summary>
        /// 此射出物的移動步數。
        /// </summary>
        public int? Steps { get; set; }

        /// <summary>
        /// 此射出物鎖定目標的 UUID。
        /// </summary>
        public UuidLeastMost Target { get; set; }

        /// <summary>
        /// 目標座標。
        /// </summary>
        public double? Txd { get; set; }

        /// <summary>
        /// 目標座標。
        /// </summary>
        public double? Tyd { get; set; }

        /// <summary>
        /// 目標座標。
        /// </summary>
        public double? Tzd { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // Txd, Tyd and Tzd are checked one by one, so a single coordinate, even 0.0, makes the
            // bullet non-empty. Owner and Target count as set whenever the reference is non-null.
            return this.Owner == null &&
                this.Steps == null &&
                this.Target == null &&
                this.Txd == null &&
                this.Tyd == null &&
                this.Tzd == null;
        }
    }
}
