/*
 * Rebuilds the summary list boxes for spawner, beehive, campfire and furnace-recipe entries from
 * their backing lists, then copies every block-entity component's current form state into _block
 * and renders _block to text. Each component's sub-fields are set from its check boxes and backing
 * lists first, and only then tested with IsEmpty(), so the emptiness test sees the current state.
 * A component that is empty is stored on _block as null rather than as an empty object. The shared
 * _block is the only thing handed to FuncBlock.Block, whose string becomes ResultOut.Text, so this
 * method must run after any edit for the output to stay current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function.Block;
using MinecraftCommandHelper3Core.Other.Base;
using MinecraftCommandHelper3Core.Util;
using Newtonsoft.Json.Linq;

namespace MinecraftCommandHelper3.Base
{
    /// <summary>
    /// BlockEntity.xaml 的互動邏輯
    /// </summary>
    public partial class BlockEntity
    {
         private void ResultChanged()
        {
            // Each list box is cleared before it is refilled, so calling this method repeatedly
            // mirrors the backing list rather than appending duplicates.
            SpawnerResultListbox.Items.Clear();
            foreach (var item in _spawnerPotentials)
            {
                // An entry whose Entity or Entity.Id is null falls back to index 0. Otherwise the
                // enum value, cast to int, is used as an index into SpawnerEntities.Items.
                var id = 0;
                if (item.Entity?.Id != null)
                    id = (int) item.Entity.Id;
                // For example, a potential with weight 3 and an entity id whose int value is 0 is
                // shown as "3x" followed by the text of SpawnerEntities.Items[0].
                SpawnerResultListbox.Items.Add(string.Format("{0}x{1}", item.Weight, SpawnerEntities.Items[id]));
            }

            BeehiveResultListbox.Items.Clear();
            var entityLang = EnumEntitiesLang.GetName();
            // One row per bee at most: the inner loop breaks after the first row it adds. A bee
            // whose non-null Id matches no EnumValue in entityLang adds no row, so this list can
            // be shorter than _beehiveBees.
            foreach (var item in _beehiveBees)
            {
                foreach (var l in entityLang)
                {
                    // The null check sits inside the inner loop, so "空生物" is only added when
                    // entityLang has at least one entry.
                    if (item.EntityData == null)
                    {
                        BeehiveResultListbox.Items.Add("空生物");
                        break;
                    }
                    
                    if (l.EnumValue.Equals(item.EntityData.Id))
                    {
                        // The row shows the bee's Id itself; the matched language entry only
                        // confirms that the Id is a known value.
                        BeehiveResultListbox.Items.Add(string.Format("{0}", item.EntityData.Id));
                        break;
                    }
                }
            }

            CampfireListbox.Items.Clear();
            var itemLang = EnumItemsLang.GetName();
            // _campfireItems, _campfireTimes and _campfireTotalTimes are read as parallel lists by
            // the same index i, so the two time lists need at least as many elements as
            // _campfireItems.
            for (var i = 0; i < _campfireItems.Count; i++)
            {
                foreach (var l in itemLang)
                {
                    if (l.EnumValue.Equals(_campfireItems[i].Id))
                    {
                        // For example, a cooking time of 10 and a total time of 600 give "10/600 "
                        // followed by the item's Description. Items whose Id matches no language
                        // entry are skipped.
                        CampfireListbox.Items.Add(string.Format("{0}/{1} {2}", _campfireTimes[i],
                            _campfireTotalTimes[i], l.Description));
                        break;
                    }
                }
            }

            FurnaceRecipeListbox.Items.Clear();
            foreach (var item in _furnaceRecipes)
            {
                // The optional amount is prefixed with "x": amount 2 and location "a:b" give
                // "2xa:b". With no amount and a blank location, the row is just "空配方".
                FurnaceRecipeListbox.Items.Add(string.Concat(item.RecipeAmountN.HasValue ? string.Format("{0}x", item.RecipeAmountN) : "", string.IsNullOrWhiteSpace(item.RecipeLocationN) ? "空配方" : item.RecipeLocationN));
            }

            // From here on, each component is stored on _block only when IsEmpty() is false, so
            // FuncBlock.Block receives null for every component the user has not filled in.
            _block.BlockEntity = _blockEntity.IsEmpty() ? null : _blockEntity;
            // The banner needs both its check box ticked and non-empty content. Otherwise it is
            // nulled even if _banner holds data.
            _block.Banner = Banner.IsChecked.Value && !_banner.IsEmpty() ? _banner : null;
            // Primary and Secondary are assigned before _beacon.IsEmpty(), so unticking both boxes
            // can make the whole beacon drop out of _block.
            _beacon.Primary = BeaconPrimary.IsChecked.Value ? _beaconPrimary : null;
            _beacon.Secondary = BeaconSecondary.IsChecked.Value ? _beaconSecondary : null;
            _block.Beacon = _beacon.IsEmpty() ? null : _beacon;
            _block.Bed = _bed.IsEmpty() ? null : _bed;
            // An empty bee list becomes null, so _beehive.IsEmpty() does not see an empty list.
            _beehive.Bees = _beehiveBees.Count > 0 ? _beehiveBees : null;
            _block.Beehive = _beehive.IsEmpty() ? null : _beehive;
            // A fresh list is built on every call, so unticked slots from an earlier call do not
            // linger. Slots are added in order 0 to 4, and with no box ticked Items is null
            // instead of an empty list.
            if (BrewingStandItem0.IsChecked.Value || BrewingStandItem1.IsChecked.Value ||
                BrewingStandItem2.IsChecked.Value || BrewingStandItem3.IsChecked.Value ||
                BrewingStandItem4.IsChecked.Value)
            {
                _brewingStand.Items = new List<ItemSlot>();
                if (BrewingStandItem0.IsChecked.Value)
                    _brewingStand.Items.Add(_brewingStand0);
                if (BrewingStandItem1.IsChecked.Value)
                    _brewingStand.Items.Add(_brewingStand1);
                if (BrewingStandItem2.IsChecked.Value)
                    _brewingStand.Items.Add(_brewingStand2);
                if (BrewingStandItem3.IsChecked.Value)
                    _brewingStand.Items.Add(_brewingStand3);
                if (BrewingStandItem4.IsChecked.Value)
                    _brewingStand.Items.Add(_brewingStand4);
            }
            else
            {
                _brewingStand.Items = null;
            }

            _block.BrewingStand = _brewingStand.IsEmpty() ? null : _brewingStand;

            // The three campfire lists are nulled independently. An empty time list becomes null
            // even when items are present.
            _campfire.Items = _campfireItems.Count > 0 ? _campfireItems : null;
            _campfire.CookingTimes = _campfireTimes.Count > 0 ? _campfireTimes : null;
            _campfire.CookingTotalTimes = _campfireTotalTimes.Count > 0 ? _campfireTotalTimes : null;
            _block.Campfire = _campfire.IsEmpty() ? null : _campfire;

            // The 27 chest slots and the 9 dispenser/dropper slots all feed the single Items list
            // of _chestDispenserDropper.
            if (Chest0.IsChecked.Value || Chest1.IsChecked.Value || Chest2.IsChecked.Value || Chest3.IsChecked.Value ||
                Chest4.IsChecked.Value || Chest5.IsChecked.Value || Chest6.IsChecked.Value || Chest7.IsChecked.Value ||
                Chest8.IsChecked.Value || Chest9.IsChecked.Value || Chest10.IsChecked.Value || Chest11.IsChecked.Value ||
                Chest12.IsChecked.Value || Chest13.IsChecked.Value || Chest14.IsChecked.Value ||
                Chest15.IsChecked.Value ||
                Chest16.IsChecked.Value || Chest17.IsChecked.Value || Chest18.IsChecked.Value ||
                Chest19.IsChecked.Value || Chest20.IsChecked.Value || Chest21.IsChecked.Value || Chest22.IsChecked.Value ||
                Chest23.IsChecked.Value || Chest24.IsChecked.Value || Chest25.IsChecked.Value ||
                Chest26.IsChecked.Value || ChestDispenser0.IsChecked.Value || ChestDispenser1.IsChecked.Value ||
                ChestDispenser2.IsChecked.Value || ChestDispenser3.IsChecked.Value ||
                ChestDispenser4.IsChecked.Value || ChestDispenser5.IsChecked.Value || ChestDispenser6.IsChecked.Value ||
                ChestDispenser7.IsChecked.Value || ChestDispenser8.IsChecked.Value)
            {
                // Ticked chest slots are appended first in index order, followed by ticked
                // dispenser/dropper slots. The list's order follows these checks, not any slot
                // number.
                _chestDispenserDropper.Items = new List<ItemSlot>();
                if (Chest0.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest0);

                if (Chest1.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest1);

                if (Chest2.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest2);

                if (Chest3.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest3);

                if (Chest4.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest4);

                if (Chest5.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest5);

                if (Chest6.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest6);

                if (Chest7.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest7);

                if (Chest8.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest8);

                if (Chest9.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest9);

                if (Chest10.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest10);

                if (Chest11.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest11);

                if (Chest12.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest12);

                if (Chest13.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest13);

                if (Chest14.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest14);

                if (Chest15.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest15);

                if (Chest16.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest16);

                if (Chest17.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest17);

                if (Chest18.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest18);

                if (Chest19.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest19);

                if (Chest20.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest20);

                if (Chest21.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest21);

                if (Chest22.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest22);

                if (Chest23.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest23);

                if (Chest24.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest24);

                if (Chest25.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest25);

                if (Chest26.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_chest26);

                if (ChestDispenser0.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_dispenserDropper0);

                if (ChestDispenser1.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_dispenserDropper1);

                if (ChestDispenser2.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_dispenserDropper2);

                if (ChestDispenser3.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_dispenserDropper3);

                if (ChestDispenser4.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_dispenserDropper4);

                if (ChestDispenser5.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_dispenserDropper5);

                if (ChestDispenser6.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_dispenserDropper6);

                if (ChestDispenser7.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_dispenserDropper7);

                if (ChestDispenser8.IsChecked.Value)
                    _chestDispenserDropper.Items.Add(_dispenserDropper8);
            }
            else
            {
                // With no slot ticked, Items is null, so this component can still be dropped by
                // IsEmpty() below.
                _chestDispenserDropper.Items = null;
            }

            _block.ChestOrDispenserOrDropper = _chestDispenserDropper.IsEmpty() ? null : _chestDispenserDropper;

            // These components have no check-box-driven sub-fields here, so only their emptiness
            // decides whether they reach _block.
            _block.CommandBlock = _commandBlock.IsEmpty() ? null : _commandBlock;

            _block.Comparator = _comparator.IsEmpty() ? null : _comparator;

            _block.Conduit = _conduit.IsEmpty() ? null : _conduit;

            _block.EnchantingTable = _enchantingTable.IsEmpty() ? null : _enchantingTable;

            _block.EndGateway = _endGateway.IsEmpty() ? null : _endGateway;

            // The furnace's three slots follow the same pattern as the brewing stand: a new list
            // of the ticked slots, or null when none is ticked.
            if (Furnace0.IsChecked.Value || Furnace1.IsChecked.Value || Furnace2.IsChecked.Value)
            {
                _furnace.Items = new List<ItemSlot>();
                if (Furnace0.IsChecked.Value)
                    _furnace.Items.Add(_furnace0);
                if (Furnace1.IsChecked.Value)
                    _furnace.Items.Add(_furnace1);
                if (Furnace2.IsChecked.Value)
                    _furnace.Items.Add(_furnace2);
            }
            else
            {
                _furnace.Items = null;
            }

            // Recipes are set before _furnace.IsEmpty(), so a furnace with recipes but no ticked
            // slots is still kept.
            _furnace.Recipes = _furnaceRecipes.Count > 0 ? _furnaceRecipes : null;
            _block.Furnace = _furnace.IsEmpty() ? null : _furnace;

            // The hopper's five slots use the same fresh-list-or-null rule.
            if (Hopper0.IsChecked.Value || Hopper1.IsChecked.Value || Hopper2.IsChecked.Value ||
                Hopper3.IsChecked.Value || Hopper4.IsChecked.Value)
            {
                _hopper.Items = new List<ItemSlot>();
                if (Hopper0.IsChecked.Value)
                    _hopper.Items.Add(_hopper0);

                if (Hopper1.IsChecked.Value)
                    _hopper.Items.Add(_hopper1);

                if (Hopper2.IsChecked.Value)
                    _hopper.Items.Add(_hopper2);

                if (Hopper3.IsChecked.Value)
                    _hopper.Items.Add(_hopper3);

                if (Hopper4.IsChecked.Value)
                    _hopper.Items.Add(_hopper4);
            }
            else
            {
                _hopper.Items = null;
            }

            _block.Hopper = _hopper.IsEmpty() ? null : _hopper;
            // The record item is kept only while the Jukebox box is ticked.
            _jukebox.RecordItem = Jukebox.IsChecked.Value ? _jukeboxItem : null;
            _block.Jukebox = _jukebox.IsEmpty() ? null : _jukebox;

            // The lectern book is kept only while LecternBook is ticked.
            _lectern.Book = LecternBook.IsChecked.Value ? _lecternBook : null;

            _block.Lectern = _lectern.IsEmpty() ? null : _lectern;

            _block.Piston = _piston.IsEmpty() ? null : _piston;

            // Check boxes Sign0 to Sign3 map to Text1 to Text4, and each unticked line is nulled
            // on its own.
            _sign.Text1 = Sign0.IsChecked.Value ? _sign0 : null;
            _sign.Text2 = Sign1.IsChecked.Value ? _sign1 : null;
            _sign.Text3 = Sign2.IsChecked.Value ? _sign2 : null;
            _sign.Text4 = Sign3.IsChecked.Value ? _sign3 : null;

            _block.Sign = _sign.IsEmpty() ? null : _sign;
            // The skull owner is kept only while the Skull box is ticked.
            _skull.SkullOwner = Skull.IsChecked.Value ? _skullOwner : null;
            _block.Skull = _skull.IsEmpty() ? null : _skull;

            // When any spawn potential exists, SpawnData is always a new pig entity, whatever
            // entities the potentials hold. With no potentials, both fields are null.
            if (_spawnerPotentials.Count > 0)
            {
                _spawner.SpawnPotentials = _spawnerPotentials;
                _spawner.SpawnData = new Entity {Id = EnumEntities.pig};
            }
            else
            {
                _spawner.SpawnPotentials = null;
                _spawner.SpawnData = null;
            }

            _block.Spawner = _spawner.IsEmpty() ? null : _spawner;

            _block.StructureBlock = _structureBlock.IsEmpty() ? null : _structureBlock;

            // _block now holds only the non-empty components, and its rendered text replaces the
            // previous output.
            ResultOut.Text = FuncBlock.Block(_block);
        }
    }
}
