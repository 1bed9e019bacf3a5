/*
 * Writes evoker fangs' warmup and owner UUID; the UUID goes through the shared helper with the
 * plain label Owner.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Other
{
    public static class FuncEvocationFangs
    {
        public static string EvocationFangs(Base.Entity.Other.EvocationFangs evocationFangs)
        {
            var l = new System.Collections.Generic.List<string>();
            if (evocationFangs.Warmup.HasValue)
            {
                l.Add($"Warmup:{evocationFangs.Warmup}");
            }
            if (evocationFangs.UuidLeastMost != null)
            {
                l.Add(FuncUuidLeastMost.UuidLeastMost(evocationFangs.UuidLeastMost, "Owner"));
            }
            return string.Join(",", l);
        }
    }
}
