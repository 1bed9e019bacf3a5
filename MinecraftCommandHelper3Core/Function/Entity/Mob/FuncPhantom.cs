/*
 * Writes a phantom's set anchor coordinates and size as comma-joined NBT fields.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncPhantom
    {
        public static string Phantom(Base.Entity.Mob.Phantom phantom)
        {
            var l = new System.Collections.Generic.List<string>();
            if (phantom.Ax.HasValue)
            {
                // The written keys are upper-case AX, AY and AZ, while the properties are named
                // Ax, Ay and Az. Each axis is written independently.
                l.Add($"AX:{phantom.Ax}");
            }
            if (phantom.Ay.HasValue)
            {
                l.Add($"AY:{phantom.Ay}");
            }
            if (phantom.Az.HasValue)
            {
                l.Add($"AZ:{phantom.Az}");
            }
            if (phantom.Size.HasValue)
            {
                l.Add($"Size:{phantom.Size}");
            }
            return string.Join(",", l);
        }
    }
}
