/*
 * Edits the data of one vehicle entity, either a boat or a kind of minecart, and shows the text
 * built from it. The constructor fixes which kind is edited and the Loaded handler shows only that
 * kind's tabs. Each control handler writes into one per-kind object and then calls ResultChanged,
 * which attaches the shared minecart settings and item list to the matching kind. It then sets
 * empty parts of the aggregate to null and renders the aggregate with
 * FuncUniversalVehicles.Vehicles. SetResult preloads these fields from an existing aggregate, and
 * GetResult hands the aggregate back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MahApps.Metro.Controls;
using MinecraftCommandHelper3.Command;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Base.Entity.Vehicles;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function.Entity;
using MinecraftCommandHelper3Core.Util;
using ItemSlot = MinecraftCommandHelper3Core.Base.ItemSlot;
using Item = MinecraftCommandHelper3.Command.Item;

namespace MinecraftCommandHelper3.Base
{
    /// <summary>
    /// EntityVehicle.xaml 的交互逻辑
    /// </summary>
    public partial class EntityVehicle : MetroWindow
    {
        /// <summary>
        /// Fixed at construction; decides which tabs are shown and which per-kind object receives
        /// the shared minecart settings and item slots.
        /// </summary>
        private readonly EnumEntities _entities;
        /// <summary>
        /// Aggregate handed out by GetResult; ResultChanged sets or nulls each of its members on
        /// every refresh.
        /// </summary>
        private UniversalVehicles _universalVehicles = new UniversalVehicles();

        private Boat _boat = new Boat();
        /// <summary>
        /// Shared minecart settings (display tile, display offset), attached in ResultChanged only
        /// to the per-kind object that matches _entities.
        /// </summary>
        private Minecarts _minecart = new Minecarts();
        private MinecartChest _chest = new MinecartChest();
        /// <summary>
        /// Item list shared by the chest and hopper kinds; its order must match ItemListbox rows,
        /// because removal uses the selected row index directly.
        /// </summary>
        private List<ItemSlot> _itemSlots = new List<ItemSlot>();

        private MinecartCommand _command = new MinecartCommand();
        private MinecartFurnace _furnace = new MinecartFurnace();
        private MinecartHopper _hopper = new MinecartHopper();
        private MinecartSpawner _spawner = new MinecartSpawner();
        private MinecartTnt _tnt = new MinecartTnt();

        /// <summary>
        /// With no argument the window edits a boat.
        /// </summary>
        public EntityVehicle(EnumEntities entities = EnumEntities.boat)
        {
            InitializeComponent();
            _entities = entities;
        }

        /// <summary>
        /// Returns the aggregate as last rebuilt by ResultChanged, or the object given to SetResult
        /// if nothing has changed since.
        /// </summary>
        public UniversalVehicles GetResult()
        {
            return _universalVehicles;
        }

        /// <summary>
        /// Checks run in the order tnt, spawner, hopper, furnace, command, chest, so when several
        /// parts carry Minecarts or Items the last non-null one wins; if both hopper and chest have
        /// Items, the chest list is kept. Controls are not refreshed and ResultChanged is not
        /// called, so the output text stays unchanged until the next edit. A null argument throws
        /// at the first member access.
        /// </summary>
        public void SetResult(UniversalVehicles vehicles)
        {
            if (vehicles.MinecartTnt != null)
            {
                _tnt = vehicles.MinecartTnt;
                if (vehicles.MinecartTnt.Minecarts != null)
                    _minecart = vehicles.MinecartTnt.Minecarts;
            }
            if (vehicles.MinecartSpawner != null)
            {
                _spawner = vehicles.MinecartSpawner;
                if (vehicles.MinecartSpawner.Minecarts != null)
                    _minecart = vehicles.MinecartSpawner.Minecarts;
            }
            if (vehicles.MinecartHopper != null)
            {
                _hopper = vehicles.MinecartHopper;
                if (vehicles.MinecartHopper.Items != null)
                    _itemSlots = vehicles.MinecartHopper.Items;
                if (vehicles.MinecartHopper.Minecarts != null)
                    _minecart = vehicles.MinecartHopper.Minecarts;
            }
            if (vehicles.MinecartFurnace != null)
            {
                _furnace = vehicles.MinecartFurnace;
                if (vehicles.MinecartFurnace.Minecarts != null)
                    _minecart = vehicles.MinecartFurnace.Minecarts;
            }
            if (vehicles.MinecartCommand != null)
            {
                _command = vehicles.MinecartCommand;
                if (vehicles.MinecartCommand.Minecarts != null)
                    _minecart = vehicles.MinecartCommand.Minecarts;
            }
            if (vehicles.MinecartChest != null)
            {
                _chest = vehicles.MinecartChest;
                if (vehicles.MinecartChest.Items != null)
                    _itemSlots = vehicles.MinecartChest.Items;
                if (vehicles.MinecartChest.Minecarts != null)
                    _minecart = vehicles.MinecartChest.Minecarts;
            }
            if (vehicles.Boat != null)
                _boat = vehicles.Boat;
            // The given object becomes the aggregate, so later refreshes set or null its members.
            _universalVehicles = vehicles;
        }

        /// <summary>
        /// Recomputes everything from the per-kind fields; every handler calls this after each
        /// change, so the output always matches the current field values.
        /// </summary>
        private void ResultChanged()
        {
            // The list is rebuilt from scratch so that row i always shows _itemSlots[i].
            ItemListbox.Items.Clear();
            foreach (var item in _itemSlots)
            {
                // A slot 3 holding 5 items reads "#3 5x" followed by the name; a missing slot
                // gives "#?" and a missing count "?x". The name is found by using Id as an index
                // into the hidden ItemHide box, which the Loaded handler fills in enum order.
                var list = new List<string>
                {
                    item.Slot == null ? "#?" : $"#{item.Slot}",
                    item.Count == null ? "?x" : $"{item.Count}x",
                    $"{ItemHide.Items[(int) item.Id]}"
                };
                ItemListbox.Items.Add(string.Join(" ", list));
            }
            // Each kind receives the shared minecart only when it is the edited kind and the
            // minecart has data; otherwise its Minecarts is cleared, so no other kind carries it.
            _tnt.Minecarts = (_entities == EnumEntities.tnt_minecart && !_minecart.IsEmpty()) ? _minecart : null;
            _universalVehicles.MinecartTnt = _tnt.IsEmpty() ? null : _tnt;
            _spawner.Minecarts = (_entities == EnumEntities.spawner_minecart && !_minecart.IsEmpty()) ? _minecart : null;
            // The spawner part depends on the Spawner checkbox rather than on _entities;
            // unchecking drops it from the output but keeps the _spawner values for re-checking.
            _universalVehicles.MinecartSpawner = (Spawner.IsChecked.Value && !_spawner.IsEmpty()) ? _spawner : null;
            // An empty item list becomes null, so a hopper or chest with no items and no other
            // data is left out completely.
            _hopper.Items = (_entities == EnumEntities.hopper_minecart && _itemSlots.Count > 0) ? _itemSlots : null;
            _hopper.Minecarts = (_entities == EnumEntities.hopper_minecart && !_minecart.IsEmpty()) ? _minecart : null;
            _universalVehicles.MinecartHopper = (_entities == EnumEntities.hopper_minecart && !_hopper.IsEmpty()) ? _hopper : null;
            _furnace.Minecarts = (_entities == EnumEntities.furnace_minecart && !_minecart.IsEmpty()) ? _minecart : null;
            // Furnace, command, tnt and boat parts are included whenever they hold data; they only
            // gain data through their own tab's controls.
            _universalVehicles.MinecartFurnace = _furnace.IsEmpty() ? null : _furnace;
            _command.Minecarts = (_entities == EnumEntities.command_block_minecart && !_minecart.IsEmpty()) ? _minecart : null;
            _universalVehicles.MinecartCommand = _command.IsEmpty() ? null : _command;
            _chest.Items = (_entities == EnumEntities.chest_minecart && _itemSlots.Count > 0) ? _itemSlots : null;
            _chest.Minecarts = (_entities == EnumEntities.chest_minecart && !_minecart.IsEmpty()) ? _minecart : null;
            _universalVehicles.MinecartChest = ((_entities == EnumEntities.chest_minecart) && !_chest.IsEmpty()) ? _chest : null;
            _universalVehicles.Boat = _boat.IsEmpty() ? null : _boat;

            // A plain minecart has no tab of its own, so its shared settings ride on the tnt part.
            // This must run after the general tnt assignment above, which cleared them for every
            // kind except tnt.
            if (_entities == EnumEntities.minecart)
            {
                _tnt.Minecarts = (!_minecart.IsEmpty()) ? _minecart : null;
                _universalVehicles.MinecartTnt = _tnt.IsEmpty() ? null : _tnt;
            }

            ResultOut.Text = FuncUniversalVehicles.Vehicles(_universalVehicles);
        }

        /// <summary>
        /// ItemHide must be filled here before any refresh lists items, because ResultChanged reads
        /// names from it by index.
        /// </summary>
        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (var item in EnumItemsLang.GetName())
                ItemHide.Items.Add(item);
            ItemHide.Visibility = Visibility.Collapsed;
            foreach (var type in EnumBoatTypeLang.GetName())
                BoatType.Items.Add(type);
            // Every tab is hidden and then only the edited kind's tab is shown; a plain minecart
            // matches no case and shows none of these tabs.
            BoatTab.Visibility = Visibility.Collapsed;
            ChestTab.Visibility = Visibility.Collapsed;
            CmdTab.Visibility = Visibility.Collapsed;
            FurnaceTab.Visibility = Visibility.Collapsed;
            HopperTab.Visibility = Visibility.Collapsed;
            SpawnerTab.Visibility = Visibility.Collapsed;
            TntTab.Visibility = Visibility.Collapsed;
            switch (_entities)
            {
                case EnumEntities.boat:
                    BoatTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.chest_minecart:
                    ChestTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.command_block_minecart:
                    CmdTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.furnace_minecart:
                    FurnaceTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.hopper_minecart:
                    // The hopper also shows the chest tab, whose item list and loot table controls
                    // it shares; the loot table handlers write to the hopper whenever the kind is
                    // not chest.
                    ChestTab.Visibility = Visibility.Visible;
                    HopperTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.spawner_minecart:
                    SpawnerTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.tnt_minecart:
                    TntTab.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void MobsPanel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The return strip is shown only when a tab other than the first is selected.
            ReturnToMain.Visibility = MobsPanel.SelectedIndex == 0 ? Visibility.Collapsed : Visibility.Visible;
        }

        private void ReturnToMain_MouseEnter(object sender, MouseEventArgs e)
        {
            // The strip widens to 20 on hover and narrows back to 10 on leave.
            ReturnToMain.Width = 20;
        }

        private void ReturnToMain_MouseLeave(object sender, MouseEventArgs e)
        {
            ReturnToMain.Width = 10;
        }

        private void ReturnToMain_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MobsPanel.SelectedIndex = 0;
        }

        /// <summary>
        /// A right-click clears the selection, which fires SelectionChanged and sets the boat type
        /// to null.
        /// </summary>
        private void BoatType_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            BoatType.SelectedIndex = -1;
        }

        private void BoatType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index -1 means no type is chosen; otherwise the enum value comes from the selected
            // ObjList entry.
            _boat.Type = BoatType.SelectedIndex == -1 ? null : (EnumBoatType?) (BoatType.SelectedItem as ObjList).EnumValue;
            ResultChanged();
        }

        /// <summary>
        /// Checking opens a non-modal item picker and sets DisplayState to the picked item's Id
        /// when the picker closes. The output is refreshed now and again on close; unchecking
        /// clears both display fields.
        /// </summary>
        private void CustomDisplayTile_Click(object sender, RoutedEventArgs e)
        {
            if (CustomDisplayTile.IsChecked.Value)
            {
                _minecart.CustomDisplayTile = true;
                var itembox = new Item() {Owner = this};
                itembox.Closed += (o, args) =>
                {
                    _minecart.DisplayState = itembox.GetResult().Id;
                    ResultChanged();
                };
                itembox.Show();
            }
            else
            {
                _minecart.CustomDisplayTile = null;
                _minecart.DisplayState = null;
                ResultChanged();
            }
            ResultChanged();
        }

        private void DisplayOffset_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // A cast from double? to int? truncates toward zero, so 2.7 becomes 2, and an empty
            // box gives null.
            _minecart.DisplayOffset = (int?) DisplayOffset.Value;
            ResultChanged();
        }

        private void ItemAddBtn_Click(object sender, RoutedEventArgs e)
        {
            // Whatever the picker returns when it closes is appended to the end of the list and
            // shown as a new last row.
            var itemBox = new Item() { Owner = this };
            itemBox.Closed += (o, args) =>
            {
                _itemSlots.Add(itemBox.GetResult());
                ResultChanged();
            };
            itemBox.Show();
        }

        private void ItemRemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            // With no row selected the index is -1 and nothing is removed.
            if (ItemListbox.SelectedIndex != -1)
            {
                _itemSlots.RemoveAt(ItemListbox.SelectedIndex);
                ResultChanged();
            }
        }

        /// <summary>
        /// Loot table text goes to the chest when the edited kind is chest, and to the hopper
        /// otherwise.
        /// </summary>
        private void LootTable_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_entities == EnumEntities.chest_minecart)
            {
                _chest.LootTable = LootTable.Text;
            }
            else
            {
                _hopper.LootTable = LootTable.Text;
            }
            ResultChanged();
        }

        private void LootTableSeed_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (_entities == EnumEntities.chest_minecart)
            {
                // The value is truncated to a long; an empty box gives null.
                _chest.LootTableSeed = (long?) LootTableSeed.Value;
            }
            else
            {
                _hopper.LootTableSeed = (long?) LootTableSeed.Value;
            }
            ResultChanged();
        }

        private void TrackOutput_Click(object sender, RoutedEventArgs e)
        {
            // Checked stores null so the field is left out; unchecked stores an explicit false.
            // EnabledHopper follows the same pattern.
            if (TrackOutput.IsChecked.Value)
            {
                _command.TrackOutput = null;
            }
            else
            {
                _command.TrackOutput = false;
            }
            ResultChanged();
        }

        private void Command_TextChanged(object sender, TextChangedEventArgs e)
        {
            _command.Command = Command.Text;
            ResultChanged();
        }

        private void SuccessCount_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _command.SuccessCount = (int?) SuccessCount.Value;
            ResultChanged();
        }

        private void LastOutput_TextChanged(object sender, TextChangedEventArgs e)
        {
            _command.LastOutput = LastOutput.Text;
            ResultChanged();
        }

        private void PushX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Push values keep their full double precision, unlike the integer fields.
            _furnace.PushX = PushX.Value;
            ResultChanged();
        }

        private void PushZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _furnace.PushZ = PushZ.Value;
            ResultChanged();
        }

        private void Fuel_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Fuel is truncated to a short; an empty box gives null.
            _furnace.Fuel = (short?) Fuel.Value;
            ResultChanged();
        }

        private void EnabledHopper_Click(object sender, RoutedEventArgs e)
        {
            if (EnabledHopper.IsChecked.Value)
            {
                _hopper.Enabled = null;
            }
            else
            {
                _hopper.Enabled = false;
            }
            ResultChanged();
        }

        private void TransferCooldown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The cooldown is truncated to an int; an empty box gives null.
            _hopper.TransferCooldown = (int?) TransferCooldown.Value;
            ResultChanged();
        }

        /// <summary>
        /// Checking opens the block editor, seeded with the current _spawner once it has loaded. On
        /// close only the spawn fields are copied back, so _spawner keeps its own Minecarts. If the
        /// editor returns no spawner, nothing changes and no refresh happens. Unchecking only
        /// refreshes, which drops the spawner from the output.
        /// </summary>
        private void Spawner_Click(object sender, RoutedEventArgs e)
        {
            if (Spawner.IsChecked.Value)
            {
                var entityblockBox = new BlockEntity(EnumItems.spawner) {Owner = this};
                entityblockBox.Loaded += (o, args) =>
                {
                    entityblockBox.SetResult(new Block() { Spawner = _spawner });
                };
                entityblockBox.Closed += (o, args) =>
                {
                    var spawner = entityblockBox.GetResult().Spawner;
                    if (spawner != null)
                    {
                        _spawner.SpawnPotentials = spawner.SpawnPotentials;
                        _spawner.SpawnData = spawner.SpawnData;
                        _spawner.SpawnCount = spawner.SpawnCount;
                        _spawner.SpawnRange = spawner.SpawnRange;
                        _spawner.Delay = spawner.Delay;
                        _spawner.MinSpawnDelay = spawner.MinSpawnDelay;
                        _spawner.MaxSpawnDelay = spawner.MaxSpawnDelay;
                        _spawner.MaxNearbyEntities = spawner.MaxNearbyEntities;
                        _spawner.RequiredPlayerRange = spawner.RequiredPlayerRange;
                        ResultChanged();
                    }
                };
                entityblockBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        private void TntFuse_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The fuse is truncated to an int; an empty box gives null, which together with other
            // empty fields leaves the tnt part out.
            _tnt.TntFuse = (int?) TntFuse.Value;
            ResultChanged();
        }
    }
}
