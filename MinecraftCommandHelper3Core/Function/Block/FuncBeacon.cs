/*
 * Writes a beacon's optional Lock, Levels, Primary and Secondary effect fields as comma-joined NBT
 * entries; unset fields are left out, so an empty beacon yields an empty string.
 */
using MinecraftCommandHelper3Core.Base.Block;

using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncBeacon
    {
        public static string Beacon(Beacon beacon)
        {
            List<string> codes = new List<string>();

            // Blank or whitespace-only locks are skipped.
            if (!string.IsNullOrWhiteSpace(beacon.Lock)) codes.Add("Lock:\"" + beacon.Lock + "\"");
            if (beacon.Levels != null) codes.Add(string.Format("Levels:{0}", beacon.Levels));
            if (beacon.Primary != null) codes.Add(string.Format("Primary:{0}", (int)beacon.Primary.Value));
            if (beacon.Secondary != null) codes.Add(string.Format("Secondary:{0}", (int)beacon.Secondary.Value));

            return string.Join(",", codes);
        }
    }
}
