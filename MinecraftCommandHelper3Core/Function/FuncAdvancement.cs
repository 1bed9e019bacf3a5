/*
 * Assembles advancement JSON by joining strings: a display block with the icon plus an optional
 * title and description, an optional parent, and one criterion named CriterionName that uses
 * Trigger.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncAdvancement
    {
        public static string Advancement(Base.Advancement advancement)
        {
            var display = new List<string> { $"\"icon\":{{\"item\":\"minecraft:{advancement.Icon}\"}}" };
            // JsonConvert.ToString quotes and escapes the user's text, while Icon and Trigger are
            // inserted raw after minecraft:.
            if (!string.IsNullOrWhiteSpace(advancement.Title)) display.Add("\"title\":" + JsonConvert.ToString(advancement.Title));
            if (!string.IsNullOrWhiteSpace(advancement.Description)) display.Add("\"description\":" + JsonConvert.ToString(advancement.Description));

            var codes = new List<string> { $"\"display\":{{{string.Join(",", display)}}}" };
            if (!string.IsNullOrWhiteSpace(advancement.Parent)) codes.Add("\"parent\":" + JsonConvert.ToString(advancement.Parent));
            codes.Add($"\"criteria\":{{{JsonConvert.ToString(advancement.CriterionName ?? "")}:{{\"trigger\":\"minecraft:{advancement.Trigger}\"}}}}");

            return $"{{{string.Join(",", codes)}}}";
        }
    }
}
