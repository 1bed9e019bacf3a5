/*
 * Writes a painting's block position, facing and motive as comma-joined NBT fields.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Other
{
    public static class FuncPainting
    {
        public static string Painting(Base.Entity.Other.Painting painting)
        {
            var l = new System.Collections.Generic.List<string>();
            if (painting.TileX.HasValue)
            {
                l.Add($"TileX:{painting.TileX}");
            }
            if (painting.TileY.HasValue)
            {
                l.Add($"TileY:{painting.TileY}");
            }
            if (painting.TileZ.HasValue)
            {
                l.Add($"TileZ:{painting.TileZ}");
            }
            if (painting.Facing.HasValue)
            {
                // Facing is written as the enum's integer value with a byte suffix.
                l.Add($"Facing:{(int)painting.Facing.Value}b");
            }
            // A motive that is null, empty or only whitespace is left out; any other motive is
            // wrapped in double quotes exactly as given.
            if (!string.IsNullOrWhiteSpace(painting.Motive))
            {
                l.Add("Motive:\"" + painting.Motive + "\"");
            }
            return string.Join(",", l);
        }
    }
}
