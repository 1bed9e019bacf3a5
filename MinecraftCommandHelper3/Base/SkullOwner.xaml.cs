/*
 * Skull owner editor. Every text, timestamp or check change calls ResultChanged, which rebuilds
 * _skullOwner from all fields and shows its text form from FuncSkullOwner. Blank fields become
 * null and empty nested parts are dropped, so the output carries only what was filled in.
 * GetResult returns the live instance as of the last edit.
 */
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Function;

namespace MinecraftCommandHelper3.Base
{
    /// <summary>
    /// SkullOwner.xaml 的交互逻辑
    /// </summary>
    public partial class SkullOwner : MetroWindow
    {
        private MinecraftCommandHelper3Core.Base.SkullOwner _skullOwner = new MinecraftCommandHelper3Core.Base.SkullOwner();

        public SkullOwner()
        {
            InitializeComponent();
            // Runs once so ResultOut already shows the output of the empty form before any edit.
            ResultChanged();
        }

        public MinecraftCommandHelper3Core.Base.SkullOwner GetResult()
        {
            return _skullOwner;
        }

        /// <summary>
        /// 文本框内容，空白时为null
        /// </summary>
        private static string TextOf(TextBox box)
        {
            // Whitespace-only text becomes null and other text is trimmed, e.g. "  abc " becomes
            // "abc".
            return string.IsNullOrWhiteSpace(box.Text) ? null : box.Text.Trim();
        }

        private void ResultChanged()
        {
            _skullOwner.Name = TextOf(OwnerName);
            // Id is kept only when the parsed UuidLeastMost has a non-null Most1; blank text or a
            // parse without Most1 leaves Id null.
            UuidLeastMost id = TextOf(OwnerId) == null ? null : new UuidLeastMost(TextOf(OwnerId));
            _skullOwner.Id = id?.Most1 == null ? null : id;

            // Timestamp truncates the fraction on the cast to long? and stays null when empty;
            // ModelSlim is true only when checked, while IsPublic keeps the nullable check state.
            SkullOwnerPropertiesValue value = new SkullOwnerPropertiesValue
            {
                Timestamp = (long?)Timestamp.Value,
                ProfileId = TextOf(ProfileId),
                ProfileName = TextOf(ProfileName),
                IsPublic = IsPublic.IsChecked,
                ModelSlim = ModelSlim.IsChecked == true,
                TexturesSkinUrl = TextOf(SkinUrl),
                TexturesCapeUrl = TextOf(CapeUrl)
            };
            SkullOwnerProperties properties = new SkullOwnerProperties
            {
                Signature = TextOf(Signature),
                ValuePlain = TextOf(ValuePlain),
                Value = value.IsEmpty() ? null : value
            };
            // Properties, like the nested Value above, is set to null when IsEmpty reports nothing
            // filled.
            _skullOwner.Properties = properties.IsEmpty() ? null : properties;

            ResultOut.Text = FuncSkullOwner.SkullOwner(_skullOwner);
        }

        private void Text_TextChanged(object sender, TextChangedEventArgs e)
        {
            ResultChanged();
        }

        private void Timestamp_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            ResultChanged();
        }

        private void Check_Click(object sender, RoutedEventArgs e)
        {
            ResultChanged();
        }
    }
}
