/*
 * Returns a new list that pairs a Chinese label with each of five firework explosion shapes, in
 * the order small ball, large ball, star, creeper and burst.
 */
using MinecraftCommandHelper3Core.Util;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumFireworksLang
    {
        public static List<ObjList> GetName()
        {
            return new List<ObjList>
            {
                new ObjList("小球状", EnumFireworksExplosionType.SmallBall),
                new ObjList("大球状", EnumFireworksExplosionType.LargeBall),
                new ObjList("星型状", EnumFireworksExplosionType.StarShaped),
                new ObjList("爬行者", EnumFireworksExplosionType.CreeperShaped),
                new ObjList("散射状", EnumFireworksExplosionType.Burst),
            };
        }
    }
}
