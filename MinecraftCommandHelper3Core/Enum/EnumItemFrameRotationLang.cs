/*
 * Returns a new list of the eight item-frame rotations in 45-degree steps from 0° to 315°, each
 * labelled with its angle. For example, the entry at index 5 is 5 × 45 = 225°, paired with R225.
 */
using MinecraftCommandHelper3Core.Util;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumItemFrameRotationLang
    {
        public static List<ObjList> GetName()
        {
            return new List<ObjList>
            {
                new ObjList("0°", EnumItemFrameRotation.R0),
                new ObjList("45°", EnumItemFrameRotation.R45),
                new ObjList("90°", EnumItemFrameRotation.R90),
                new ObjList("135°", EnumItemFrameRotation.R135),
                new ObjList("180°", EnumItemFrameRotation.R180),
                new ObjList("225°", EnumItemFrameRotation.R225),
                new ObjList("270°", EnumItemFrameRotation.R270),
                new ObjList("315°", EnumItemFrameRotation.R315),
            };
        }
    }
}
