using System;
using MinecraftCommandHelper3Core.Base.Entity.Projectile;

namespace MinecraftCommandHelper3Core.Base.Entity
{
    /// <summary>
    /// 通用的射出物。
    /// </summary>
    [Serializable]
    public class UniversalProjectiles
    {
        /// <summary>
        /// 通用射出物數據欄位。
        /// </summary>
        public Projectiles Projectiles { get; set; }

        /// <summary>
        /// 弓箭
        /// </summary>
        /// <remarks>
        /// 一般箭。
        /// </remarks>
        public Arrow Arrow { get; set; }

        /// <summary>
        /// 光靈箭
        /// </summary>
        public ArrowSpectral ArrowSpectral { get; set; }

        /// <summary>
        /// 火球 / 烈焰彈
        /// </summary>
        public Fireball Fireball { get; set; }

        /// <summary>
        /// 羊駝口水
        /// </summary>
        public LlamaSpit LlamaSpit { get; set; }

        /// <summary>
        /// 藥水
        /// </summary>
        public Potion Potion { get; set; }

        /// <summary>
        /// 界包子彈
        /// </summary>
        public ShulkerBullet ShulkerBullet { get; set; }

        /// <summary>
        /// 三叉戟
        /// </summary>
        public Trident Trident { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // Slots are tested by reference only; their IsEmpty methods are not called.
            // ArrowSpectral and Trident derive from Arrow, so either can also be stored in the
            // Arrow slot, where it counts as set the same way. Projectiles, the shared fields, is
            // checked like any other slot.
            return this.Projectiles == null &&

                this.Arrow == null &&
                this.ArrowSpectral == null &&
                this.Fireball == null &&
                this.LlamaSpit == null &&
                this.Potion == null &&
                this.ShulkerBullet == null &&
                this.Trident == null;
        }
    }
}
