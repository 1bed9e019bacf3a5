/*
 * Input for FuncCmdSummon.Summon: the entity to summon (area_effect_cloud unless changed) and its
 * position, which is relative by default because NowCoord starts true. An optional EntityTag is
 * rendered inside braces by FuncEntity.Entity.
 */
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Enum;
using System;

namespace MinecraftCommandHelper3Core.Other.Base
{
    [Serializable]
    public class Summon
    {
        public EnumEntities Entity { get; set; } = EnumEntities.area_effect_cloud;
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public bool NowCoord { get; set; } = true;

        public Entity EntityTag { get; set; }
    }
}
