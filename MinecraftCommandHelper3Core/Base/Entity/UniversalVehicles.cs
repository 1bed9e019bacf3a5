using MinecraftCommandHelper3Core.Base.Entity.Vehicles;
using System;

namespace MinecraftCommandHelper3Core.Base.Entity
{
    /// <summary>
    /// 通用車輛。
    /// </summary>
    [Serializable]
    public class UniversalVehicles
    {
        /// <summary>
        /// 船
        /// </summary>
        public Boat Boat { get; set; }

        /// <summary>
        /// 儲物箱礦車
        /// </summary>
        public MinecartChest MinecartChest { get; set; }

        /// <summary>
        /// 命令方塊礦車
        /// </summary>
        public MinecartCommand MinecartCommand { get; set; }

        /// <summary>
        /// 熔爐礦車
        /// </summary>
        public MinecartFurnace MinecartFurnace { get; set; }

        /// <summary>
        /// 漏斗礦車
        /// </summary>
        public MinecartHopper MinecartHopper { get; set; }

        /// <summary>
        /// 刷怪礦車
        /// </summary>
        public MinecartSpawner MinecartSpawner { get; set; }

        /// <summary>
        /// TNT 礦車
        /// </summary>
        public MinecartTnt MinecartTnt { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // Only null references count as unset. A Boat with Type null, or a minecart with no
            // fields set, still makes this object non-empty. More than one vehicle slot may be set
            // at once.
            return this.Boat == null &&
                this.MinecartChest == null &&
                this.MinecartCommand == null &&
                this.MinecartFurnace == null &&
                this.MinecartHopper == null &&
                this.MinecartSpawner == null &&
                this.MinecartTnt == null;
        }
    }
}
