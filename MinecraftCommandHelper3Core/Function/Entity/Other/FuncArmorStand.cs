/*
 * Converts an armor stand's settings into comma-joined NBT fields: a packed disabled-slots
 * bitmask, hand and armor items from the shared equipment writer, display flags, and a nested Pose
 * compound of rotation triples. Each field appears only when its value is set, and always in the
 * same order. An armor stand with nothing set yields an empty string, and the result never carries
 * surrounding braces.
 */
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Entity.Other
{
    public static class FuncArmorStand
    {
        public static string ArmorStand(Base.Entity.Other.ArmorStand armorStand)
        {
            var l = new List<string>();
            if (armorStand.DisabledSlots.HasValue == true)
            {
                // DisabledSlots is written only when the master flag is true; a false or unset
                // flag writes nothing at all, not a zero mask.
                if (armorStand.DisabledSlots == true)
                {
                    // The mask has three groups of five bits: bits 0-4 block all use, bits 8-12
                    // block removal and bits 16-20 block placement, each group ordered main hand,
                    // feet, legs, chest, head. Each flag becomes 1 or 0 before shifting, so main
                    // hand all plus helmet place gives 1 | 1048576 = 1048577.
                    int disabledSlots =
                        (Convert.ToInt32(armorStand.DisableMainHandAll) << 0) |
                        (Convert.ToInt32(armorStand.DisableFeetAll) << 1) |
                        (Convert.ToInt32(armorStand.DisableLegAll) << 2) |
                        (Convert.ToInt32(armorStand.DisableChestAll) << 3) |
                        (Convert.ToInt32(armorStand.DisableHelmetAll) << 4) |

                        (Convert.ToInt32(armorStand.DisableMainHandRemove) << 8) |
                        (Convert.ToInt32(armorStand.DisableFeetRemove) << 9) |
                        (Convert.ToInt32(armorStand.DisableLegRemove) << 10) |
                        (Convert.ToInt32(armorStand.DisableChestRemove) << 11) |
                        (Convert.ToInt32(armorStand.DisableHelmetRemove) << 12) |

                        (Convert.ToInt32(armorStand.DisableMainHandPlace) << 16) |
                        (Convert.ToInt32(armorStand.DisableFeetPlace) << 17) |
                        (Convert.ToInt32(armorStand.DisableLegPlace) << 18) |
                        (Convert.ToInt32(armorStand.DisableChestPlace) << 19) |
                        (Convert.ToInt32(armorStand.DisableHelmetPlace) << 20);
                    l.Add($"DisabledSlots:{disabledSlots}");
                }
            }
            // The hand and armor lists are formatted entirely by the equipment writer, and its
            // output is inserted as is.
            if (armorStand.HandItems != null)
            {
                l.Add(FuncEquipment.EquipmentHand(armorStand.HandItems));
            }
            if (armorStand.ArmorItems != null)
            {
                l.Add(FuncEquipment.EquipmentArmor(armorStand.ArmorItems));
            }
            if (armorStand.Marker.HasValue)
            {
                l.Add(((armorStand.Marker.Value == true) ? "Marker:1b" : "Marker:0b"));
            }
            if (armorStand.Invisible.HasValue)
            {
                l.Add(((armorStand.Invisible.Value == true) ? "Invisible:1b" : "Invisible:0b"));
            }
            if (armorStand.NoBasePlate.HasValue)
            {
                l.Add(((armorStand.NoBasePlate.Value == true) ? "NoBasePlate:1b" : "NoBasePlate:0b"));
            }
            if (armorStand.FallFlying.HasValue)
            {
                l.Add(((armorStand.FallFlying.Value == true) ? "FallFlying:1b" : "FallFlying:0b"));
            }
            // The Pose compound is opened if any part object exists. A part is written only when
            // it has at least one axis, so parts that exist with no axes still produce an empty
            // Pose:{}.
            if (armorStand.PoseBody != null || armorStand.PoseLeftArm != null || armorStand.PoseRightArm != null || armorStand.PoseLeftLeg != null || armorStand.PoseRightLeg != null || armorStand.PoseHead != null)
            {
                var ls = new List<string>();//B O D Y
                if (armorStand.PoseBody != null && ((armorStand.PoseBody.X.HasValue == true) || (armorStand.PoseBody.Y.HasValue == true) || (armorStand.PoseBody.Z.HasValue == true)))
                {
                    // Missing axes default to 0. Each angle is rounded to one place with
                    // Math.Round's default to-even rule, so Y 45.25 with no X or Z gives
                    // Body:[0f,45.2f,0f].
                    float x = armorStand.PoseBody.X ?? 0;
                    float y = armorStand.PoseBody.Y ?? 0;
                    float z = armorStand.PoseBody.Z ?? 0;
                    ls.Add($"Body:[{System.Math.Round(x, 1)}f,{System.Math.Round(y, 1)}f,{System.Math.Round(z, 1)}f]");
                }
                if (armorStand.PoseLeftArm != null && ((armorStand.PoseLeftArm.X.HasValue == true) || (armorStand.PoseLeftArm.Y.HasValue == true) || (armorStand.PoseLeftArm.Z.HasValue == true)))
                {
                    float x = armorStand.PoseLeftArm.X ?? 0;
                    float y = armorStand.PoseLeftArm.Y ?? 0;
                    float z = armorStand.PoseLeftArm.Z ?? 0;
                    ls.Add($"LeftArm:[{System.Math.Round(x, 1)}f,{System.Math.Round(y, 1)}f,{System.Math.Round(z, 1)}f]");
                }
                if (armorStand.PoseRightArm != null && ((armorStand.PoseRightArm.X.HasValue == true) || (armorStand.PoseRightArm.Y.HasValue == true) || (armorStand.PoseRightArm.Z.HasValue == true)))
                {
                    float x = armorStand.PoseRightArm.X ?? 0;
                    float y = armorStand.PoseRightArm.Y ?? 0;
                    float z = armorStand.PoseRightArm.Z ?? 0;
                    ls.Add($"RightArm:[{System.Math.Round(x, 1)}f,{System.Math.Round(y, 1)}f,{System.Math.Round(z, 1)}f]");
                }
                if (armorStand.PoseLeftLeg != null && ((armorStand.PoseLeftLeg.X.HasValue == true) || (armorStand.PoseLeftLeg.Y.HasValue == true) || (armorStand.PoseLeftLeg.Z.HasValue == true)))
                {
                    float x = armorStand.PoseLeftLeg.X ?? 0;
                    float y = armorStand.PoseLeftLeg.Y ?? 0;
                    float z = armorStand.PoseLeftLeg.Z ?? 0;
                    ls.Add($"LeftLeg:[{System.Math.Round(x, 1)}f,{System.Math.Round(y, 1)}f,{System.Math.Round(z, 1)}f]");
                }
                if (armorStand.PoseRightLeg != null && ((armorStand.PoseRightLeg.X.HasValue == true) || (armorStand.PoseRightLeg.Y.HasValue == true) || (armorStand.PoseRightLeg.Z.HasValue == true)))
                {
                    float x = armorStand.PoseRightLeg.X ?? 0;
                    float y = armorStand.PoseRightLeg.Y ?? 0;
                    float z = armorStand.PoseRightLeg.Z ?? 0;
                    ls.Add($"RightLeg:[{System.Math.Round(x, 1)}f,{System.Math.Round(y, 1)}f,{System.Math.Round(z, 1)}f]");
                }
                if (armorStand.PoseHead != null && ((armorStand.PoseHead.X.HasValue == true) || (armorStand.PoseHead.Y.HasValue == true) || (armorStand.PoseHead.Z.HasValue == true)))
                {
                    float x = armorStand.PoseHead.X ?? 0;
                    float y = armorStand.PoseHead.Y ?? 0;
                    float z = armorStand.PoseHead.Z ?? 0;
                    ls.Add($"Head:[{System.Math.Round(x, 1)}f,{System.Math.Round(y, 1)}f,{System.Math.Round(z, 1)}f]");
                }
                // Parts are added in the order Body, LeftArm, RightArm, LeftLeg, RightLeg, Head.
                l.Add("Pose:{" + string.Join(",", ls) + "}");
            }
            // ShowArms and Small come after Pose, so when set they are the last fields written.
            if (armorStand.ShowArms.HasValue)
            {
                l.Add(((armorStand.ShowArms.Value == true) ? "ShowArms:1b" : "ShowArms:0b"));
            }
            if (armorStand.Small.HasValue)
            {
                l.Add(((armorStand.Small.Value == true) ? "Small:1b" : "Small:0b"));
            }
            return string.Join(",", l);
        }
    }
}
