using System.Collections.Generic;
using MinecraftCommandHelper3Core.Base.Entity;

namespace MinecraftCommandHelper3Core.Function.Entity
{
    /// <summary>
    /// 通用载具 矿车
    /// </summary>
    public static class FuncMinecarts
    {
        /// <summary>
        /// 通用载具 矿车
        /// </summary>
        public static string Minecarts(Base.Entity.Minecarts minecarts)
        {
            var l = new List<string>();
            if (minecarts.CustomDisplayTile != null)
            {
                l.Add(minecarts.CustomDisplayTile.Value ? "CustomDisplayTile:1b" : "CustomDisplayTile:0b");
            }
            if (minecarts.DisplayState != null)
            {
                l.Add($"DisplayState:{{Name:\"{minecarts.DisplayState}\"}}");
            }
            if (minecarts.DisplayOffset != null)
            {
                l.Add($"DisplayOffset:{minecarts.DisplayOffset}");
            }
            return string.Join(",", l);
        }
    }
}
