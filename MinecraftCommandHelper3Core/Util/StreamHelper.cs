/*
 * Writes an object to a file as JSON and reads it back, with type names stored in the text so the
 * value read back keeps its concrete type without the caller naming one. A nested binder checks
 * every type name met while reading and accepts only types from this library's assembly,
 * primitives, strings, and arrays or List<T> of them, throwing otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace MinecraftCommandHelper3Core.Util
{
    /// <summary>
    /// 收藏文件的读写(保留对象类型, 只认本库的数据类型及其列表)
    /// </summary>
    public static class StreamHelper
    {
        /// <summary>
        /// TypeNameHandling.All writes a $type entry for every object and collection, which
        /// DeserializeObj relies on since it passes no target type.
        /// </summary>
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.All,
            SerializationBinder = new FavoriteBinder()
        };

        public static void SerializeObj(string path, object obj)
        {
            File.WriteAllText(path, JsonConvert.SerializeObject(obj, Settings));
        }

        public static object DeserializeObj(string path)
        {
            return JsonConvert.DeserializeObject(File.ReadAllText(path), Settings);
        }

        /// <summary>
        /// 收藏文件里的类型名只能是本库的类型、基本类型、字符串, 或它们的列表和数组
        /// </summary>
        private sealed class FavoriteBinder : DefaultSerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The base binder resolves the name first, and the check applies to the resolved
                // type, so a Dictionary<string,string> named in the file throws here.
                Type type = base.BindToType(assemblyName, typeName);
                if (!IsFavoriteType(type))
                {
                    throw new JsonSerializationException($"收藏文件中不允许的类型: {typeName}");
                }
                return type;
            }

            private static bool IsFavoriteType(Type type)
            {
                if (type.IsArray)
                {
                    return IsFavoriteType(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    // List<> is the only generic definition allowed, so any other generic type
                    // fails even when its type arguments would pass.
                    return type.GetGenericTypeDefinition() == typeof(List<>) && IsFavoriteType(type.GetGenericArguments()[0]);
                }
                return type.Assembly == typeof(StreamHelper).Assembly || type.IsPrimitive || type == typeof(string);
            }
        }
    }
}
