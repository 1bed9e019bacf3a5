/*
 * Renders written-book fields as comma-joined pairs without enclosing braces, adding each only
 * when set. Author and title are skipped when blank or whitespace.
 */
using System.Collections.Generic;
using System.Linq;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Other.Base;
using MinecraftCommandHelper3Core.Other.Function;
using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Function
{
    /// <summary>
    /// 书与笔
    /// </summary>
    public static class FuncWrittenBook
    {
        /// <summary>
        /// 书与笔
        /// </summary>
        public static string WrittenBook(WrittenBook writtenBook)
        {
            var l = new List<string>();
            if (writtenBook.Resolved.HasValue)
            {
                l.Add($"resolved:{writtenBook.Resolved}");
            }
            if (writtenBook.Generation.HasValue)
            {
                // Generation is written as the enum's integer value.
                l.Add($"generation:{(int)writtenBook.Generation.Value}");
            }
            if (!string.IsNullOrWhiteSpace(writtenBook.Author))
            {
                l.Add("author:\"" + writtenBook.Author + "\"");
            }
            if (!string.IsNullOrWhiteSpace(writtenBook.Title))
            {
                l.Add("title:\"" + writtenBook.Title + "\"");
            }
            // Pages are added only when the list has entries. The tellraw helper builds each
            // page's text, and JsonConvert.ToString turns it into a quoted, escaped string, so the
            // pages list holds strings of JSON text.
            if (writtenBook.Pages != null && writtenBook.Pages.Count > 0)
            {
                l.Add("pages:[" + string.Join(",", writtenBook.Pages.Select(t => JsonConvert.ToString(FuncTellrawString.Tellraw(t)))) + "]");
            }
            return string.Join(",", l);
        }
    }
}
