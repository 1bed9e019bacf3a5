/*
 * Builds a zombie pigman's fields by reusing the zombie fields, then adding Anger and the HurtBy
 * UUID fields.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncZombiePigman
    {
        public static string ZombiePigman(Base.Entity.Mob.ZombiePigman zombiePigman)
        {
            List<string> parameters = new List<string>();

            string temp = FuncZombie.Zombie(zombiePigman);
            // An empty zombie result is skipped so the joined output does not start with a comma.
            if (!string.IsNullOrWhiteSpace(temp)) parameters.Add(temp);
            // Anger takes the s suffix that marks a short, so an anger of 400 becomes Anger:400s.
            if(zombiePigman.Anger != null) parameters.Add($"Anger:{zombiePigman.Anger}s");
            if(zombiePigman.HurtBy != null) parameters.Add(FuncUuidLeastMost.UuidLeastMost(zombiePigman.HurtBy, "HurtBy"));

            return string.Join(",", parameters);
        }
    }
}
