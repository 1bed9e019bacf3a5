/*
 * Serializes a list of mob brain memories into one Brain:{memories:{...}} compound. Each memory
 * that has a type becomes an entry keyed "minecraft:<type>", using the enum member's name. A
 * switch over groups of memory types chooses the body of each entry. Memories without a type are
 * skipped, and an empty or fully untyped list still yields Brain:{memories:{}}.
 */
using System.Collections.Generic;
using System.Linq;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Function.Entity
{
    public static class FuncMobsBrain
    {
        public static string MobsBrain(List<MobsBrain> mobsBrains)
        {
            var l = new List<string>();
            foreach (var brain in mobsBrains)
            {
                if (brain.type != null)
                {
                    var dataL = new List<string>();
                    switch (brain.type)
                    {
                        // Position memories always get a value compound, even value:{} when
                        // neither position nor dimension is set. The position is written as an int
                        // array such as pos:[I;10,64,-3].
                        case EnumBrain.meeting_point:
                        case EnumBrain.home:
                        case EnumBrain.job_site:
                            {
                                var dataL2 = new List<string>();
                                if (brain.posX != null && brain.posY != null && brain.posZ != null)
                                {
                                    dataL2.Add($"pos:[I;{brain.posX},{brain.posY},{brain.posZ}]");
                                }
                                if (!string.IsNullOrWhiteSpace(brain.dimension))
                                {
                                    dataL2.Add("dimension:\"" + brain.dimension + "\"");
                                }
                                dataL.Add("value:{" + string.Join(",", dataL2) + "}");
                                break;
                            }
                        // Time memories write valueL as a long with an L suffix.
                        case EnumBrain.last_slept:
                        case EnumBrain.last_woken:
                        case EnumBrain.last_worked_at_poi:
                            {
                                dataL.Add($"value:{brain.valueL}L");
                                break;
                            }
                        // The UUID is written as an int array under the key value instead of UUID;
                        // ttl is a long.
                        case EnumBrain.angry_at:
                            {
                                if (brain.uuid != null)
                                {
                                    dataL.Add(FuncUuidLeastMost.UuidLeastMost(brain.uuid, "value"));
                                }
                                if (brain.ttl != null)
                                {
                                    dataL.Add($"ttl:{brain.ttl}L");
                                }
                                break;
                            }
                        // The boolean is written as value:1B or value:0B, followed by an optional
                        // long ttl.
                        case EnumBrain.admiring_item:
                        case EnumBrain.admiring_disabled:
                        case EnumBrain.hunted_recently:
                            {
                                if (brain.valueB != null)
                                {
                                    var v = brain.valueB.Value ? "1" : "0";
                                    dataL.Add("value:" + v + "B");
                                }
                                if (brain.ttl != null)
                                {
                                    dataL.Add($"ttl:{brain.ttl}L");
                                }
                                break;
                            }
                    }
                    // Types not matched by any case still get an entry, with an empty body {}.
                    l.Add($"\"minecraft:{brain.type}\":{{{string.Join(",", dataL)}}}");
                }
            }
            return "Brain:{memories:{" + string.Join(",", l) + "}}";
        }
    }
}
