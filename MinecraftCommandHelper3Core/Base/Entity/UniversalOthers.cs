using MinecraftCommandHelper3Core.Base.Entity.Other;
using System;

namespace MinecraftCommandHelper3Core.Base.Entity
{
    /// <summary>
    /// Universal other entity
    /// </summary>
    [Serializable]
    public class UniversalOthers
    {
        /// <summary>
        /// 區域效果雲
        /// </summary>
        public AreaEffectCloud AreaEffectCloud { get; set; }

        /// <summary>
        /// 盔甲架
        /// </summary>
        public ArmorStand ArmorStand { get; set; }

        /// <summary>
        /// 終界水晶
        /// </summary>
        public EnderCrystal EnderCrystal { get; set; }

        /// <summary>
        /// 召喚尖牙
        /// </summary>
        public EvocationFangs EvocationFangs { get; set; }

        /// <summary>
        /// 煙火箭
        /// </summary>
        public FireworksRocket FireworksRocket { get; set; }

        /// <summary>
        /// 物品框
        /// </summary>
        public ItemFrame ItemFrame { get; set; }

        /// <summary>
        /// 畫
        /// </summary>
        public Painting Painting { get; set; }

        /// <summary>
        /// 丟棄的物品
        /// </summary>
        public Other.Item DropItem { get; set; }

        /// <summary>
        /// 經驗球
        /// </summary>
        public XpOrb XpOrb { get; set; }

        /// <summary>
        /// 掉落中的方塊
        /// </summary>
        public FallingBlock FallingBlock { get; set; }

        /// <summary>
        /// 炸藥
        /// </summary>
        public Tnt Tnt { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty()
        {
            // Only null is checked. A present sub-object with nothing set, such as an empty
            // ArmorStand, still makes this non-empty. A new property must be added here, or an
            // object holding only that property would report empty.
            return this.AreaEffectCloud == null &&
                this.ArmorStand == null &&
                this.EnderCrystal == null &&
                this.EvocationFangs == null &&
                this.FireworksRocket == null &&
                this.ItemFrame == null &&
                this.Painting == null &&
                this.DropItem == null &&
                this.XpOrb == null &&
                this.FallingBlock == null &&
                this.Tnt == null;
        }
    }
}
