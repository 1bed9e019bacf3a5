/*
 * Rebuilds the mob editor's preview lists and its output command text from the window's current
 * state. The listboxes for chested-horse items, villager inventory, trade offers and gossips are
 * cleared and refilled first, and each item's numeric Id picks its display name from
 * ItemList.Items. Next, the shared component objects for tamed, breeding, horse and raid data are
 * attached only to the per-mob object that matches the selected _entity. Each per-mob object is
 * then placed on _universalMobs, or null if it is empty. Last, FuncUniversalMobs.Mobs turns
 * _universalMobs into the text shown in ResultOut.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function.Entity;

namespace MinecraftCommandHelper3.Base
{
    public partial class Mobs : MetroWindow
    {
        /// <summary>
        /// Call this after any input changes. It fully rebuilds the lists and _universalMobs each
        /// time, so repeated calls leave no stale entries behind.
        /// </summary>
        private void ResultChanged()
        {
            // 骡马和驴
            MuleResultListbox.Items.Clear();
            // Only the Items collection is checked for null here; _aHorseChested itself is used as
            // if it always exists, and it is dereferenced again further down.
            if (_aHorseChested.Items != null)
            {
                foreach (var item in _aHorseChested.Items)
                {
                    // The item's Id is cast to int and used as a position in ItemList.Items, so
                    // each Id must fall inside that list's range.
                    MuleResultListbox.Items.Add($"{ItemList.Items[(int)item.Id]}");
                }
            }

            // 村民
            VillagerResultListbox.Items.Clear();
            // Unlike the offers and gossips below, the inventory collection may be null here and
            // is then simply left out of the preview.
            if (_aVillagerInventories != null)
            {
                foreach (var item in _aVillagerInventories)
                {
                    VillagerResultListbox.Items.Add($"{ItemList.Items[(int)item.Id]}");
                }
            }
            VillagerOfferListbox.Items.Clear();
            foreach (var item in _aVillagerOffers)
            {
                // Each offer becomes one line in the form "buy + buyB = sell", and any missing
                // slot is filled with the "无物品" placeholder. For example, an offer with Buy and
                // Sell set but no BuyB reads "A + 无物品 = C".
                var aOfferText = new List<string> {
                    item.Buy == null ? "无物品" : $"{ItemList.Items[(int)item.Buy.Id]}",
                    item.BuyB == null ? "+ 无物品" : $"+ {ItemList.Items[(int)item.BuyB.Id]}",
                    item.Sell == null ? "= 无物品" : $"= {ItemList.Items[(int)item.Sell.Id]}",
                };
                VillagerOfferListbox.Items.Add(string.Join(" ", aOfferText));
            }
            // The gossip name table is fetched once, before the loop, and is searched linearly for
            // every gossip.
            var aGossipName = EnumVillagerLang.GetGossipName();
            VillagerGossipsListbox.Items.Clear();
            foreach (var item in _aVillagerGossips)
            {
                foreach (var name in aGossipName)
                {
                    // The first name whose EnumValue equals the gossip's type wins, because of the
                    // break below. A gossip type with no matching name adds no line at all.
                    if (name.EnumValue.Equals(item.Type.Value))
                    {
                        if (item.Value.HasValue)
                        {
                            // When the gossip has a value it is shown as a bracketed prefix, so a
                            // value of 5 with description D shows as "[5]D".
                            VillagerGossipsListbox.Items.Add($"[{item.Value}]{name.Description}");
                        }
                        else
                        {
                            VillagerGossipsListbox.Items.Add(name.Description);
                        }
                        break;
                    }
                }
            }

            // The (bool) casts on IsChecked need each checkbox to hold true or false. A null,
            // indeterminate state would throw. An unchecked option sets the property to null, so
            // it is left out of the command.
            _mobs.Leash = (bool)MobLeashed.IsChecked ? _leash : null;
            // Armor drop chances are attached when at least one of the four slot inputs has a
            // value. If all four are blank, the whole field is dropped.
            _mobs.ArmorDropChances = EquipArmorFeetDrop.Value.HasValue || EquipArmorLegsDrop.Value.HasValue || EquipArmorChestDrop.Value.HasValue || EquipArmorHeadDrop.Value.HasValue ? _equipmentArmorDrop : null;
            _mobs.HandDropChances = EquipHandMainDrop.Value.HasValue || EquipHandOffDrop.Value.HasValue ? _equipmentHandDrop : null;
            // Equipment uses the checkboxes, while drop chances above use the numeric inputs. The
            // two can therefore be present or absent independently of each other.
            _mobs.ArmorItems = (bool)EquipArmorFeet.IsChecked || (bool)EquipArmorLegs.IsChecked || (bool)EquipArmorChest.IsChecked || (bool)EquipArmorHead.IsChecked ? _equipmentArmor : null;
            _mobs.HandItems = (bool)EquipHandMain.IsChecked || (bool)EquipHandOff.IsChecked ? _equipmentHand : null;
            _mobs.ActiveEffects = (bool)MobActiveEffects.IsChecked ? _effects.CustomPotionEffects : null;
            _mobs.Attributes = (bool)MobAttributes.IsChecked ? _attributes : null;
            // An empty brain list becomes null, so no empty Brain entry is produced.
            _mobs.Brain = _mobsBrains.Count == 0 ? null : _mobsBrains;
            // This runs after every BaseMob property above has been set, because IsEmpty has to
            // see their final values.
            _universalMobs.BaseMob = _mobs.IsEmpty() ? null : _mobs;
            _universalMobs.MobBat = _aBat.IsEmpty() ? null : _aBat;
            // _mobsTamed and _mobsBreed are single objects shared by many mob types. Each one is
            // attached only when _entity names that mob, and cleared on all other mobs, so
            // switching from cat to wolf does not leave the data on the cat.
            _aCat.MobsTamed = _entity == EnumEntities.cat && !_mobsTamed.IsEmpty() ? _mobsTamed : null;
            _aCat.MobsBreed = _entity == EnumEntities.cat && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            // The component assignments must come before this IsEmpty check. Otherwise a cat
            // holding only tamed or breed data would be judged empty and dropped.
            _universalMobs.MobCat = _aCat.IsEmpty() ? null : _aCat;
            _aChicken.MobsBreed = _entity == EnumEntities.chicken && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobChicken = _aChicken.IsEmpty() ? null : _aChicken;
            _aCow.MobsBreed = _entity == EnumEntities.cow && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobCow = _aCow.IsEmpty() ? null : _aCow;
            _universalMobs.MobCreeper = _aCreeper.IsEmpty() ? null : _aCreeper;
            _universalMobs.MobDragon = _aDragon.IsEmpty() ? null : _aDragon;
            _universalMobs.MobEnderman = _aEnderman.IsEmpty() ? null : _aEnderman;
            _universalMobs.MobEndermite = _aEndermite.IsEmpty() ? null : _aEndermite;
            _aFox.MobsBreed = _entity == EnumEntities.fox && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobFox = _aFox.IsEmpty() ? null : _aFox;
            _universalMobs.MobGhast = _aGhast.IsEmpty() ? null : _aGhast;
            _aHorse.MobHorses = _entity == EnumEntities.horse && !_mobsHorses.IsEmpty() ? _mobsHorses : null;
            _aHorse.MobsBreed = _entity == EnumEntities.horse && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobHorse = _aHorse.IsEmpty() ? null : _aHorse;
            // Donkey and mule share the single _aHorseChested object, so either selection fills
            // it.
            _aHorseChested.MobHorses = (_entity == EnumEntities.donkey || _entity == EnumEntities.mule) && !_mobsHorses.IsEmpty() ? _mobsHorses : null;
            _aHorseChested.MobsBreed = (_entity == EnumEntities.donkey || _entity == EnumEntities.mule) && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobHorseDonkeyAndMule = _aHorseChested.IsEmpty() ? null : _aHorseChested;
            _aHorseSkeleton.MobHorses = _entity == EnumEntities.skeleton_horse && !_mobsHorses.IsEmpty() ? _mobsHorses : null;
            _aHorseSkeleton.MobsBreed = _entity == EnumEntities.skeleton_horse && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobHorseSkeleton = _aHorseSkeleton.IsEmpty() ? null : _aHorseSkeleton;
            _aHorseZombie.MobHorses = _entity == EnumEntities.zombie_horse && !_mobsHorses.IsEmpty() ? _mobsHorses : null;
            _aHorseZombie.MobsBreed = _entity == EnumEntities.zombie_horse && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobHorseZombie = _aHorseZombie.IsEmpty() ? null : _aHorseZombie;
            // Evoker and illusioner share _aIllagerEvocation. Note that the raid component uses a
            // lowercase isEmpty method.
            _aIllagerEvocation.MobsRaid = (_entity == EnumEntities.evoker || _entity == EnumEntities.illusioner) && !_mobsRaid.isEmpty() ? _mobsRaid : null;
            _universalMobs.MobIllagerEvocation = _aIllagerEvocation.IsEmpty() ? null : _aIllagerEvocation;
            _aIllagerVindication.MobsRaid = _entity == EnumEntities.vindicator && !_mobsRaid.isEmpty() ? _mobsRaid : null;
            _universalMobs.MobIllagerVindication = _aIllagerVindication.IsEmpty() ? null : _aIllagerVindication;
            // The decor item is gated by its checkbox. MobHorses and MobsBreed are set through the
            // llama's HorseChested view, using the same entity test as the other horses.
            _aLlama.DecorItem = (bool)LlamaDecorItem.IsChecked ? _aLlamaItem : null;
            ((HorseChested)_aLlama).MobHorses = _entity == EnumEntities.llama && !_mobsHorses.IsEmpty() ? _mobsHorses : null;
            ((HorseChested)_aLlama).MobsBreed = _entity == EnumEntities.llama && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobLlama = _aLlama.IsEmpty() ? null : _aLlama;
            _aMooshroom.MobsBreed = _entity == EnumEntities.mooshroom && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobMooshroom = _aMooshroom.IsEmpty() ? null : _aMooshroom;
            _aOcelot.MobsTamed = _entity == EnumEntities.ocelot && !_mobsTamed.IsEmpty() ? _mobsTamed : null;
            _aOcelot.MobsBreed = _entity == EnumEntities.ocelot && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobOcelot = _aOcelot.IsEmpty() ? null : _aOcelot;
            _aPanda.MobsBreed = _entity == EnumEntities.panda && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobPanda = _aPanda.IsEmpty() ? null : _aPanda;
            _aParrot.MobsTamed = _entity == EnumEntities.parrot && !_mobsTamed.IsEmpty() ? _mobsTamed : null;
            _universalMobs.MobParrot = _aParrot.IsEmpty() ? null : _aParrot;
            _aPig.MobsBreed = _entity == EnumEntities.pig && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobPig = _aPig.IsEmpty() ? null : _aPig;
            _aPillager.MobsRaid = _entity == EnumEntities.pillager && !_mobsRaid.isEmpty() ? _mobsRaid : null;
            _universalMobs.MobPillager = _aPillager.IsEmpty() ? null : _aPillager;
            _aPolarBear.MobsBreed = _entity == EnumEntities.polar_bear && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobPolarBear = _aPolarBear.IsEmpty() ? null : _aPolarBear;
            _aRabbit.MobsBreed = _entity == EnumEntities.rabbit && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobRabbit = _aRabbit.IsEmpty() ? null : _aRabbit;
            _aRavager.MobsRaid = _entity == EnumEntities.ravager && !_mobsRaid.isEmpty() ? _mobsRaid : null;
            _universalMobs.MobRavager = _aRavager.IsEmpty() ? null : _aRavager;
            _aSheep.MobsBreed = _entity == EnumEntities.sheep && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobSheep = _aSheep.IsEmpty() ? null : _aSheep;
            _universalMobs.MobShulker = _aShulker.IsEmpty() ? null : _aShulker;
            _universalMobs.MobSlime = _aSlime.IsEmpty() ? null : _aSlime;
            _universalMobs.MobSnowman = _aSnowman.IsEmpty() ? null : _aSnowman;
            _universalMobs.MobVex = _aVex.IsEmpty() ? null : _aVex;
            // The villager lists are shown in the preview above whether or not these boxes are
            // checked. They only reach the command when their checkbox is ticked.
            _aVillager.Inventory = (bool)VillagerInventory.IsChecked ? _aVillagerInventories : null;
            _aVillager.Offers = (bool)VillagerOffers.IsChecked ? _aVillagerOffers : null;
            _aVillager.Gossips = (bool)VillagerGossips.IsChecked ? _aVillagerGossips : null;
            _aVillager.MobsBreed = _entity == EnumEntities.villager && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobVillager = _aVillager.IsEmpty() ? null : _aVillager;
            // The wandering trader and the golem take no shared components, so only their own
            // emptiness decides whether they appear.
            _universalMobs.MobWanderingTrader = _aVillagerWanderingTrader.IsEmpty() ? null : _aVillagerWanderingTrader;
            _universalMobs.MobVillagerGolem = _aVillagerGolem.IsEmpty() ? null : _aVillagerGolem;
            _aWitch.MobsRaid = _entity == EnumEntities.witch && !_mobsRaid.isEmpty() ? _mobsRaid : null;
            _universalMobs.MobWitch = _aWitch.IsEmpty() ? null : _aWitch;
            _universalMobs.MobWither = _aWither.IsEmpty() ? null : _aWither;
            _aWolf.MobsTamed = _entity == EnumEntities.wolf && !_mobsTamed.IsEmpty() ? _mobsTamed : null;
            _aWolf.MobsBreed = _entity == EnumEntities.wolf && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobWolf = _aWolf.IsEmpty() ? null : _aWolf;
            _universalMobs.MobZombie = _aZombie.IsEmpty() ? null : _aZombie;
            _universalMobs.MobZombiePigman = _aZombiePigman.IsEmpty() ? null : _aZombiePigman;
            _universalMobs.MobZombieVillager = _aZombieVillager.IsEmpty() ? null : _aZombieVillager;
            _universalMobs.MobFish = _aFish.IsEmpty() ? null : _aFish;
            _aTurtle.MobsBreed = _entity == EnumEntities.turtle && !_mobsBreed.IsEmpty() ? _mobsBreed : null;
            _universalMobs.MobTurtle = _aTurtle.IsEmpty() ? null : _aTurtle;
            _universalMobs.MobPhantom = _aPhantom.IsEmpty() ? null : _aPhantom;
            _universalMobs.MobDolphin = _aDolphin.IsEmpty() ? null : _aDolphin;
            // The output text is produced from _universalMobs only after every slot above has been
            // set or cleared.
            ResultOut.Text = FuncUniversalMobs.Mobs(_universalMobs);
        }
    }
}
