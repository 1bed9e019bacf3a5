using System;

namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// Members use lowercase, underscored names, so ToString() returns them exactly as spelled,
    /// e.g. "run_command".
    /// </summary>
    [Serializable]
    public enum EnumTellrawClickEvent
    {
        /// <summary>
        /// 打开URL
        /// </summary>
        open_url,
        /// <summary>
        /// 运行指令(需要管理员权限)
        /// </summary>
        run_command,
        /// <summary>
        /// 换页
        /// </summary>
        change_page,
        /// <summary>
        /// 建议指令
        /// </summary>
        suggest_command
    }
}
