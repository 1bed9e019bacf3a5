/*
 * Writes a dolphin's set fields as comma-joined NBT: the two flags as 1b or 0b, then the treasure
 * coordinates as plain numbers.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncDolphin
    {
        public static string Dolphin(Base.Entity.Mob.Dolphin dolphin)
        {
            var l = new System.Collections.Generic.List<string>();
            if (dolphin.GotFish.HasValue)
            {
                l.Add((dolphin.GotFish == true) ? "GotFish:1b" : "GotFish:0b");
            }
            if (dolphin.CanFindTreasure.HasValue)
            {
                l.Add((dolphin.CanFindTreasure == true) ? "CanFindTreasure:1b" : "CanFindTreasure:0b");
            }
            // Each coordinate is checked on its own, so a partly set position writes only the axes
            // present; e.g. X 100 and Z -40 give TreasurePosX:100,TreasurePosZ:-40.
            if (dolphin.TreasurePosX.HasValue)
            {
                l.Add($"TreasurePosX:{dolphin.TreasurePosX.Value}");
            }
            if (dolphin.TreasurePosY.HasValue)
            {
                l.Add($"TreasurePosY:{dolphin.TreasurePosY.Value}");
            }
            if (dolphin.TreasurePosZ.HasValue)
            {
                l.Add($"TreasurePosZ:{dolphin.TreasurePosZ.Value}");
            }
            return string.Join(",", l);
        }
    }
}
