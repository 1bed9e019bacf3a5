/*
 * Advancement form: loading fills the icon and trigger combos and selects their first entries;
 * after that, any field change rebuilds a core Advancement from the controls and shows the text
 * produced by FuncAdvancement.
 */
using System.Windows;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3.Command
{
    /// <summary>
    /// Advancement.xaml 的交互逻辑
    /// </summary>
    public partial class Advancement
    {
        public Advancement()
        {
            InitializeComponent();
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            IconItem.ItemsSource = EnumItemsLang.GetName();
            Trigger.ItemsSource = EnumAdvancementLang.GetTriggerName();
            // Selecting index 0 in both combos gives them a selection, so later calls pass the
            // guard in ResultChanged.
            IconItem.SelectedIndex = 0;
            Trigger.SelectedIndex = 0;
        }

        private void Field_Changed(object sender, RoutedEventArgs e)
        {
            ResultChanged();
        }

        private void ResultChanged()
        {
            // Skips events raised before both combos have a selection, such as those fired while
            // the window is still loading.
            if (IconItem.SelectedItem == null || Trigger.SelectedItem == null)
            {
                return;
            }

            // Each combo item is an ObjList whose EnumValue is cast to the matching enum.
            ResultOut.Text = FuncAdvancement.Advancement(new MinecraftCommandHelper3Core.Base.Advancement
            {
                Title = TitleText.Text,
                Description = DescriptionText.Text,
                Icon = (EnumItems)(IconItem.SelectedItem as ObjList).EnumValue,
                Parent = ParentId.Text,
                CriterionName = CriterionName.Text,
                Trigger = (EnumAdvancementTrigger)(Trigger.SelectedItem as ObjList).EnumValue
            });
        }
    }
}
