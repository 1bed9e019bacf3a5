/*
 * Holds one tellraw text component. It carries content (text, a translate key with a With list of
 * nested components, score fields, or a keybind), a color and style flags, an insertion string,
 * and click and hover events with their values. Hover data can be a nested component or an item
 * slot.
 */
using System.Collections.Generic;

using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Other.Base
{
    [System.Serializable]
    public class TellrawString
    {
        public string Text { get; set; }

        public string Translate { get; set; }

        public List<TellrawString> With { get; set; }

        public string ScoreName { get; set; }

        public string ScoreObjective { get; set; }

        public int? ScoreValue { get; set; }

        public EnumKeybind? Keybind { get; set; }

        public EnumColorTellraw? Color { get; set; }

        public bool Bold { get; set; }

        public bool Italic { get; set; }

        public bool Underlined { get; set; }

        public bool Strikethrough { get; set; }

        public bool Obfuscated { get; set; }

        public string Insertion { get; set; }

        public EnumTellrawClickEvent? ClickEvent { get; set; }

        public string ClickEventValue { get; set; }

        public EnumTellrawHoverEvent? HoverEvent { get; set; }

        public TellrawString HoverEventText { get; set; }

        public ItemSlot HoverEventItem { get; set; }

        public bool IsEmpty()
        {
            // Content and event fields decide emptiness. With, the style booleans, ClickEventValue
            // and the hover values are not checked, so a component with only Bold set counts as
            // empty, while Color alone makes it non-empty. Text alone uses IsNullOrEmpty, so
            // whitespace-only Text counts as content.
            return
            string.IsNullOrEmpty(this.Text) &&
            string.IsNullOrWhiteSpace(this.Translate) &&
            string.IsNullOrWhiteSpace(this.ScoreName) &&
            string.IsNullOrWhiteSpace(this.ScoreObjective) &&
            this.ScoreValue == null &&
            this.Keybind == null &&
            this.Color == null &&
            string.IsNullOrWhiteSpace(this.Insertion) &&
            this.ClickEvent == null &&
            this.HoverEvent == null;
        }
    }
}
