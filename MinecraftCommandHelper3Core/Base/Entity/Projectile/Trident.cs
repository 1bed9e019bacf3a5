/*
 * Trident data: all Arrow fields plus the trident item and a dealt-damage flag, with an emptiness
 * check layered over the arrow one.
 */
using System;
using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Base.Entity.Projectile
{
    /// <summary>
    /// 三叉戟
    /// </summary>
    [Serializable]
    public class Trident : Arrow
    {
        /// <summary>
        /// 三叉戟物品。
        /// </summary>
        public ItemSlot TridentItem { get; set; }

        /// <summary>
        /// 是否已造成傷害。
        /// </summary>
        public bool? DealtDamage { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public new bool IsEmpty() {
            // Declared new, not override, so a call through an Arrow-typed reference runs
            // Arrow.IsEmpty and skips both trident fields.
            if (!base.IsEmpty())
                return false;
            else {
                return this.TridentItem == null &&
                    this.DealtDamage == null;
            }
        }
    }
}
