/*
 * Assembles a particle command in the game's positional order: name, any extra arguments for that
 * particle, position, delta, speed, count, then an optional mode and viewer. Each piece is added
 * as its own token, and the tokens are joined with spaces.
 */
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Base;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Other.Function
{
    public static class FuncCmdParticle
    {
        public static string Particle(At at, Particle particle)
        {
            List<string> command = new List<string> { "particle", particle.ParticleName.ToString() };

            // block, item and falling_dust take one extra argument, the BlockItemFdItem enum name.
            // dust takes red, green, blue and size, unrounded. Every other particle takes no extra
            // argument.
            if (particle.ParticleName == EnumParticle.block || particle.ParticleName == EnumParticle.item || particle.ParticleName == EnumParticle.falling_dust)
            {
                command.Add($"{particle.BlockItemFdItem}");
            }
            else if (particle.ParticleName == EnumParticle.dust)
            {
                command.Add($"{particle.DustRed}");
                command.Add($"{particle.DustGreen}");
                command.Add($"{particle.DustBlue}");
                command.Add($"{particle.DustSize}");
            }

            // In relative form zero prints as a bare "~" and 1.234 prints as "~1.23". The absolute
            // branch prints 0 for zero.
            if (particle.NowCoord)
            {
                command.Add(particle.X == 0 ? "~" : $"~{Math.Round(particle.X, 2)}");
                command.Add(particle.Y == 0 ? "~" : $"~{Math.Round(particle.Y, 2)}");
                command.Add(particle.Z == 0 ? "~" : $"~{Math.Round(particle.Z, 2)}");
            }
            else
            {
                command.Add($"{Math.Round(particle.X, 2)}");
                command.Add($"{Math.Round(particle.Y, 2)}");
                command.Add($"{Math.Round(particle.Z, 2)}");
            }

            // Delta values are written unrounded, unlike position and speed.
            command.Add($"{particle.Xd}");
            command.Add($"{particle.Yd}");
            command.Add($"{particle.Zd}");
            command.Add($"{Math.Round(particle.Speed, 2)}");
            command.Add(particle.Count.ToString());

            if (particle.Mode != null)
            {
                command.Add(particle.Mode.ToString());

                // The viewer selector is written only after a mode, because the mode argument
                // comes first in the command. A Player without a Mode is ignored.
                if (particle.Player != null)
                {
                    command.Add(FuncAt.At(particle.Player));
                }
            }

            return string.Join(" ", command);
        }
    }
}
