/*
 * Builds an "effect give" command from a target and a PotionEffects value. It writes the selector
 * from FuncAt.At, then the effect id with a minecraft: prefix, then the duration and amplifier
 * only when they are set. A trailing "true" is added when ShowParticles is false, to hide the
 * particles.
 */
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Other.Base;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Other.Function
{
    public static class FuncCmdEffect
    {
        public static string Effect(At at, PotionEffects effect)
        {
            List<string> cmd = new List<string>() { "effect give", FuncAt.At(at), $"minecraft:{effect.Id.ToString()}" };

            if (effect.Duration != null)
            {
                cmd.Add($"{effect.Duration}");
            }

            if (effect.Amplifier != null)
            {
                cmd.Add($"{effect.Amplifier}");
            }

            if (!effect.ShowParticles)
            {
                cmd.Add("true");
            }

            return string.Join(" ", cmd);
        }
    }
}
