/*
 * Builds a mooshroom's SNBT fields: the shared breeding fields, Type as a quoted string, EffectId
 * as a byte and EffectDuration as a plain number, each only when set.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncMooshroom
    {
        public static string Mooshroom(Base.Entity.Mob.Mooshroom mooshroom)
        {
            List<string> parameters = new List<string>();

            if (mooshroom.MobsBreed != null) parameters.Add(FuncMobsBreed.MobsBreed(mooshroom.MobsBreed));
            if (mooshroom.Type != null) parameters.Add($"Type:\"{mooshroom.Type}\"");
            // EffectId is cast to its integer value and given the b suffix, so an id of 5 is
            // written EffectId:5b.
            if (mooshroom.EffectId != null) parameters.Add($"EffectId:{(int)mooshroom.EffectId}b");
            if (mooshroom.EffectDuration != null) parameters.Add($"EffectDuration:{mooshroom.EffectDuration}");

            return string.Join(",", parameters);
        }
    }
}
