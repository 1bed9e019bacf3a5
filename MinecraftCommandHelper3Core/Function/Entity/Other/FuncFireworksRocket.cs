/*
 * Writes a firework rocket's life counters, its angle flag and the firework item it carries, as
 * comma-joined NBT fields.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Other
{
    public static class FuncFireworksRocket
    {
        public static string FireworksRocket(Base.Entity.Other.FireworksRocket fireworksRocket)
        {
            var l = new System.Collections.Generic.List<string>();
            if (fireworksRocket.Life.HasValue)
            {
                l.Add($"Life:{fireworksRocket.Life}");
            }
            if (fireworksRocket.LifeTime.HasValue)
            {
                l.Add($"LifeTime:{fireworksRocket.LifeTime}");
            }
            if (fireworksRocket.ShotAtAngle.HasValue)
            {
                l.Add(((fireworksRocket.ShotAtAngle.Value == true) ? "ShotAtAngle:1b" : "ShotAtAngle:0b"));
            }
            if (fireworksRocket.FireworksItem != null)
            {
                // The tag from the shared firework writer is wrapped in an item compound with a
                // fixed id and Count 1, giving FireworksItem:{id:...,Count:1,tag:{...}}.
                l.Add("FireworksItem:{id:\"minecraft:fireworks\",Count:1,tag:{" + FuncFirework.Firework(fireworksRocket.FireworksItem) + "}}");
            }
            return string.Join(",", l);
        }
    }
}
