/*
 * Builds one loot pool. _lootTable starts with Rolls 1 and no entries. The Rolls spinner updates
 * Rolls, Add builds an entry from the item combo and three spinners and appends it to both the
 * model and the list box, and Remove deletes the same index from both. Each change regenerates the
 * FuncLootTable text.
 */
using System.Windows;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3.Command
{
    /// <summary>
    /// LootTable.xaml 的交互逻辑(一个随机池)
    /// </summary>
    public partial class LootTable
    {
        /// <summary>
        /// Rolls starts at 1 so the output is valid before the spinner is touched.
        /// </summary>
        private readonly MinecraftCommandHelper3Core.Base.LootTable _lootTable = new MinecraftCommandHelper3Core.Base.LootTable { Rolls = 1 };

        public LootTable()
        {
            InitializeComponent();
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            EntryItem.ItemsSource = EnumItemsLang.GetName();
            EntryItem.SelectedIndex = 0;
            ResultChanged();
        }

        private void Rolls_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // An empty spinner counts as 1 and a fractional value is truncated.
            _lootTable.Rolls = (int)(Rolls.Value ?? 1);
            ResultChanged();
        }

        private void AddBtn_Click(object sender, RoutedEventArgs e)
        {
            // Empty spinners give null fields; an entry with weight 5 and counts 1 to 3 shows as
            // "Item ×5 [1-3]", and nulls show as blanks.
            var entry = new LootTableEntry
            {
                Item = (EnumItems)(EntryItem.SelectedItem as ObjList).EnumValue,
                Weight = (int?)Weight.Value,
                CountMin = (int?)CountMin.Value,
                CountMax = (int?)CountMax.Value
            };
            _lootTable.Entries.Add(entry);
            EntryListbox.Items.Add($"{entry.Item} ×{entry.Weight} [{entry.CountMin}-{entry.CountMax}]");
            ResultChanged();
        }

        private void RemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            if (EntryListbox.SelectedIndex != -1)
            {
                // The model is removed first while SelectedIndex still points at the chosen row;
                // the next line reads it again before removing the row, which keeps both lists
                // aligned.
                _lootTable.Entries.RemoveAt(EntryListbox.SelectedIndex);
                EntryListbox.Items.RemoveAt(EntryListbox.SelectedIndex);
                ResultChanged();
            }
        }

        private void ResultChanged()
        {
            // Skips calls made before ResultOut has been created.
            if (ResultOut != null)
            {
                ResultOut.Text = FuncLootTable.LootTable(_lootTable);
            }
        }
    }
}
