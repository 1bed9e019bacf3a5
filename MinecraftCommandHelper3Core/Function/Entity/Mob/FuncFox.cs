/*
 * Builds a fox's NBT fields in a fixed order: breed fragment, trusted UUID, the flags and the
 * type, skipping anything unset.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncFox
    {
        public static string Fox(Base.Entity.Mob.Fox fox)
        {
            var l = new System.Collections.Generic.List<string>();
            if (fox.MobsBreed != null)
            {
                l.Add(FuncMobsBreed.MobsBreed(fox.MobsBreed));
            }
            if (fox.Trusted != null)
            {
                // The label passed to the UUID helper ends in the U+200C character, so it is not
                // the bare word Trusted.
                l.Add(FuncUuidLeastMost.UuidLeastMost(fox.Trusted, "Trusted\u200C"));
            }
            if (fox.Sleeping.HasValue)
            {
                l.Add((fox.Sleeping == true) ? "Sleeping:1b" : "Sleeping:0b");
            }
            if (fox.Type.HasValue)
            {
                // Type is written as its enum name in double quotes, not as a number.
                l.Add($"Type:\"{fox.Type}\"");
            }
            if (fox.Sitting.HasValue)
            {
                l.Add((fox.Sitting == true) ? "Sitting:1b" : "Sitting:0b");
            }
            if (fox.Crouching.HasValue)
            {
                l.Add((fox.Crouching == true) ? "Crouching:1b" : "Crouching:0b");
            }
            return string.Join(",", l);
        }
    }
}
