/*
 * Converts TellrawString entries into the JSON text-component format used by tellraw and title.
 * TellrawI builds one component as a JObject and calls itself for translate arguments and hover
 * text. The two public Tellraw overloads serialize either a whole list wrapped in a parent
 * component or a single component. Optional style and event properties are added only when set, so
 * unset values never appear in the output.
 */
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function;
using MinecraftCommandHelper3Core.Other.Base;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System;

namespace MinecraftCommandHelper3Core.Other.Function
{
    public static class FuncTellrawString
    {
        /// <summary>
        /// Entries that report IsEmpty are skipped. The rest become extra children of a parent with
        /// empty text, so two parts give {"text":"","extra":[{...},{...}]}. A list where every
        /// entry is empty still gives the parent with an empty extra array.
        /// </summary>
        public static string Tellraw(List<TellrawString> tellraws)
        {
            JArray tr = new JArray();

            foreach (TellrawString t in tellraws)
            {
                if (!t.IsEmpty())
                {
                    tr.Add(TellrawI(t));
                }
            }

            JObject temp = new JObject();
            temp.Add(new JProperty("text", ""));
            temp.Add(new JProperty("extra", tr));

            return JsonConvert.SerializeObject(temp);
        }

        /// <summary>
        /// Returns the serialized component, or an empty string when the entry is empty.
        /// </summary>
        public static string Tellraw(TellrawString tellraw)
        {
            return !tellraw.IsEmpty() ? JsonConvert.SerializeObject(TellrawI(tellraw)) : string.Empty;
        }

        /// <summary>
        /// Picks one content kind by priority: text, then translate, then keybind, then score or
        /// selector. If none is set the object gets no content key, only styles and events.
        /// </summary>
        private static JObject TellrawI(TellrawString tellraw)
        {
            JObject temp = new JObject();

            // Uses IsNullOrEmpty rather than IsNullOrWhiteSpace, so text made only of spaces still
            // counts as text.
            if (string.IsNullOrEmpty(tellraw.Text))
            {
                if (string.IsNullOrWhiteSpace(tellraw.Translate))
                {
                    if (tellraw.Keybind != null)
                    {
                        // Keybind enum names have underscores mapped to dots, so a member a_b
                        // becomes "a.b".
                        temp.Add(new JProperty("keybind", tellraw.Keybind.ToString().Replace("_", ".")));
                    }
                    else if (!string.IsNullOrWhiteSpace(tellraw.ScoreName))
                    {
                        // Without an objective, ScoreName is written as an entity selector. With
                        // an objective it becomes a score component, and value is added only when
                        // ScoreValue is set.
                        if (string.IsNullOrWhiteSpace(tellraw.ScoreObjective))
                        {
                            temp.Add(new JProperty("selector", tellraw.ScoreName));
                        }
                        else
                        {
                            if (tellraw.ScoreValue == null)
                            {
                                var property = new JProperty("score", new JObject(new JProperty("name", tellraw.ScoreName), new JProperty("objective", tellraw.ScoreObjective)));
                                temp.Add(property);
                            }
                            else
                            {
                                var property = new JProperty("score", new JObject(new JProperty("name", tellraw.ScoreName), new JProperty("objective", tellraw.ScoreObjective), new JProperty("value", tellraw.ScoreValue)));
                                temp.Add(property);
                            }
                        }
                    }
                }
                else
                {
                    temp.Add(new JProperty("translate", tellraw.Translate));

                    // Each argument goes through TellrawI without the IsEmpty filter, so empty
                    // arguments still appear as objects.
                    if (tellraw.With != null)
                    {
                        JArray withTellraw = new JArray();

                        foreach (TellrawString t in tellraw.With)
                        {
                            withTellraw.Add(TellrawI(t));
                        }

                        temp.Add("with", withTellraw);
                    }
                }
            }
            else
            {
                // CRLF pairs become a single LF before the text is stored.
                temp.Add(new JProperty("text", tellraw.Text.Replace("\r\n", "\n")));
            }

            if (tellraw.Color != null)
            {
                temp.Add(new JProperty("color", tellraw.Color.ToString()));
            }

            // Style flags are written only when true, so false never appears in the JSON.
            if (tellraw.Bold)
            {
                temp.Add(new JProperty("bold", true));
            }

            if (tellraw.Italic)
            {
                temp.Add(new JProperty("italic", true));
            }

            if (tellraw.Underlined)
            {
                temp.Add(new JProperty("underlined", true));
            }

            if (tellraw.Strikethrough)
            {
                temp.Add(new JProperty("strikethrough", true));
            }

            if (tellraw.Obfuscated)
            {
                temp.Add(new JProperty("obfuscated", true));
            }

            if (!string.IsNullOrWhiteSpace(tellraw.Insertion))
            {
                temp.Add(new JProperty("insertion", tellraw.Insertion));
            }

            if (tellraw.ClickEvent != null)
            {
                // Only change_page, open_url, run_command and suggest_command are written, and
                // only with a non-blank value. Any other action, or a blank value, drops the click
                // event.
                if (tellraw.ClickEvent == EnumTellrawClickEvent.change_page || tellraw.ClickEvent == EnumTellrawClickEvent.open_url || tellraw.ClickEvent == EnumTellrawClickEvent.run_command || tellraw.ClickEvent == EnumTellrawClickEvent.suggest_command)
                {
                    if (!string.IsNullOrWhiteSpace(tellraw.ClickEventValue))
                    {
                        temp.Add(new JProperty("clickEvent", new JObject(new JProperty("action", tellraw.ClickEvent.ToString()), new JProperty("value", tellraw.ClickEventValue))));
                    }
                }
            }

            if (tellraw.HoverEvent != null)
            {
                // show_text nests a full component built by TellrawI. show_item puts the
                // FuncItemSlot.ItemSlot output in braces as a plain string value. Other hover
                // actions, or a missing text or item, add nothing.
                switch (tellraw.HoverEvent)
                {
                    case EnumTellrawHoverEvent.show_text:
                        if (tellraw.HoverEventText != null)
                        {
                            temp.Add(new JProperty("hoverEvent", new JObject(new JProperty("action", tellraw.HoverEvent.ToString()), new JProperty("value", TellrawI(tellraw.HoverEventText)))));
                        }
                        break;
                    case EnumTellrawHoverEvent.show_item:
                        if (tellraw.HoverEventItem != null)
                        {
                            temp.Add(new JProperty("hoverEvent", new JObject(new JProperty("action", tellraw.HoverEvent.ToString()), new JProperty("value", "{" + FuncItemSlot.ItemSlot(tellraw.HoverEventItem) + "}"))));
                        }
                        break;
                }
            }

            return temp;
        }
    }
}
