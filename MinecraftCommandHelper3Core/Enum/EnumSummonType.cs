/*
 * Declares four serializable categories numbered 0 to 3; an unset value defaults to UniversalMobs.
 */
using System;

namespace MinecraftCommandHelper3Core.Enum
{
    [Serializable]
    public enum EnumSummonType
    {
        UniversalMobs,
        UniversalOthers,
        UniversalProjectiles,
        UniversalVehicles
    }
}
