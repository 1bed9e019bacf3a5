/*
 * Builds a zombie villager's fields by reusing the zombie fields, then adding Profession as the
 * enum's integer value, ConversionTime as a plain number and the conversion player's UUID fields.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncZombieVillager
    {
        public static string ZombieVillager(Base.Entity.Mob.ZombieVillager zombieVillager)
        {
            List<string> parameters = new List<string>();

            string temp = FuncZombie.Zombie(zombieVillager);
            // An empty zombie result is skipped so no leading comma appears in the joined output.
            if (!string.IsNullOrWhiteSpace(temp)) parameters.Add(temp);
            if (zombieVillager.Profession != null) parameters.Add($"Profession:{(int)zombieVillager.Profession}");
            if (zombieVillager.ConversionTime != null) parameters.Add($"ConversionTime:{zombieVillager.ConversionTime}");
            // FuncUuidLeastMost produces the UUID fields from the UuidLeastMost member under the
            // label passed here.
            if(zombieVillager.UuidLeastMost != null) parameters.Add(FuncUuidLeastMost.UuidLeastMost(zombieVillager.UuidLeastMost, "ConversionPlayer\u200C"));

            return string.Join(",", parameters);
        }
    }
}
