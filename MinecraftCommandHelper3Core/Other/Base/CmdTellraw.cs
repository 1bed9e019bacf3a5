/*
 * Describes a tellraw or title command: CmdType picks the command and the title slot, CmdAt picks
 * the target, and FuncCmdTellraw serializes the Json parts as the message.
 */
using MinecraftCommandHelper3Core.Enum;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Other.Base
{
    [Serializable]
    public class CmdTellraw
    {
        public EnumTellrawType CmdType { get; set; }

        public At CmdAt { get; set; }

        public List<TellrawString> Json { get; set; }
    }
}
