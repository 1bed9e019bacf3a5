/*
 * Writes a ravager's raid fragment, followed by its attack, roar and stun tick counters, each only
 * when set, joined by commas.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncRavager
    {
        public static string Ravager(Base.Entity.Mob.Ravager ravager)
        {
            var l = new System.Collections.Generic.List<string>();
            if (ravager.MobsRaid != null)
            {
                l.Add(FuncMobsRaid.MobsRaid(ravager.MobsRaid));
            }
            // Tick counters are plain integers with no NBT type suffix, e.g. AttackTick:10.
            if (ravager.AttackTick.HasValue)
            {
                l.Add($"AttackTick:{ravager.AttackTick.Value}");
            }
            if (ravager.RoarTick.HasValue)
            {
                l.Add($"RoarTick:{ravager.RoarTick.Value}");
            }
            if (ravager.StunTick.HasValue)
            {
                l.Add($"StunTick:{ravager.StunTick.Value}");
            }
            return string.Join(",", l);
        }
    }
}
