/*
 * Writes a hopper by reusing the container serializer for its shared fields, then adding
 * TransferCooldown.
 */
using MinecraftCommandHelper3Core.Base.Block;

using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncHopper
    {
        public static string Hopper(Hopper hopper)
        {
            List<string> codes = new List<string>();

            string chestStr = FuncChestDispenserDropper.Chest(hopper);
            // The container part is added only when it is not blank, so a hopper with only a
            // cooldown gets no leading comma.
            if (!string.IsNullOrWhiteSpace(chestStr)) codes.Add(chestStr);
            if (hopper.TransferCooldown != null) codes.Add(string.Format("TransferCooldown:{0}", hopper.TransferCooldown));

            return string.Join(",", codes);
        }
    }
}
