/*
 * Arrow data plus a glow Duration; its emptiness check adds that one field to the inherited arrow
 * check.
 */
using System;
using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Base.Entity.Projectile
{
    /// <summary>
    /// 光靈箭
    /// </summary>
    [Serializable]
    public class ArrowSpectral : Arrow
    {
        /// <summary>
        /// 發光效果持續時間。
        /// </summary>
        public int? Duration { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public new bool IsEmpty() {
            // Duration is tested only once all inherited arrow fields are unset.
            if (!base.IsEmpty())
                return false;
            else
                return this.Duration == null;
        }
    }
}
