/*
 * Builds a mob's raid and patrol fields as comma-joined SNBT pairs. Each flag is added as 1b or
 * 0b, and each number as is, only when it is set. PatrolTarget is written as an X/Y/Z compound
 * only when all three coordinates are set. With nothing set the result is an empty string.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Base.Entity;

namespace MinecraftCommandHelper3Core.Function.Entity
{
    public static class FuncMobsRaid
    {
        public static string MobsRaid(MobsRaid mobsRaid)
        {
            var l = new List<string>();
            if (mobsRaid.HasRaidGoal != null)
            {
                l.Add(mobsRaid.HasRaidGoal.Value ? "HasRaidGoal:1b" : "HasRaidGoal:0b");
            }
            if (mobsRaid.Patrolling != null)
            {
                l.Add(mobsRaid.Patrolling.Value ? "Patrolling:1b" : "Patrolling:0b");
            }
            if (mobsRaid.CanJoinRaid != null)
            {
                l.Add(mobsRaid.CanJoinRaid.Value ? "CanJoinRaid:1b" : "CanJoinRaid:0b");
            }
            if (mobsRaid.PatrolLeader != null)
            {
                l.Add(mobsRaid.PatrolLeader.Value ? "PatrolLeader:1b" : "PatrolLeader:0b");
            }
            // A partial target, for example only X and Y, is dropped entirely.
            if (mobsRaid.PatrolTargetX != null && mobsRaid.PatrolTargetY != null && mobsRaid.PatrolTargetZ != null)
            {
                l.Add($"PatrolTarget:{{X:{mobsRaid.PatrolTargetX},Y:{mobsRaid.PatrolTargetY},Z:{mobsRaid.PatrolTargetZ}}}");
            }
            if (mobsRaid.RaidId != null)
            {
                l.Add($"RaidId:{mobsRaid.RaidId}");
            }
            if (mobsRaid.Wave != null)
            {
                l.Add($"Wave:{mobsRaid.Wave}");
            }
            return string.Join(",", l);
        }
    }
}
