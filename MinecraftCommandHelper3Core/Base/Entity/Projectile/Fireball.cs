using MinecraftCommandHelper3Core.Base.Block;
using Newtonsoft.Json;
using System;

namespace MinecraftCommandHelper3Core.Base.Entity.Projectile
{
    /// <summary>
    /// 火球
    /// </summary>
    /// <remarks>
    /// 烈焰彈也算是這種類型。
    /// </remarks>
    [Serializable]
    public class Fireball
    {
        /// <summary>
        /// 火球去哪。
        /// </summary>
        public double? DirectionX { get; set; }

        /// <summary>
        /// 火球去哪。
        /// </summary>
        public double? DirectionY { get; set; }

        /// <summary>
        /// 火球去哪。
        /// </summary>
        public double? DirectionZ { get; set; }

        /// <summary>
        /// 火球存在的時間。
        /// </summary>
        public int? Life { get; set; }

        /// <summary>
        /// 火球力量。
        /// </summary>
        public double? PowerX { get; set; }

        /// <summary>
        /// 火球力量。
        /// </summary>
        public double? PowerY { get; set; }

        /// <summary>
        /// 火球力量。
        /// </summary>
        public double? PowerZ { get; set; }

        /// <summary>
        /// 火球爆炸出來的力量。
        /// </summary>
        public int? ExplosionPower { get; set; }

        /// <summary>
        /// 火球顯示的物品。
        /// </summary>
        public ItemSlot Item { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // Each Direction and Power component is checked on its own. A partly filled vector,
            // such as DirectionX = 0.0 with Y and Z null, already makes the fireball non-empty.
            // Item is tested by reference, not by its contents.
            return this.DirectionX == null &&
                this.DirectionY == null &&
                this.DirectionZ == null &&
                this.Life == null &&
                this.PowerX == null &&
                this.PowerY == null &&
                this.PowerZ == null &&
                this.ExplosionPower == null &&
                this.Item == null;
        }
    }
}
