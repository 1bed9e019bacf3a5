/*
 * Keeps the local accounts.txt and checks for a newer version, reading both server addresses from
 * the [Server] settings through Config. One static HttpClient with a ten-second timeout serves
 * both downloads. Each network method catches every exception and reports it as false or {"-1"}
 * instead of throwing.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace MinecraftCommandHelper3Core
{
    /// <summary>
    /// 更新检查及捐助账号文件(服务器地址在设置 [Server] 中)
    /// </summary>
    public static class Update
    {
        public static string AccountFilePath => Path.Combine(Config.SettingsDir, "accounts.txt");

        private static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        /// <summary>
        /// 检查账号文件
        /// </summary>
        /// <returns>false: 文件不存在，已新建</returns>
        public static Task<bool> CheckAccountFile()
        {
            if (File.Exists(AccountFilePath))
            {
                return Task.FromResult(true);
            }

            // InitConfig creates the settings folder first, so the empty account file can be
            // written there.
            Config.InitConfig();
            File.WriteAllText(AccountFilePath, string.Empty);
            return Task.FromResult(false);
        }

        /// <summary>
        /// 从设置 AccountUrl 下载捐助账号列表
        /// </summary>
        /// <returns>是否成功</returns>
        public static async Task<bool> UpdateAccountFile()
        {
            try
            {
                // A missing or empty AccountUrl makes the request throw; the method then returns
                // false and leaves the old file as it was.
                string accounts = await Client.GetStringAsync(Config.GetSetting("[Server]", "AccountUrl"));
                File.WriteAllText(AccountFilePath, accounts);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 从设置 UpdateUrl 检查更新(首行为最新版本，其余为更新说明)
        /// </summary>
        /// <param name="ver">当前版本</param>
        /// <returns>null: 不检查; {"1",新版本,说明}: 有更新; {"3",新版本}: 已忽略; {"2"}: 预览版本; {"0"}: 无更新; {"-1"}: 错误</returns>
        public static async Task<string[]> CheckForUpdateAsync(string ver)
        {
            try
            {
                // bool.Parse throws on a missing or non-boolean value, so such a setting gives
                // {"-1"}, not null.
                if (!bool.Parse(Config.GetSetting("[Personalize]", "CheckingUpdate")))
                {
                    return null;
                }

                // Carriage returns are removed and the text is split only at the first newline:
                // "3.2\nFixes\nMore" gives info[0] "3.2" and info[1] "Fixes\nMore".
                string[] info = (await Client.GetStringAsync(Config.GetSetting("[Server]", "UpdateUrl")))
                    .Replace("\r", "").Split(new[] { '\n' }, 2);
                string newVer = info[0].Trim();
                // Version compares part by part, and an absent part counts below zero. So "3.1" is
                // older than "3.1.0" and would come back as {"2"}; the server line and ver need
                // the same number of parts.
                int compare = Version.Parse(newVer).CompareTo(Version.Parse(ver));

                if (compare > 0)
                {
                    return newVer == Config.GetSetting("[Personalize]", "PassVersion")
                        ? new[] { "3", newVer }
                        : new[] { "1", newVer, info.Length > 1 ? info[1] : string.Empty };
                }

                return compare < 0 ? new[] { "2" } : new[] { "0" };
            }
            catch (Exception)
            {
                return new[] { "-1" };
            }
        }
    }
}
