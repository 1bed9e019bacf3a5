/*
 * Parameters for one particle command, which FuncCmdParticle.Particle reads in field order.
 * BlockItemFdItem is written only for the block, item and falling_dust particles, and the four
 * Dust values only for dust. Player is written only when Mode is set. NowCoord starts as true, so
 * X, Y and Z are offsets from the executing position unless it is turned off.
 */
using MinecraftCommandHelper3Core.Enum;
using System;

namespace MinecraftCommandHelper3Core.Other.Base
{
    [Serializable]
    public class Particle
    {
        public EnumParticle ParticleName { get; set; }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double Xd { get; set; }
        public double Yd { get; set; }
        public double Zd { get; set; }
        public double Speed { get; set; }
        public int Count { get; set; }

        public EnumParticleMode? Mode { get; set; }

        public EnumItems BlockItemFdItem { get; set; }

        public double DustRed { get; set; }
        public double DustGreen { get; set; }
        public double DustBlue { get; set; }
        public double DustSize { get; set; }

        public bool NowCoord { get; set; } = true;

        public At Player { get; set; }
    }
}
