/*
 * Returns the TNT fuse as Fuse:<n>s, a short-typed NBT field, or an empty string when no fuse is
 * set.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Other
{
    public static class FuncTnt
    {
        public static string Tnt(Base.Entity.Other.Tnt tnt)
        {
            var l = new System.Collections.Generic.List<string>();
            if (tnt.Fuse.HasValue)
            {
                l.Add($"Fuse:{tnt.Fuse}s");
            }
            return string.Join(",", l);
        }
    }
}
