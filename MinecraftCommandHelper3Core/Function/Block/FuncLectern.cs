/*
 * Writes a lectern's Book as a brace-wrapped item compound from FuncItemSlot.ItemSlot and its Page
 * number, each only when set.
 */
using MinecraftCommandHelper3Core.Base.Block;

using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncLectern
    {
        public static string Lectern(Lectern lectern)
        {
            List<string> codes = new List<string>();

            if (lectern.Book != null) codes.Add("Book:{" + FuncItemSlot.ItemSlot(lectern.Book) + "}");
            if (lectern.Page != null) codes.Add(string.Format("Page:{0}", lectern.Page));

            return string.Join(",", codes);
        }
    }
}
