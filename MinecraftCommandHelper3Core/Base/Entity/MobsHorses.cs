using System;
using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Base.Entity
{
    /// <summary>
    /// 馬的 NBT
    /// </summary>
    [Serializable]
    public class MobsHorses
    {
        /// <summary>
        /// 馬類是否經由繁殖而來。
        /// </summary>
        public bool? Bred { get; set; }

        /// <summary>
        /// 正在吃乾草。
        /// </summary>
        public bool? EatingHaystack { get; set; }

        /// <summary>
        /// 馬類已被馴服。
        /// </summary>
        public bool? Tame { get; set; }

        /// <summary>
        /// 馬類的脾氣值。
        /// </summary>
        public int? Temper { get; set; }

        /// <summary>
        /// 主人
        /// </summary>
        public UuidLeastMost Owner { get; set; }

        /// <summary>
        /// 馬類裝載的盔甲。
        /// </summary>
        public ItemSlot ArmorItem { get; set; }

        /// <summary>
        /// 馬類生物的鞍
        /// </summary>
        public ItemSlot SaddleItem { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty()
        {
            // Only null counts as unset, so Tame = false or Temper = 0 makes the horse data
            // non-empty. Owner, ArmorItem and SaddleItem are tested by reference alone; their
            // contents are not inspected.
            return this.Bred == null &&
                this.EatingHaystack == null &&
                this.Tame == null &&
                this.Temper == null &&
                this.Owner == null &&
                this.ArmorItem == null &&
                this.SaddleItem == null;
        }
    }
}
