/*
 * Writes an end crystal's base visibility flag and, when enabled, its beam target as comma-joined
 * NBT.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Other
{
    public static class FuncEnderCrystal
    {
        public static string EnderCrystal(Base.Entity.Other.EnderCrystal enderCrystal)
        {
            var l = new System.Collections.Generic.List<string>();
            if (enderCrystal.ShowBottom.HasValue)
            {
                l.Add(((enderCrystal.ShowBottom.Value == true) ? "ShowBottom:1b" : "ShowBottom:0b"));
            }
            // The beam target needs the enable flag set to true and all three axes set; e.g. 0,
            // 128, 0 gives BeamTarget:{X:0,Y:128,Z:0}, where the doubled braces are literal ones.
            if (enderCrystal.BeamTargetEnabled.HasValue && enderCrystal.BeamTargetEnabled.Value == true && enderCrystal.BeamTarget.X.HasValue && enderCrystal.BeamTarget.Y.HasValue && enderCrystal.BeamTarget.Z.HasValue)
            {
                l.Add($"BeamTarget:{{X:{enderCrystal.BeamTarget.X.Value},Y:{enderCrystal.BeamTarget.Y.Value},Z:{enderCrystal.BeamTarget.Z.Value}}}");
            }
            return string.Join(",", l);
        }
    }
}
