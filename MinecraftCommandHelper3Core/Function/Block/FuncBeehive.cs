/*
 * Writes a beehive's NBT body: a FlowerPos compound built from whichever coordinates are set, and
 * a Bees list where BeehiveBee renders each bee and nests its entity data through
 * FuncEntity.Entity. Both methods return comma-joined entries without outer braces and omit unset
 * fields.
 */
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Function.Entity;

using System.Collections.Generic;
using System.Linq;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncBeehive
    {
        public static string Beehive(Beehive beehive)
        {
            List<string> codes = new List<string>();

            // FlowerPos is written when at least one coordinate is set, and missing ones are
            // simply left out, so X=3 and Z=7 give FlowerPos:{X:3,Z:7}.
            if(beehive.FlowerPosX != null || beehive.FlowerPosY != null || beehive.FlowerPosZ != null)
            {
                List<string> flowerPos = new List<string>();
                if (beehive.FlowerPosX != null) flowerPos.Add(string.Format("X:{0}", beehive.FlowerPosX.Value));
                if (beehive.FlowerPosY != null) flowerPos.Add(string.Format("Y:{0}", beehive.FlowerPosY.Value));
                if (beehive.FlowerPosZ != null) flowerPos.Add(string.Format("Z:{0}", beehive.FlowerPosZ.Value));

                codes.Add("FlowerPos:{" + string.Join(",", flowerPos) + "}");
            }
            if(beehive.Bees != null)
            {
                // An empty Bees list still produces Bees:[].
                codes.Add("Bees:[" + string.Join(",", beehive.Bees.Select(t => "{" + BeehiveBee(t) + "}").ToList()) + "]");
            }

            return string.Join(",", codes);
        }

        public static string BeehiveBee(BeehiveBee bee)
        {
            List<string> codes = new List<string>();

            if (bee.MinOccupationTicks != null) codes.Add(string.Format("MinOccupationTicks:{0}", bee.MinOccupationTicks.Value));
            if (bee.TicksInHive != null) codes.Add(string.Format("TicksInHive:{0}", bee.TicksInHive.Value));
            // EntityData is nested as a brace-wrapped compound holding the text FuncEntity.Entity
            // returns.
            if (bee.EntityData != null) codes.Add("EntityData:{" + FuncEntity.Entity(bee.EntityData) + "}");

            return string.Join(",", codes);
        }
    }
}
