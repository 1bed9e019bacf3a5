/*
 * Builds a rabbit's SNBT fields: the shared breeding fragment, RabbitType as the enum's integer
 * value and MoreCarrotTicks as a plain number, in that order and only when set.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Enum;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncRabbit
    {
        public static string Rabbit(Base.Entity.Mob.Rabbit rabbit)
        {
            List<string> parameters = new List<string>();

            if (rabbit.MobsBreed != null) parameters.Add(FuncMobsBreed.MobsBreed(rabbit.MobsBreed));
            if (rabbit.RabbitType != null) parameters.Add($"RabbitType:{(int)rabbit.RabbitType}");
            if (rabbit.MoreCarrotTicks != null) parameters.Add($"MoreCarrotTicks:{rabbit.MoreCarrotTicks}");

            return string.Join(",", parameters);
        }
    }
}
