/*
 * Produces the pillager-specific part of an entity body. This is just the MobsRaid text from
 * FuncMobsRaid, or an empty string when MobsRaid is null; no braces or key are added around it.
 */
using System.Collections.Generic;

using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Function.Entity;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncPillager
    {
        /// <summary>
        /// 生成Json文本
        /// </summary>
        /// <param name="pillager"></param>
        /// <returns></returns>
        public static string Pillager(Pillager pillager)
        {
            var pillagerDList = new List<string>();
            if (pillager.MobsRaid != null)
            {
                pillagerDList.Add(FuncMobsRaid.MobsRaid(pillager.MobsRaid));
            }
            return string.Join(",", pillagerDList);
        }
    }
}
