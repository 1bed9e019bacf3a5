/*
 * Backs a window that edits one Minecraft item slot and shows the command built from it. Each tag
 * section (display, enchantments, potion, attributes, firework, hide flags, can-destroy and
 * can-place-on lists, block entity, skull owner, entity, written book, map) is held in its own
 * field. Controls edit a field directly, or a checkbox click or right-click opens a child window
 * that writes the field back when it closes. Every handler then calls ResultChanged, which folds
 * the enabled, non-empty sections into the item tag, attaches the tag to the slot and renders the
 * command text. Callers seed the window with SetResult and SetSlot and read it back with
 * GetResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using MinecraftCommandHelper3.Base;
using MinecraftCommandHelper3Core;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Base.Entity.Other;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Base;
using MinecraftCommandHelper3Core.Other.Function;
using MinecraftCommandHelper3Core.Util;
using Attribute = MinecraftCommandHelper3.Base.Attribute;

namespace MinecraftCommandHelper3.Command
{
    /// <summary>
    /// Item.xaml 的交互逻辑
    /// </summary>
    public partial class Item : MetroWindow
    {
        public Item()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Working state for the editor. Each tag section is kept in its own field, apart from
        /// _item, so unticking a section's checkbox only drops it from the output. Its edits
        /// survive, and ticking it again restores them. _at is the target passed to the command
        /// builder.
        /// </summary>
        private MinecraftCommandHelper3Core.Other.Base.At _at = new MinecraftCommandHelper3Core.Other.Base.At();
        private ItemSlot _slot = new ItemSlot();
        private MinecraftCommandHelper3Core.Base.Item _item = new MinecraftCommandHelper3Core.Base.Item();
        private Display _display = new Display();
        /// <summary>
        /// Enchantments, attribute modifiers and the two block lists are plain lists. Entries are
        /// appended and removed by index, and duplicates are allowed.
        /// </summary>
        private List<Enchantment> _enchantments = new List<Enchantment>();
        private ItemPotion _potion = new ItemPotion();
        private List<AttributeModifier> _modifiers = new List<AttributeModifier>();
        private FireworksRocket _rocket = new FireworksRocket();
        private HideFlags _hideFlags = new HideFlags();
        /// <summary>
        /// Each entry is rendered in CanDestroybox by ResultChanged in list order, so a list box
        /// index is also an index into this list.
        /// </summary>
        private List<EnumItems> _canDestory = new List<EnumItems>();
        private List<EnumItems> _canPlaceOn = new List<EnumItems>();
        private Block _block = new Block();
        private MinecraftCommandHelper3Core.Base.SkullOwner _skullOwner = new MinecraftCommandHelper3Core.Base.SkullOwner();
        private Entity _entity = new Entity();
        private WrittenBook _book = new WrittenBook();
        private MinecraftCommandHelper3Core.Base.Map _map = new MinecraftCommandHelper3Core.Base.Map();

        /// <summary>
        /// Returns the live slot object rather than a copy. A null Count is set to 1 first, so the
        /// caller always gets a count.
        /// </summary>
        public ItemSlot GetResult()
        {
            if (_slot.Count == null)
            {
                _slot.Count = 1;
            }
            return _slot;
        }

        /// <summary>
        /// A null argument keeps the current slot and only refreshes the output. With a tag
        /// present, every section field is replaced from it. Missing parts become fresh empty
        /// objects, and each section checkbox is ticked exactly when that part was non-null. This
        /// keeps ResultChanged from dropping sections that were loaded.
        /// </summary>
        public void SetResult(ItemSlot item)
        {
            if (item != null)
            {
                if (item.Tag != null)
                {
                    _item = item.Tag;
                    _display = item.Tag.Display ?? new Display();

                    _enchantments = item.Tag.Ench ?? new List<Enchantment>();
                    Enchant.IsChecked = item.Tag.Ench != null;

                    // The potion dialog works on an ItemPotion wrapper, so both the custom effect
                    // list and the stew effects are copied into one object.
                    _potion = new ItemPotion { CustomPotionEffects = item.Tag.CustomPotionEffects, StewBackup = item.Tag.StewEffects };
                    Potion.IsChecked = item.Tag.CustomPotionEffects != null || item.Tag.StewEffects != null;

                    _modifiers = item.Tag.AttributeModifiers ?? new List<AttributeModifier>();
                    Attribute.IsChecked = item.Tag.AttributeModifiers != null;

                    _rocket = new FireworksRocket { FireworksItem = item.Tag.Firework };
                    Firework.IsChecked = item.Tag.Firework != null;

                    _hideFlags = item.Tag.HideFlags ?? new HideFlags();
                    _canDestory = item.Tag.CanDestroy ?? new List<EnumItems>();
                    _canPlaceOn = item.Tag.CanPlaceOn ?? new List<EnumItems>();

                    _map = item.Tag.Map ?? new MinecraftCommandHelper3Core.Base.Map();
                    Maps.IsChecked = item.Tag.Map != null;
                    _entity = item.Tag.EntityTag ?? new Entity();
                    EntityTag.IsChecked = item.Tag.EntityTag != null;
                    _skullOwner = item.Tag.SkullOwner ?? new MinecraftCommandHelper3Core.Base.SkullOwner();
                    SkullOwner.IsChecked = item.Tag.SkullOwner != null;
                    _book = item.Tag.WrittenBook ?? new WrittenBook();
                    WrittenBook.IsChecked = item.Tag.WrittenBook != null;
                    // The book editor panel is shown or hidden to match the loaded book state, as
                    // WrittenBook_Click does on a user click.
                    BookGrid.Visibility = WrittenBook.IsChecked.Value ? Visibility.Visible : Visibility.Collapsed;
                    _block = item.Tag.BlockEntityTag ?? new Block();
                    BlockEntity.IsChecked = item.Tag.BlockEntityTag != null;
                }

                // The slot is replaced even when it has no tag. In that case the section fields
                // keep whatever they held before.
                _slot = item;
            }
            ResultChanged();
        }

        public void SetSlot(int id)
        {
            SlotId.Value = id;
            ResultChanged();
        }

        /// <summary>
        /// Central refresh that every edit ends with. It first rebuilds the three list boxes from
        /// the backing lists. Then it writes each section into _item: sections with checkboxes only
        /// when ticked, the lists only when non-empty, and HideFlags and Display only when not
        /// empty. Finally it clears the slot tag if the whole item is empty and regenerates the
        /// command text. The tag must be assembled before the IsEmpty test, or the test would see
        /// stale data.
        /// </summary>
        private void ResultChanged()
        {
            CanPlaceOnbox.Items.Clear();
            foreach (EnumItems s in _canPlaceOn)
            {
                // Looks up the display name by casting the enum to an index. This relies on
                // EnumItemsLang.GetName() listing names in the enum's numeric order.
                CanPlaceOnbox.Items.Add(EnumItemsLang.GetName().ElementAt((int)s).ToString());
            }

            CanDestroybox.Items.Clear();
            foreach (EnumItems s in _canDestory)
            {
                CanDestroybox.Items.Add(EnumItemsLang.GetName().ElementAt((int)s).ToString());
            }

            BookBox.Items.Clear();
            if (_book.Pages != null)
            {

                foreach (List<TellrawString> s in _book.Pages)
                {
                    // Each page is shown as its text segments joined by commas, with null text
                    // shown as empty. Rows match _book.Pages one to one, which RemoveBookBtn_Click
                    // relies on.
                    BookBox.Items.Add(string.Join(",", s.Select(t => t.Text ?? "")));
                }

            }

            _item.CanPlaceOn = _canPlaceOn.Count > 0 ? _canPlaceOn : null;
            _item.CanDestroy = _canDestory.Count > 0 ? _canDestory : null;
            _item.HideFlags = _hideFlags.IsEmpty() ? null : _hideFlags;
            _item.Map = Maps.IsChecked.Value ? _map : null;
            _item.EntityTag = EntityTag.IsChecked.Value ? _entity : null;
            _item.Firework = Firework.IsChecked.Value ? _rocket.FireworksItem : null;
            _item.SkullOwner = SkullOwner.IsChecked.Value ? _skullOwner : null;
            _item.WrittenBook = WrittenBook.IsChecked.Value ? _book : null;
            _item.BlockEntityTag = BlockEntity.IsChecked.Value ? _block : null;
            _item.AttributeModifiers = Attribute.IsChecked.Value ? _modifiers : null;
            // For suspicious stew only StewEffects is written from the potion dialog. For any
            // other item only CustomPotionEffects is written. The other field keeps whatever value
            // it already had.
            if (_slot.Id == EnumItems.suspicious_stew)
            {
                _item.StewEffects = Potion.IsChecked.Value ? _potion.StewBackup : null;
            }
            else
            {
                _item.CustomPotionEffects = Potion.IsChecked.Value ? _potion.CustomPotionEffects : null;
            }
            _item.Ench = Enchant.IsChecked.Value ? _enchantments : null;
            _item.Display = _display.IsEmpty() ? null : _display;

            _slot.Tag = _item.IsEmpty() ? null : _item;

            ResultOut.Text = FuncCmdItem.Item(_slot, _at);
        }

        /// <summary>
        /// Fills the item, potion-type and book-generation pickers. Selecting index 0 raises
        /// ItemBox_SelectionChanged, which sets the slot id and produces the first command text.
        /// </summary>
        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            BookGrid.Visibility = Visibility.Collapsed;
            ResultOut.Visibility = Visibility.Collapsed;

            foreach (ObjList line in EnumItemsLang.GetName())
            {
                ItemBox.Items.Add(line);
            }
            ItemBox.SelectedIndex = 0;

            foreach (ObjList line in EnumPotionLang.GetName())
            {
                PotionOrigin.Items.Add(line);
            }

            foreach (ObjList line in EnumBookLang.GetName())
            {
                BookGeneration.Items.Add(line);
            }

            // bool.Parse throws unless the setting text is "true" or "false" (case-insensitive).
            if (bool.Parse(Config.GetSetting("[Personalize]", "ShowResultBox")))
            {
                ResultSwitch.IsChecked = true;
                // Calls the switch handler directly with a synthetic click so the same visibility
                // swap runs as when the user clicks it.
                ResultSwitch_Click(this, new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left) { RoutedEvent = ButtonBase.ClickEvent });
            }
        }

        #region 基础

        /// <summary>
        /// Import is refused with an error dialog when the account name is blank or equals one
        /// specific value. Save and search use the same check.
        /// </summary>
        private void Read_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Config.AccountName) || Config.AccountName == "PelreNix")
            {
                DialogManager.ShowMessageAsync(this, "错误", "导入功能是捐助后开放的便捷功能。", MessageDialogStyle.Affirmative, new MetroDialogSettings { AffirmativeButtonText = "确认", NegativeButtonText = "取消", AnimateShow = true });
                return;
            }

            System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog
            {
                Multiselect = false,
                InitialDirectory = Config.FavoriteItemPathDir,
                Filter = @"Item Files (*.item)|*.item|All Files (*.*)|*.*",
                FilterIndex = 0,
                RestoreDirectory = true,
            };
            if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // A file that deserializes to any other type is ignored without a message.
                    // Exceptions from reading the file reach the outer catch and show a
                    // load-failure dialog.
                    object t = StreamHelper.DeserializeObj(open.FileName);
                    if (t.GetType() == typeof(MinecraftCommandHelper3Core.Base.Item))
                    {
                        MinecraftCommandHelper3Core.Base.Item backup = _item;
                        try
                        {
                            _item = t as MinecraftCommandHelper3Core.Base.Item;
                            string name = System.IO.Path.GetFileNameWithoutExtension(open.FileName);
                            // Recovers the item id from the file name written by Save_Click,
                            // "<id>_<timestamp>". The last underscore is used because ids contain
                            // underscores. For example, "diamond_sword_123" gives "diamond_sword".
                            // A name without an underscore makes Substring throw, and an unknown
                            // id makes Enum.Parse throw. Either way, _item is restored in the
                            // catch below.
                            string namebackup = name.Substring(0, name.LastIndexOf('_'));
                            EnumItems item = (EnumItems)Enum.Parse(typeof(EnumItems), namebackup);
                            _slot.Id = item;
                            _slot.Tag = _item;
                            SetResult(_slot);
                            // Selects the matching entry in the picker, which raises
                            // SelectionChanged and recomputes the command. If the picker is
                            // showing filtered search results without this id, the selection
                            // becomes null.
                            ItemBox.SelectedItem = ItemBox.Items.Cast<ObjList>().FirstOrDefault(o => (EnumItems)o.EnumValue == item);
                        }
                        catch (Exception)
                        {
                            _item = backup;
                        }
                    }
                }
                catch (Exception)
                {
                    DialogManager.ShowMessageAsync(this, "错误", "目标文件加载失败", MessageDialogStyle.Affirmative, new MetroDialogSettings { AffirmativeButtonText = "确认", NegativeButtonText = "取消", AnimateShow = true });
                }
            }
        }

        /// <summary>
        /// Only _item, the tag, is serialized. The item id travels solely in the file name, which
        /// Read_Click parses back.
        /// </summary>
        private void Save_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Config.AccountName) || Config.AccountName == "PelreNix")
            {
                DialogManager.ShowMessageAsync(this, "错误", "导出功能是捐助后开放的便捷功能。", MessageDialogStyle.Affirmative, new MetroDialogSettings { AffirmativeButtonText = "确认", NegativeButtonText = "取消", AnimateShow = true });
                return;
            }

            string date = System.DateTime.Now.ToString("yyyyMMddhhmmss");
            StreamHelper.SerializeObj(Config.FavoriteItemPathDir + '\\' + _slot.Id + '_' + date + ".item", _item);
            DialogManager.ShowMessageAsync(this, "完成", "保存完成：" + Config.FavoriteItemPathDir + '\\' + _slot.Id + '_' + date + ".item", MessageDialogStyle.Affirmative, new MetroDialogSettings { AffirmativeButtonText = "确认", NegativeButtonText = "取消", AnimateShow = true });
        }


        /// <summary>
        /// Right-click opens a modal search over all item names. When the window closes, the picker
        /// is refilled with only the results. The search text is remembered for the tooltip only
        /// while in search mode. Selecting index 0 then drives SelectionChanged, which updates the
        /// slot id.
        /// </summary>
        private void ItemBox_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Config.AccountName) || Config.AccountName == "PelreNix")
            {
                DialogManager.ShowMessageAsync(this, "错误", "搜索功能是捐助后开放的便捷功能。", MessageDialogStyle.Affirmative, new MetroDialogSettings { AffirmativeButtonText = "确认", NegativeButtonText = "取消", AnimateShow = true });
                return;
            }

            ObjListSearchWindow searchWindow = new ObjListSearchWindow(EnumItemsLang.GetName());
            searchWindow.Closed += (o, args) =>
            {
                List<ObjList> list = searchWindow.SearchResult();
                _searchText = searchWindow.IsSearchMode() ? searchWindow.SearchText() : null;
                ItemBox.Items.Clear();
                foreach (ObjList item in list)
                {
                    ItemBox.Items.Add(item);
                }

                ItemBoxTooltipChange();
                ItemBox.SelectedIndex = ItemBox.Items.Count > 0 ? 0 : -1;
            };
            searchWindow.ShowDialog();
        }

        private void ItemBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index -1 occurs while the list is cleared or empty. It is skipped so the slot id is
            // not read from a null selection.
            if (ItemBox.SelectedIndex != -1)
            {
                _slot.Id = (EnumItems)(ItemBox.SelectedItem as ObjList).EnumValue;
                ResultChanged();
                ItemBoxTooltipChange();
            }
        }

        private string _searchText = null;

        /// <summary>
        /// Shows the selected index against the last index. For example, 10 entries with the fourth
        /// selected reads 3 of 9. While a search is active, the search text is shown as well.
        /// </summary>
        private void ItemBoxTooltipChange()
        {
            ItemBox.ToolTip =
                string.IsNullOrWhiteSpace(_searchText) ?
                $"第{ItemBox.SelectedIndex}/共{ItemBox.Items.Count - 1}个物品，右键打开搜索模式" :
                $"正在搜索：{_searchText} 第{ItemBox.SelectedIndex}/共{ItemBox.Items.Count - 1}个物品";
        }

        private void Count_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _slot.Count = (byte?)Count.Value;
            ResultChanged();
        }

        private void RepairCost_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _item.RepairCost = (int?)RepairCost.Value;
            ResultChanged();
        }

        /// <summary>
        /// Right-click clears the potion type. The resulting SelectionChanged with index -1 removes
        /// Potion from the tag.
        /// </summary>
        private void PotionOrigin_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            PotionOrigin.SelectedIndex = -1;
        }

        private void PotionOrigin_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            if (PotionOrigin.SelectedIndex != -1)
            {
                _item.Potion = (EnumPotion)(PotionOrigin.SelectedItem as ObjList).EnumValue;
            }
            else
            {
                _item.Potion = null;
            }
            ResultChanged();
        }

        /// <summary>
        /// Opens a non-modal color picker, preloaded with the current value if there is one. On
        /// close, the picked decimal color is written into the numeric box, whose ValueChanged
        /// handler then updates the tag. The new color only reaches the item through that chain.
        /// </summary>
        private void PotionColor_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            ColorSelect color = new ColorSelect
            {
                Owner = this
            };
            if (PotionColor.Value.HasValue)
            {
                color.Loaded += (o, args) =>
                {
                    color.SetColor((int)PotionColor.Value.Value);
                };
            }
            color.Closed += (o, args) =>
            {
                PotionColor.Value = color.GetColorDecimal();
            };
            color.Show();
        }

        private void PotionColor_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _item.CustomPotionColor = (int?)PotionColor.Value;
            ResultChanged();
        }

        /// <summary>
        /// The display name is edited only through the rich-text editor. The editor is preloaded
        /// with the existing name, and the result is stored on close.
        /// </summary>
        private void DisplayName_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            Tellraw tellrawBox = new Tellraw
            {
                Owner = this
            };
            tellrawBox.Loaded += (o, args) =>
            {
                if (_display.Name != null)
                {
                    tellrawBox.SetResult(_display.Name);
                }
            };
            tellrawBox.Closed += (o, args) =>
            {
                _display.Name = tellrawBox.GetResult();
                ResultChanged();
            };
            tellrawBox.Show();
        }

        /// <summary>
        /// Discards any typed text, so the display name can be set only through the right-click
        /// editor.
        /// </summary>
        private void DisplayName_TextChanged(object sender, TextChangedEventArgs e)
        {
            DisplayName.Text = string.Empty;
        }

        private void DisplayLore_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Each line becomes one lore entry after carriage returns are stripped. Text that is
            // blank or only whitespace removes the lore entirely.
            _display.Lore = string.IsNullOrWhiteSpace(DisplayLore.Text) ? null : DisplayLore.Text.Replace("\r", "").Split('\n').ToList();
            ResultChanged();
        }

        private void DisplayColor_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            ColorSelect color = new ColorSelect
            {
                Owner = this
            };
            if (DisplayColor.Value.HasValue)
            {
                color.Loaded += (o, args) =>
                {
                    color.SetColor((int)DisplayColor.Value.Value);
                };
            }
            color.Closed += (o, args) =>
            {
                DisplayColor.Value = color.GetColorDecimal();
            };
            color.Show();
        }

        private void DisplayColor_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _display.Color = (int?)DisplayColor.Value;
            ResultChanged();
        }

        #endregion


        /// <summary>
        /// Same pattern as the display name: typed text is discarded, and the target is set only by
        /// the right-click At window.
        /// </summary>
        private void Atbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            Atbox.Text = string.Empty;
        }

        private void Atbox_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            Base.At at = new Base.At
            {
                Owner = this
            };
            at.Closed += (o, args) =>
            {
                _at = at.GetResult();
                ResultChanged();
            };
            at.Show();
        }

        /// <summary>
        /// The slot number feeds the generated command. SetSlot sets this control, which raises
        /// this handler.
        /// </summary>
        private void SlotId_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _slot.Slot = (byte?)SlotId.Value;
            ResultChanged();
        }

        #region CanPut


        /// <summary>
        /// Shared pattern for the section checkboxes. Ticking opens the section's editor, preloaded
        /// on Loaded, and stores its result on Closed. The early return matters because
        /// ResultChanged then runs from Closed, after the new data exists. Unticking just
        /// recomputes, so the section drops out of the tag while its field keeps the data.
        /// </summary>
        private void Enchant_Click(object sender, RoutedEventArgs e)
        {
            if (Enchant.IsChecked.Value)
            {
                Base.Enchant enchant = new Base.Enchant
                {
                    Owner = this
                };
                enchant.Loaded += (o, args) =>
                {
                    enchant.SetEnchant(_enchantments);
                };
                enchant.Closed += (o, args) =>
                {
                    _enchantments = enchant.GetResult();
                    ResultChanged();
                };
                enchant.Show();
                return;
            }
            ResultChanged();
        }

        private void Potion_Click(object sender, RoutedEventArgs e)
        {
            if (Potion.IsChecked.Value)
            {
                Base.Potion potion = new Base.Potion
                {
                    Owner = this
                };
                potion.Loaded += (o, args) =>
                {
                    potion.SetPotion(_potion);
                    // The item id is passed on so the potion editor can tell suspicious stew apart
                    // from potions, matching the branch in ResultChanged.
                    potion.SetItem(_slot.Id);
                };
                potion.Closed += (o, args) =>
                {
                    _potion = potion.GetResult();
                    ResultChanged();
                };
                potion.Show();
                return;
            }
            ResultChanged();
        }

        private void Attribute_Click(object sender, RoutedEventArgs e)
        {
            if (Attribute.IsChecked.Value)
            {
                Attribute attribute = new Attribute
                {
                    Owner = this
                };
                attribute.Loaded += (o, args) =>
                {
                    attribute.SetModifiers(_modifiers);
                };
                attribute.Closed += (o, args) =>
                {
                    // The 0 argument is passed straight to the attribute window; its meaning is
                    // defined there.
                    _modifiers = attribute.GetModifiers(0);
                    ResultChanged();
                };
                attribute.Show();
                return;
            }
            ResultChanged();
        }

        /// <summary>
        /// Unticked stores null rather than false, so the flag disappears from the tag instead of
        /// being written as false.
        /// </summary>
        private void Unbreakable_Click(object sender, RoutedEventArgs e)
        {
            if (Unbreakable.IsChecked.Value)
            {
                _item.Unbreakable = true;
            }
            else
            {
                _item.Unbreakable = null;
            }
            ResultChanged();
        }

        private void BlockEntity_Click(object sender, RoutedEventArgs e)
        {
            if (BlockEntity.IsChecked.Value)
            {
                // The block entity editor receives the current item id when it is constructed.
                Base.BlockEntity entityblockBox = new Base.BlockEntity(_slot.Id)
                {
                    Owner = this,
                };
                entityblockBox.Loaded += (o, args) =>
                {
                    entityblockBox.SetResult(_block);
                };
                entityblockBox.Closed += (o, args) =>
                {
                    _block = entityblockBox.GetResult();
                    ResultChanged();
                };
                entityblockBox.Show();
                return;
            }
            ResultChanged();
        }

        /// <summary>
        /// Only toggles the book panel and recomputes. The book data itself is edited by the
        /// controls inside that panel.
        /// </summary>
        private void WrittenBook_Click(object sender, RoutedEventArgs e)
        {
            BookGrid.Visibility = WrittenBook.IsChecked.Value ? Visibility.Visible : Visibility.Collapsed;
            ResultChanged();
        }

        /// <summary>
        /// Right-click clears the generation, which sets it to null through SelectionChanged.
        /// </summary>
        private void BookGeneration_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            BookGeneration.SelectedIndex = -1;
        }

        private void BookGeneration_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (BookGeneration.SelectedIndex == -1)
            {
                _book.Generation = null;
            }
            else
            {
                _book.Generation = (EnumBook)(BookGeneration.SelectedItem as ObjList).EnumValue;
            }
            ResultChanged();
        }

        private void BookAuthor_TextChanged(object sender, TextChangedEventArgs e)
        {
            _book.Author = BookAuthor.Text;
            ResultChanged();
        }

        private void BookTitle_TextChanged(object sender, TextChangedEventArgs e)
        {
            _book.Title = BookTitle.Text;
            ResultChanged();
        }

        /// <summary>
        /// Each closed editor appends one page, even if nothing was entered. The page list is
        /// created on the first add.
        /// </summary>
        private void AddBookBtn_Click(object sender, RoutedEventArgs e)
        {
            Tellraw tellrawBox = new Tellraw
            {
                Owner = this
            };
            tellrawBox.Closed += (o, args) =>
            {
                if (_book.Pages == null)
                {
                    _book.Pages = new List<List<TellrawString>>();
                }

                _book.Pages.Add(tellrawBox.GetResult());
                ResultChanged();
            };
            tellrawBox.Show();
        }

        private void RemoveBookBtn_Click(object sender, RoutedEventArgs e)
        {
            // The list box index maps straight onto _book.Pages, because ResultChanged builds the
            // rows in page order.
            if (BookBox.SelectedIndex != -1)
            {
                _book.Pages.RemoveAt(BookBox.SelectedIndex);
                ResultChanged();
            }
        }

        private void SkullOwner_Click(object sender, RoutedEventArgs e)
        {
            if (SkullOwner.IsChecked.Value)
            {
                // Unlike the other section editors, this one opens without being preloaded with
                // the current skull owner.
                Base.SkullOwner skullBox = new Base.SkullOwner
                {
                    Owner = this
                };
                skullBox.Closed += (o, args) =>
                {
                    _skullOwner = skullBox.GetResult();
                    ResultChanged();
                };
                skullBox.Show();
                return;
            }
            ResultChanged();
        }

        private void Firework_Click(object sender, RoutedEventArgs e)
        {
            if (Firework.IsChecked.Value)
            {
                Base.Firework firework = new Base.Firework
                {
                    Owner = this
                };
                firework.Loaded += (o, args) =>
                {
                    firework.SetEntity(_rocket);
                };
                firework.Closed += (o, args) =>
                {
                    _rocket = firework.GetEntity();
                    ResultChanged();
                };
                firework.Show();
                return;
            }
            ResultChanged();
        }

        private void EntityTag_Click(object sender, RoutedEventArgs e)
        {
            if (EntityTag.IsChecked.Value)
            {
                Summon entityBox = new Summon
                {
                    Owner = this
                };
                entityBox.Loaded += (o, args) =>
                {
                    entityBox.SetResult(new MinecraftCommandHelper3Core.Other.Base.Summon { EntityTag = _entity });
                };
                entityBox.Closed += (o, args) =>
                {
                    // The entity is replaced only when the editor returns a non-null EntityTag.
                    // Otherwise the previous entity is kept, and the output is still recomputed.
                    MinecraftCommandHelper3Core.Other.Base.Summon entityBack = entityBox.GetResult();
                    if (entityBack.EntityTag != null)
                    {
                        _entity = entityBack.EntityTag;
                    }
                    ResultChanged();
                };
                entityBox.Show();
                return;
            }
            ResultChanged();
        }

        private void Maps_Click(object sender, RoutedEventArgs e)
        {
            if (Maps.IsChecked.Value)
            {
                Base.Map mapBox = new Base.Map
                {
                    Owner = this
                };
                mapBox.Loaded += (o, args) =>
                {
                    mapBox.SetResult(_map);
                };
                mapBox.Closed += (o, args) =>
                {
                    _map = mapBox.GetResult();
                    ResultChanged();
                };
                mapBox.Show();
                return;
            }
            ResultChanged();
        }

        #endregion

        #region HideFlags

        /// <summary>
        /// Each hide checkbox sets one flag. When all flags clear so that IsEmpty is true,
        /// ResultChanged drops HideFlags from the tag.
        /// </summary>
        private void HideEnchantment_Click(object sender, RoutedEventArgs e)
        {
            _hideFlags.HideEnchantment = HideEnchantment.IsChecked.Value;
            ResultChanged();
        }

        private void HideAttribute_Click(object sender, RoutedEventArgs e)
        {
            _hideFlags.HideAttribute = HideAttribute.IsChecked.Value;
            ResultChanged();
        }

        private void HideUnbreakable_Click(object sender, RoutedEventArgs e)
        {
            _hideFlags.HideUnbreakable = HideUnbreakable.IsChecked.Value;
            ResultChanged();
        }

        private void HideCanDestroy_Click(object sender, RoutedEventArgs e)
        {
            _hideFlags.HideCanDestroy = HideCanDestroy.IsChecked.Value;
            ResultChanged();
        }

        private void HideCanPlaceOn_Click(object sender, RoutedEventArgs e)
        {
            _hideFlags.HideCanPlaceOn = HideCanPlaceOn.IsChecked.Value;
            ResultChanged();
        }

        private void HideAlmostInfo_Click(object sender, RoutedEventArgs e)
        {
            _hideFlags.HideAlmostInfo = HideAlmostInfo.IsChecked.Value;
            ResultChanged();
        }

        /// <summary>
        /// Adds whatever item is currently selected in the main item picker, so the target block
        /// must be picked there first.
        /// </summary>
        private void AddCanDestroyBtn_Click(object sender, RoutedEventArgs e)
        {
            if (ItemBox.SelectedIndex == -1)
            {
                return;
            }
            _canDestory.Add((EnumItems)(ItemBox.SelectedItem as ObjList).EnumValue);
            ResultChanged();
        }

        private void RemoveCanDestroyBtn_Click(object sender, RoutedEventArgs e)
        {
            if (CanDestroybox.SelectedIndex == -1)
            {
                return;
            }
            // Removal is by list box position, which matches the backing list because
            // ResultChanged rebuilds the box in list order.
            _canDestory.RemoveAt(CanDestroybox.SelectedIndex);
            ResultChanged();
        }

        private void AddCanPlaceOnBtn_Click(object sender, RoutedEventArgs e)
        {
            if (ItemBox.SelectedIndex == -1)
            {
                return;
            }
            _canPlaceOn.Add((EnumItems)(ItemBox.SelectedItem as ObjList).EnumValue);
            ResultChanged();
        }

        private void RemoveCanPlaceOnBtn_Click(object sender, RoutedEventArgs e)
        {
            if (CanPlaceOnbox.SelectedIndex == -1)
            {
                return;
            }
            _canPlaceOn.RemoveAt(CanPlaceOnbox.SelectedIndex);
            ResultChanged();
        }
        #endregion

        /// <summary>
        /// Swaps between the generated command text and the two block lists. When one is shown, the
        /// other is collapsed.
        /// </summary>
        private void ResultSwitch_Click(object sender, RoutedEventArgs e)
        {
            if (ResultSwitch.IsChecked.Value)
            {
                ResultOut.Visibility = Visibility.Visible;
                CanDestroybox.Visibility = Visibility.Collapsed;
                CanPlaceOnbox.Visibility = Visibility.Collapsed;
            }
            else
            {
                ResultOut.Visibility = Visibility.Collapsed;
                CanDestroybox.Visibility = Visibility.Visible;
                CanPlaceOnbox.Visibility = Visibility.Visible;
            }
        }
    }
}
