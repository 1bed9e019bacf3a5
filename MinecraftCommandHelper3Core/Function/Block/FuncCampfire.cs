/*
 * Builds the comma-separated SNBT fields for a campfire block from whichever of its members are
 * set, skipping null ones, so a campfire with nothing set yields an empty string.
 */
using MinecraftCommandHelper3Core.Base.Block;
using System.Collections.Generic;
using System.Linq;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncCampfire
    {
        public static string Campfire(Base.Block.Campfire campfire)
        {
            List<string> parameters = new List<string>();

            // Each item slot fragment is wrapped in braces to form one list element, and an empty
            // Items list still writes Items:[].
            if (campfire.Items != null) parameters.Add("Items:[" + string.Join(",", campfire.Items.Select(t => "{" + FuncItemSlot.ItemSlot(t) + "}").ToList()) + "]");
            if (campfire.CookingTimes != null) parameters.Add("CookingTimes:[I;" + string.Join(",", campfire.CookingTimes) + "]");
            if (campfire.CookingTotalTimes != null) parameters.Add("CookingTotalTimes:[I;" + string.Join(",", campfire.CookingTotalTimes) + "]");

            return string.Join(",", parameters);
        }
    }
}
