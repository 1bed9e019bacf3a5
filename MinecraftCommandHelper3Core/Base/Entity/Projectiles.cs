using MinecraftCommandHelper3Core.Base.Block;
using System;

namespace MinecraftCommandHelper3Core.Base.Entity
{
    /// <summary>
    /// Basic projectiles universal fields.
    /// </summary>
    [Serializable]
    public class Projectiles
    {
        /// <summary>
        /// 射出物打到的方塊的 X 坐標。
        /// </summary>
        public int? XTile { get; set; }

        /// <summary>
        /// 射出物打到的方塊的 Y 坐標。
        /// </summary>
        public int? YTile { get; set; }

        /// <summary>
        /// 射出物打到的方塊的 Z 坐標。
        /// </summary>
        public int? ZTile { get; set; }

        /// <summary>
        /// 射出物打到的方塊的所有資訊。
        /// </summary>
        public BlockState InBlockState { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty()
        {
            // A single tile coordinate, even 0, makes this non-empty. InBlockState is tested by
            // reference only, so a BlockState with nothing filled in still counts as set.
            return this.XTile == null
                && this.YTile == null
                && this.ZTile == null
                && this.InBlockState == null;
        }
    }
}
