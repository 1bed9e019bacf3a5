/*
 * Shaped recipe form. On load, every ComboBox in Slots and the result combo get the same item list
 * and start at the first item. Any change then rebuilds a RecipeShaped whose ingredients follow
 * the order of Slots children and shows the FuncRecipe.Shaped text.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3.Command
{
    /// <summary>
    /// RecipeJson.xaml 的交互逻辑(有序合成)
    /// </summary>
    public partial class RecipeJson
    {
        public RecipeJson()
        {
            InitializeComponent();
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            var items = EnumItemsLang.GetName();
            // Every child of Slots must be a ComboBox, since this loop and ResultChanged cast each
            // one.
            foreach (ComboBox slot in Slots.Children)
            {
                // All slot combos share one item list instance.
                slot.ItemsSource = items;
                slot.SelectedIndex = 0;
            }

            ResultItem.ItemsSource = items;
            ResultItem.SelectedIndex = 0;
        }

        private void Field_Changed(object sender, RoutedEventArgs e)
        {
            ResultChanged();
        }

        private void Count_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            ResultChanged();
        }

        private void ResultChanged()
        {
            var slots = Slots.Children.Cast<ComboBox>().ToList();
            // Produces nothing until the result combo and every slot have a selection, as during
            // loading.
            if (ResultItem.SelectedItem == null || slots.Any(t => t.SelectedItem == null))
            {
                return;
            }

            // Ingredient order is the order of Slots.Children; Count truncates the spinner value
            // to int? and stays null when empty.
            ResultOut.Text = FuncRecipe.Shaped(new RecipeShaped
            {
                Ingredients = slots.Select(t => (EnumItems)(t.SelectedItem as ObjList).EnumValue).ToArray(),
                Result = (EnumItems)(ResultItem.SelectedItem as ObjList).EnumValue,
                Count = (int?)Count.Value
            });
        }
    }
}
