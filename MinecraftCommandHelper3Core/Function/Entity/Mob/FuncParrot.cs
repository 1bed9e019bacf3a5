/*
 * Builds a parrot's SNBT fields from the shared tamed fragment and the Variant enum written as its
 * integer value; a null member is left out and both null give an empty string.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Enum;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncParrot
    {
        public static string Parrot(Base.Entity.Mob.Parrot parrot)
        {
            List<string> parameters = new List<string>();

            if (parrot.MobsTamed != null) parameters.Add(FuncMobsTamed.MobsTamed(parrot.MobsTamed));
            if (parrot.Variant != null) parameters.Add($"Variant:{(int)parrot.Variant}");

            return string.Join(",", parameters);
        }
    }
}
