/*
 * XAML markup extension that turns Key into label text read from a key=value text resource. The
 * dictionary is loaded on first use and cached in a static field shared by every instance, so the
 * file is read at most once per process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Markup;

namespace MinecraftCommandHelper3.Resource
{
    /// <summary>
    ///     界面文字：{rc:ResourceExtension 'mcc3.…'} 取出该键在 Resource/Strings.txt 中的标签
    /// </summary>
    [MarkupExtensionReturnType(typeof(string))]
    public class ResourceExtension : MarkupExtension
    {
        /// <summary>
        /// Stays null until Strings is first read.
        /// </summary>
        private static Dictionary<string, string> _strings;

        public ResourceExtension(string key)
        {
            Key = key;
        }

        [ConstructorArgument("key")]
        public string Key { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Key must exist in the file; the dictionary indexer throws KeyNotFoundException
            // otherwise.
            return Strings[Key];
        }

        /// <summary>
        ///     Strings.txt 每行一条：键=标签
        /// </summary>
        private static Dictionary<string, string> Strings
        {
            get
            {
                if (_strings != null) return _strings;
                _strings = new Dictionary<string, string>();
                // Relative pack URI to a resource compiled into this assembly.
                var info = Application.GetResourceStream(new Uri("/MinecraftCommandHelper3;component/Resource/Strings.txt", UriKind.Relative));
                using (var reader = new StreamReader(info.Stream))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Splits at the first '=', so "a=b=c" maps "a" to "b=c"; lines with no '='
                        // or starting with '=' are skipped, and a repeated key keeps its last
                        // value.
                        var index = line.IndexOf('=');
                        if (index > 0)
                        {
                            _strings[line.Substring(0, index)] = line.Substring(index + 1);
                        }
                    }
                }
                return _strings;
            }
        }
    }
}
