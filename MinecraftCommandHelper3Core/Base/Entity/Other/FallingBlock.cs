using System;
using MinecraftCommandHelper3Core.Enum;
using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Base.Entity.Other
{
    /// <summary>
    /// 降落的方塊。
    /// </summary>
    [Serializable]
    public class FallingBlock
    {
        /// <summary>
        /// 方塊。
        /// </summary>
        public EnumItems? Block { get; set; }

        /// <summary>
        /// 方塊的 BlockEntityData。
        /// </summary>
        public Block.Block TileEntityData { get; set; }

        /// <summary>
        /// 方塊的子方塊代號 (沙子/紅沙用)。
        /// </summary>
        /// <remarks>舊版沙子紅沙使用，多數情況不會有。</remarks>
        public byte? Data { get; set; }

        /// <summary>
        /// 方塊存在的時間。
        /// </summary>
        public int? Time { get; set; }

        /// <summary>
        /// 是否掉落被破壞時可以掉落的物品。
        /// </summary>
        /// <remarks>指掉落原本方塊的物品。</remarks>
        public bool? DropItem { get; set; }

        /// <summary>
        /// 是否會造成傷害。
        /// </summary>
        public bool? HurtEntities { get; set; }

        /// <summary>
        /// 可降落造成的最大傷害。
        /// </summary>
        public int? FallHurtMax { get; set; }

        /// <summary>
        /// 降落傷害的倍率。
        /// </summary>
        public float? FallHurtAmount { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // Zero and false count as set: Data = 0 or DropItem = false alone makes the block
            // non-empty. TileEntityData is tested by reference only, so a Block instance with
            // nothing filled in still counts as set. Block is a nullable enum and is unset only
            // when null.
            return this.Block == null
                && this.TileEntityData == null
                && this.Data == null
                && this.Time == null
                && this.DropItem == null
                && this.HurtEntities == null
                && this.FallHurtMax == null
                && this.FallHurtAmount == null;
        }
    }
}
