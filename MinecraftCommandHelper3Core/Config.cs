/*
 * Keeps an INI-style settings file and three favorite folders under the process's current working
 * directory. InitConfig creates whatever is missing and must have run before GetSetting or
 * SetSetting, because both read settings.ini and throw if it is absent. GetSetting looks a key up
 * inside one section. SetSetting matches keys in any section, and for a new key it lets
 * InsertSetting pick the section from DefaultSettings.
 */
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

        /// <summary>
        /// GetCurrentDirectory is the process's working directory, which need not be the program's
        /// own folder.
        /// </summary>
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
                // Any trimmed line starting with "[" becomes the current section and is compared
                // whole with section, brackets included, so callers pass "[Server]" rather than
                // "Server".
                if (line.StartsWith("["))
                {
                    current = line;
                }
                else if (current == section && line.StartsWith(key + "="))
                {
                    // The first match wins, and trimming has already removed outer spaces: "
                    // UpdateUrl=abc " gives "abc", and "UpdateUrl=" gives an empty string, not
                    // null.
                    return line.Substring(key.Length + 1);
                }
            }

            return null;
        }

        /// <summary>
        /// 写入设置(键已存在则替换，否则加入其默认所属的节)
        /// </summary>
        public static void SetSetting(Dictionary<string, string> settings)
        {
            List<string> lines = File.ReadAllLines(SettingsPath, Encoding.UTF8).ToList();
            foreach (KeyValuePair<string, string> setting in settings)
            {
                // The lookup ignores sections and takes the first line anywhere that starts with
                // the key, so a key repeated in two sections is changed only in the first.
                int index = lines.FindIndex(l => l.Trim().StartsWith(setting.Key + "="));
                if (index >= 0)
                {
                    lines[index] = setting.Key + "=" + setting.Value;
                }
                else
                {
                    InsertSetting(lines, setting.Key, setting.Key + "=" + setting.Value);
                }
            }

            File.WriteAllLines(SettingsPath, lines, Encoding.UTF8);
        }

        /// <summary>
        /// 在默认设置所属的节下添加缺少的键
        /// </summary>
        private static void InsertSetting(List<string> lines, string key, string line)
        {
            // Example: UpdateUrl has default index 8, and the last header at or before it is
            // "[Server]", so the line goes right after that header, ahead of the section's
            // existing keys. If the header is missing from the file, it is appended first. A key
            // absent from DefaultSettings gives index -1 and no section, so it is appended at the
            // end of the file.
            int defaultIndex = System.Array.FindIndex(DefaultSettings, l => l.StartsWith(key + "="));
            string section = DefaultSettings.Take(defaultIndex + 1).LastOrDefault(l => l.StartsWith("["));
            int sectionIndex = section == null ? -1 : lines.FindIndex(l => l.Trim() == section);
            if (sectionIndex >= 0)
            {
                lines.Insert(sectionIndex + 1, line);
                return;
            }

            if (section != null)
            {
                lines.Add(section);
            }

            lines.Add(line);
        }
    }
}
