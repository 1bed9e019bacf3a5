using MinecraftCommandHelper3Core.Enum;
using Newtonsoft.Json;
using System;

namespace MinecraftCommandHelper3Core.Base.Entity.Vehicles
{
    /// <summary>
    /// 船
    /// </summary>
    [Serializable]
    public class Boat
    {
        /// <summary>
        /// 船的種類
        /// </summary>
        public EnumBoatType? Type { get; set; }
        
        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty()
        {
            // A Boat is empty only while Type is null; any enum value counts as set.
            return this.Type == null;
        }
    }
}
