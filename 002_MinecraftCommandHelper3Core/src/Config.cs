using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace MinecraftCommandHelper3Core
{
    /// <summary>
    /// 设置(程序目录下 settings\settings.ini)
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// 当前账号名称(未捐助为 PelreNix)
        /// </summary>
        public static string AccountName { get; set; }

        public static string SettingsDir => Path.Combine(Directory.GetCurrentDirectory(), "settings");

        public static string SettingsPath => Path.Combine(SettingsDir, "settings.ini");

        public static string FavoriteItemPathDir => Path.Combine(Directory.GetCurrentDirectory(), "favorite", "item");

        public static string FavoriteEntityPathDir => Path.Combine(Directory.GetCurrentDirectory(), "favorite", "entity");

        public static string FavoriteTellrawPathDir => Path.Combine(Directory.GetCurrentDirectory(), "favorite", "tellraw");

        /// <summary>
        /// 默认设置
        /// </summary>
        private static readonly string[] DefaultSettings =
        {
            "[Personalize]",
            "CheckingUpdate=True",
            "ShowResultBox=True",
            "UseName=False",
            "ColorfulFontsUse=CB",
            "Account=",
            "PassVersion=",
            "[Server]",
            "UpdateUrl=",
            "AccountUrl="
        };

        /// <summary>
        /// 创建缺少的设置文件及收藏文件夹
        /// </summary>
        public static void InitConfig()
        {
            Directory.CreateDirectory(SettingsDir);
            Directory.CreateDirectory(FavoriteItemPathDir);
            Directory.CreateDirectory(FavoriteEntityPathDir);
            Directory.CreateDirectory(FavoriteTellrawPathDir);

            if (!File.Exists(SettingsPath))
            {
                File.WriteAllLines(SettingsPath, DefaultSettings, Encoding.UTF8);
            }
        }

        /// <summary>
        /// 读取设置
        /// </summary>
        /// <param name="section">节，如 "[Personalize]"</param>
        /// <param name="key">键</param>
        /// <returns>值，不存在时为 null</returns>
        public static string GetSetting(string section, string key)
        {
            string current = null;
            foreach (string line in File.ReadAllLines(SettingsPath, Encoding.UTF8).Select(l => l.Trim()))
            {
                if (line.StartsWith("["))
                {
                    current = line;
                }
                else if (current == section && line.StartsWith(key + "="))
                {
                    return line.Substring(key.Length + 1);
                }
            }

            return null;
        }

        /// <summary>
        /// 写入设置(替换 InitConfig 写入的键的值)
        /// </summary>
        public static void SetSetting(Dictionary<string, string> settings)
        {
            List<string> lines = File.ReadAllLines(SettingsPath, Encoding.UTF8).ToList();
            foreach (KeyValuePair<string, string> setting in settings)
            {
                int index = lines.FindIndex(l => l.Trim().StartsWith(setting.Key + "="));
                lines[index] = setting.Key + "=" + setting.Value;
            }

            File.WriteAllLines(SettingsPath, lines, Encoding.UTF8);
        }
    }
}
