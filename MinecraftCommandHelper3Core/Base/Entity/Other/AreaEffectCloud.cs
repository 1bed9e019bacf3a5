using MinecraftCommandHelper3Core.Enum;
using Newtonsoft.Json;
using System;

namespace MinecraftCommandHelper3Core.Base.Entity.Other
{
    /// <summary>
    /// 特效雲。
    /// </summary>
    [Serializable]
    public class AreaEffectCloud
    {
        /// <summary>
        /// 存在時間。
        /// </summary>
        public int? Age { get; set; }

        /// <summary>
        /// 雲的顏色（RGB）。
        /// </summary>
        public int? Color { get; set; }

        /// <summary>
        /// 雲的持續時間。
        /// </summary>
        public int? Duration { get; set; }

        /// <summary>
        /// 效果重新套用的延遲。
        /// </summary>
        public int? ReapplicationDelay { get; set; }

        /// <summary>
        /// 生效前的等待時間。
        /// </summary>
        public int? WaitTime { get; set; }

        /// <summary>
        /// 每次套用效果後持續時間的變化量。
        /// </summary>
        public float? DurationOnUse { get; set; }

        /// <summary>
        /// 雲的噴射物實體 UUID。
        /// </summary>
        public UuidLeastMost Owner { get; set; }

        /// <summary>
        /// 雲的半徑。
        /// </summary>
        public float? Radius { get; set; }

        /// <summary>
        /// 每次套用效果後半徑的變化量。
        /// </summary>
        public float? RadiusOnUse { get; set; }

        /// <summary>
        /// 每 tick 半徑的變化量。
        /// </summary>
        public float? RadiusPerTick { get; set; }

        /// <summary>
        /// 顯示的粒子。
        /// </summary>
        public EnumParticle? Particle { get; set; }

        /// <summary>
        /// 粒子參數。
        /// </summary>
        /// <remarks>物品。</remarks>
        public EnumItems? ParticleParam1 { get; set; }

        /// <summary>
        /// 粒子參數。
        /// </summary>
        /// <remarks>方塊。</remarks>
        public int? ParticleParam2 { get; set; }

        /// <summary>
        /// 藥水效果。
        /// </summary>
        public ItemPotion PotionEffects { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // Each field is set as soon as it is non-null, including zero values: Color = 0 or
            // Duration = 0 alone makes the cloud non-empty. Owner and PotionEffects are checked by
            // reference, not by their contents, so an ItemPotion instance with nothing filled in
            // still counts as set. Particle is a nullable enum, so it is unset only when null, not
            // when it holds the enum's zero member.
            return this.Age == null &&
                this.Color == null &&
                this.Duration == null &&
                this.ReapplicationDelay == null &&
                this.WaitTime == null &&
                this.DurationOnUse == null &&
                this.Owner == null &&
                this.Radius == null &&
                this.RadiusOnUse == null &&
                this.RadiusPerTick == null &&
                this.Particle == null &&
                this.PotionEffects == null;
        }
    }
}
