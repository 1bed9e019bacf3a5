/*
 * Defines the three vanilla dimensions with explicit numeric values, plus a builder for a list
 * pairing each one with a Chinese label.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumDimensionVanillaLang
    {
        /// <summary>
        /// Returns a fresh three-entry list ordered Nether, Overworld, End, so list index and enum
        /// value differ by one: index 0 holds TheNether, whose value is -1.
        /// </summary>
        public static System.Collections.Generic.List<Util.ObjList> GetName()
        {
            return new System.Collections.Generic.List<Util.ObjList>
            {
                new Util.ObjList("地狱", EnumDimensionVanilla.TheNether),
                new Util.ObjList("地面", EnumDimensionVanilla.TheOverworld),
                new Util.ObjList("末地", EnumDimensionVanilla.TheEnd),
            };
        }
    }

    public enum EnumDimensionVanilla
    {
        /// <summary>
        /// Values are set explicitly, so TheNether is negative and the enum's default value, 0, is
        /// TheOverworld.
        /// </summary>
        TheNether = -1,
        TheOverworld = 0,
        TheEnd = 1
    }
}
