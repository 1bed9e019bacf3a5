using System;
using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Base.Entity.Projectile
{
    /// <summary>
    /// 箭
    /// </summary>
    /// <remarks>
    /// 一般箭。本欄位不含射出物代碼，請根據不同種類的射出物組合正確的模塊。
    /// </remarks>
    [Serializable]
    public class Arrow
    {
        /// <summary>
        /// 箭抖動動畫欄位。
        /// </summary>
        public bool? Shake { get; set; }

        /// <summary>
        /// 箭是否可以被拾取？
        /// </summary>
        public byte? Pickup { get; set; }

        /// <summary>
        /// 是否由玩家射出。
        /// </summary>
        public bool? Player { get; set; }

        /// <summary>
        /// 箭的壽命 （Ticks）。
        /// </summary>
        public short? Life { get; set; }

        /// <summary>
        /// 箭射出的傷害。
        /// </summary>
        public double? Damage { get; set; }

        /// <summary>
        /// 射出物碰觸到地面。
        /// </summary>
        public bool? InGround { get; set; }

        /// <summary>
        /// 暴擊箭。
        /// </summary>
        public bool? Crit { get; set; }

        /// <summary>
        /// 弩箭。
        /// </summary>
        public bool? ShotFromCrossbow { get; set; }

        /// <summary>
        /// 貫通箭。
        /// </summary>
        public byte? PierceLevel { get; set; }

        /// <summary>
        /// 射出物擊中時的音效名稱。
        /// </summary>
        public string SoundEvent { get; set; }

        /// <summary>
        /// 射出者的 UUID。
        /// </summary>
        public UuidLeastMost Owner { get; set; }

        /// <summary>
        /// 箭附帶的藥水效果。
        /// </summary>
        public ItemPotion Tag { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // Only null counts as unset, so Pickup = 0 or Crit = false makes the arrow non-empty.
            // SoundEvent is the exception: null, "" and whitespace-only strings count as unset.
            // Owner and Tag are checked by reference, not by their contents.
            return this.Shake == null && this.Pickup == null && this.Player == null && this.Life == null && this.Damage == null && this.InGround == null && this.Crit == null && this.ShotFromCrossbow == null && this.PierceLevel == null && string.IsNullOrWhiteSpace(this.SoundEvent) && this.Owner == null && this.Tag == null;
        }
    }
}
