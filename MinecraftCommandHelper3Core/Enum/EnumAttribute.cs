/*
 * Twelve attribute names, numbered 0 to 11. In each, an underscore separates a prefix (generic,
 * horse, zombie) from a camel-case name.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumAttribute
    {
        generic_maxHealth,
        generic_followRange,
        generic_knockbackResistance,
        generic_movementSpeed,
        generic_attackDamage,
        generic_armor,
        generic_armorToughness,
        generic_attackSpeed,
        generic_luck,
        generic_flyingSpeed,
        horse_jumpStrength,
        zombie_spawnReinforcements
    }
}
