/*
 * Writes any object to a JSON file and reads it back with TypeNameHandling.All, so the $type
 * entries let DeserializeObj rebuild the saved runtime types; callers cast the returned object.
 */
using System.IO;
using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Util
{
    /// <summary>
    /// 收藏文件的读写(保留对象类型)
    /// </summary>
    public static class StreamHelper
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.All
        };

        public static void SerializeObj(string path, object obj)
        {
            File.WriteAllText(path, JsonConvert.SerializeObject(obj, Settings));
        }

        public static object DeserializeObj(string path)
        {
            return JsonConvert.DeserializeObject(File.ReadAllText(path), Settings);
        }
    }
}
