/*
 * Writes a command block's NBT body from its optional fields and skips the unset ones. Text fields
 * are quoted in different ways: CustomName and Command are escaped through JsonConvert.ToString,
 * while LastOutput goes between plain double quotes. Booleans become 1b or 0b, and LastExecution
 * carries the long suffix.
 */
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Other.Function;

using System.Collections.Generic;

using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncCommandBlock
    {
        public static string CommandBlock(CommandBlock commandBlock)
        {
            List<string> codes = new List<string>();

            if (commandBlock.CustomName != null) codes.Add("CustomName:" + JsonConvert.ToString(FuncTellrawString.Tellraw(commandBlock.CustomName)));
            // The escaping matters because commands often contain quotes, e.g. say "hi" is written
            // as "say \"hi\"".
            if (!string.IsNullOrWhiteSpace(commandBlock.Command)) codes.Add("Command:" + JsonConvert.ToString(commandBlock.Command));
            if (commandBlock.SuccessCount != null) codes.Add(string.Format("SuccessCount:{0}", commandBlock.SuccessCount));
            if (!string.IsNullOrWhiteSpace(commandBlock.LastOutput)) codes.Add("LastOutput:\"" + commandBlock.LastOutput + "\"");
            if (commandBlock.TrackOutput != null) codes.Add(commandBlock.TrackOutput.Value ? "TrackOutput:1b" : "TrackOutput:0b");
            // powered, auto and conditionMet use lowercase keys, unlike the other entries.
            if (commandBlock.Powered != null) codes.Add(commandBlock.Powered.Value ? "powered:1b" : "powered:0b");
            if (commandBlock.Auto != null) codes.Add(commandBlock.Auto.Value ? "auto:1b" : "auto:0b");
            if (commandBlock.ConditionMet != null) codes.Add(commandBlock.ConditionMet.Value ? "conditionMet:1b" : "conditionMet:0b");
            if (commandBlock.UpdateLastExecution != null) codes.Add(commandBlock.UpdateLastExecution.Value ? "UpdateLastExecution:1b" : "UpdateLastExecution:0b");
            // LastExecution is written only when set, whatever the value of UpdateLastExecution.
            if (commandBlock.LastExecution != null) codes.Add(string.Format("LastExecution:{0}L", commandBlock.LastExecution));

            return string.Join(",", codes);
        }
    }
}
