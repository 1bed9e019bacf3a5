/*
 * Builds a shulker's SNBT fields from its optional members, skipping null ones.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncShulker
    {
        public static string Shulker(Base.Entity.Mob.Shulker shulker)
        {
            List<string> parameters = new List<string>();

            // Peek and AttachFace are written in their default string form with a b suffix, so a
            // Peek of 30 becomes Peek:30b, while Color is cast to its integer value.
            if (shulker.Peek != null) parameters.Add($"Peek:{shulker.Peek}b");
            if (shulker.AttachFace != null) parameters.Add($"AttachFace:{shulker.AttachFace}b");
            if (shulker.Color != null) parameters.Add($"Color:{(int)shulker.Color}");
            // The Apx, Apy and Apz members go under the upper-case keys APX, APY and APZ.
            if (shulker.Apx != null) parameters.Add($"APX:{shulker.Apx}");
            if (shulker.Apy != null) parameters.Add($"APY:{shulker.Apy}");
            if (shulker.Apz != null) parameters.Add($"APZ:{shulker.Apz}");

            return string.Join(",", parameters);
        }
    }
}
