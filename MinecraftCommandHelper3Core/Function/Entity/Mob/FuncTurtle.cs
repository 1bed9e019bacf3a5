/*
 * Builds a turtle's NBT fields: the breed fragment, the egg flag, then home and travel positions,
 * with each axis written only when set.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncTurtle
    {
        public static string Turtle(Base.Entity.Mob.Turtle turtle)
        {
            var l = new System.Collections.Generic.List<string>();
            if (turtle.MobsBreed != null)
            {
                l.Add(FuncMobsBreed.MobsBreed(turtle.MobsBreed));
            }
            if (turtle.HasEgg.HasValue)
            {
                l.Add((turtle.HasEgg == true) ? "HasEgg:1b" : "HasEgg:0b");
            }
            // Axes are written independently, so a turtle with only HomePosY 64 yields HomePosY:64
            // and no X or Z.
            if (turtle.HomePosX.HasValue)
            {
                l.Add($"HomePosX:{turtle.HomePosX}");
            }
            if (turtle.HomePosY.HasValue)
            {
                l.Add($"HomePosY:{turtle.HomePosY}");
            }
            if (turtle.HomePosZ.HasValue)
            {
                l.Add($"HomePosZ:{turtle.HomePosZ}");
            }
            // Travel coordinates always follow home coordinates, so the field order stays fixed
            // whichever values are set.
            if (turtle.TravelPosX.HasValue)
            {
                l.Add($"TravelPosX:{turtle.TravelPosX}");
            }
            if (turtle.TravelPosY.HasValue)
            {
                l.Add($"TravelPosY:{turtle.TravelPosY}");
            }
            if (turtle.TravelPosZ.HasValue)
            {
                l.Add($"TravelPosZ:{turtle.TravelPosZ}");
            }
            return string.Join(",", l);
        }
    }
}
