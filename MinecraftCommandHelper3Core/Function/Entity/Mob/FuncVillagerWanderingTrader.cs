/*
 * Extends the villager fields with the wandering trader's despawn delay and wander target. The
 * villager writer is reused for the shared part.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncVillagerWanderingTrader
    {
        public static string VillagerWanderingTrader(Base.Entity.Mob.VillagerWanderingTrader trader)
        {
            var l = new System.Collections.Generic.List<string>();
            // The trader is handed to the villager writer as is. Its output is kept only when it
            // is not blank, so no leading comma appears.
            string t = Entity.Mob.FuncVillager.Villager(trader);
            if (!string.IsNullOrWhiteSpace(t))
            {
                l.Add(t);
            }
            if (trader.DespawnDelay.HasValue)
            {
                l.Add($"DespawnDelay:{trader.DespawnDelay.Value}");
            }
            // WanderTarget is a nested compound, written only if at least one axis is set; e.g. X
            // 10 and Z -5 give WanderTarget:{X:10,Z:-5}.
            if (trader.WanderTargetX.HasValue || trader.WanderTargetY.HasValue || trader.WanderTargetZ.HasValue)
            {
                var l1 = new System.Collections.Generic.List<string>();
                if (trader.WanderTargetX.HasValue)
                {
                    l1.Add($"X:{trader.WanderTargetX.Value}");
                }
                if (trader.WanderTargetY.HasValue)
                {
                    l1.Add($"Y:{trader.WanderTargetY.Value}");
                }
                if (trader.WanderTargetZ.HasValue)
                {
                    l1.Add($"Z:{trader.WanderTargetZ.Value}");
                }
                l.Add("WanderTarget:{" + string.Join(",", l1) + "}");
            }
            return string.Join(",", l);
        }
    }
}
