/*
 * Builds a tellraw or title command from a CmdTellraw. The first switch picks the command word,
 * and the second picks the title slot that follows the target. FuncTellrawString.Tellraw supplies
 * the text JSON.
 */
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Base;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Other.Function
{
    public static class FuncCmdTellraw
    {
        public static string Tellraw(CmdTellraw tellraw)
        {
            List<string> cmd = new List<string>();

            switch (tellraw.CmdType)
            {
                case EnumTellrawType.Tellraw:
                    cmd.Add("/tellraw");
                    break;
                case EnumTellrawType.Title:
                case EnumTellrawType.Subtitle:
                case EnumTellrawType.Actionbar:
                    cmd.Add("/title");
                    break;
            }

            // The target, title slot and JSON are written only when CmdAt is set. Without CmdAt
            // the result is just the command word.
            if (tellraw.CmdAt != null)
            {
                cmd.Add(FuncAt.At(tellraw.CmdAt));

                // Tellraw has no case here, so for it the JSON follows the target directly.
                switch (tellraw.CmdType)
                {
                    case EnumTellrawType.Title:
                        cmd.Add("title");
                        break;
                    case EnumTellrawType.Subtitle:
                        cmd.Add("subtitle");
                        break;
                    case EnumTellrawType.Actionbar:
                        cmd.Add("actionbar");
                        break;
                }

                // A null or empty Json list adds nothing, so the command has no message.
                if (tellraw.Json != null && tellraw.Json.Count > 0)
                {
                    cmd.Add(FuncTellrawString.Tellraw(tellraw.Json));
                }
            }

            return string.Join(" ", cmd);
        }
    }
}
