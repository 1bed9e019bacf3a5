/*
 * Writes a jukebox's Record value as it is and its RecordItem as a brace-wrapped item compound
 * from FuncItemSlot.ItemSlot; unset fields are skipped.
 */
using MinecraftCommandHelper3Core.Base.Block;

using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncJukebox
    {
        public static string Jukebox(Jukebox jukebox)
        {
            List<string> codes = new List<string>();

            if (jukebox.Record != null) codes.Add(string.Format("Record:{0}", jukebox.Record));
            if (jukebox.RecordItem != null) codes.Add("RecordItem:{" + FuncItemSlot.ItemSlot(jukebox.RecordItem) + "}");

            return string.Join(",", codes);
        }
    }
}
