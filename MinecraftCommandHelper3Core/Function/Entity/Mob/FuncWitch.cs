/*
 * Returns the shared raid fragment for a witch, or an empty string when no raid data is set.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncWitch
    {
        public static string Witch(Base.Entity.Mob.Witch witch)
        {
            var l = new System.Collections.Generic.List<string>();
            if (witch.MobsRaid != null)
            {
                l.Add(FuncMobsRaid.MobsRaid(witch.MobsRaid));
            }
            return string.Join(",", l);
        }
    }
}
