/*
 * Code-behind for a mob-editing window, covering the shared basic fields. On load it fills every
 * option combo box from the language enum helpers, collapses each mob-specific panel, and then
 * reveals only the panels that match _entity, so _entity must be set before the window's Loaded
 * event fires. The remaining handlers run a tab strip with a narrow return-to-first-tab strip and
 * copy each basic-field edit into _mobs, _attributes or _effects, then call ResultChanged.
 * Attribute and effect editing happen in owned child windows whose results are written back only
 * when those windows close.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MahApps.Metro.Controls;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3.Base
{
	public partial class Mobs : MetroWindow
	{
		private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
		{
			// Each combo box receives its names in the order the helper returns them, so a combo's
			// SelectedIndex lines up with that position in the helper's list.
			foreach (var name in EnumItemsLang.GetName())
			{
				ItemList.Items.Add(name);
			}
			
			foreach (var name in EnumBrainLang.GetName())
			{
				MobBrainType.Items.Add(name);
			}

			foreach (var name in EnumPotionEffectsLang.GetName())
			{
				MooshroomEffectId.Items.Add(name);
			}

			foreach (var name in EnumCatLang.GetName())
			{
				CatType.Items.Add(name);
			}

			foreach (var name in EnumHorseLang.GetColorName())
			{
				HorseColor.Items.Add(name);
			}

			foreach (var name in EnumHorseLang.GetMarkingName())
			{
				HorseMark.Items.Add(name);
			}

			foreach (var name in EnumFoxLang.GetName())
			{
				FoxType.Items.Add(name);
			}

			foreach (var name in EnumLlamaLang.GetName())
			{
				LlamaVariant.Items.Add(name);
			}

			foreach (var name in EnumMooshroomLang.GetName())
			{
				MooshroomType.Items.Add(name);
			}

			// The same name list is loaded into both gene boxes, so a given index means the same
			// gene in the main and hidden selectors.
			foreach (var name in EnumPandaGeneTypeLang.GetName())
			{
				PandaMainGene.Items.Add(name);
				PandaHiddenGene.Items.Add(name);
			}

			foreach (var name in EnumParrotLang.GetName())
			{
				ParrotVariant.Items.Add(name);
			}

			foreach (var name in EnumRabbitLang.GetName())
			{
				RabbitType.Items.Add(name);
			}

			// One wool-colour list feeds four combos (cat collar, sheep, shulker, wolf collar), so
			// index N is the same colour in all four.
			foreach (var name in EnumColorWoolLang.GetWoolName())
			{
				CatCollarColor.Items.Add(name);
				SheepColor.Items.Add(name);
				ShulkerColor.Items.Add(name);
				WolfCollarColor.Items.Add(name);
			}

			// Villager and zombie villager profession boxes share one list, keeping their indices
			// in step.
			foreach (var name in EnumVillagerLang.GetProfessionName())
			{
				VillagerProfessions.Items.Add(name);
				ZombieVillagerProfession.Items.Add(name);
			}

			foreach (var name in EnumVillagerLang.GetTypeName())
			{
				VillagerType.Items.Add(name);
			}

			foreach (var name in EnumVillagerLang.GetLevelName())
			{
				VillagerLevel.Items.Add(name);
			}

			foreach (var name in EnumVillagerLang.GetGossipName())
			{
				VillagerGossipsType.Items.Add(name);
			}

			foreach (var name in EnumFishLang.GetName())
			{
				FishPuffState.Items.Add(name);
			}

			// Setting null puts this checkbox into its indeterminate third state rather than
			// checked or unchecked, so the start state is neither yes nor no.
			FishFromBucket.IsChecked = null;

			// The villager sub-grids, the mule item grid, the leash grid and the item list all
			// start hidden regardless of entity.
			VillagerOfferGrid.Visibility = Visibility.Collapsed;
			VillagerItemsGrid.Visibility = Visibility.Collapsed;
			VillagerGossipsGrid.Visibility = Visibility.Collapsed;
			MuleItemsGrid.Visibility = Visibility.Collapsed;

			MobLeashGrid.Visibility = Visibility.Collapsed;
			ItemList.Visibility = Visibility.Collapsed;

			// The return strip starts at its narrow width of 10; the mouse enter and leave
			// handlers toggle it between 20 and 10.
			ReturnToMain.Width = 10;

			// Every mob-specific panel is collapsed first so the switch below only has to turn
			// panels on; an entity with no case, or with a case that names no panel, ends up
			// showing none of them.
			MobsPanelRaid.Visibility = Visibility.Collapsed;
			MobsPanelBat.Visibility = Visibility.Collapsed;
			MobsPanelCat.Visibility = Visibility.Collapsed;
			MobsPanelChicken.Visibility = Visibility.Collapsed;
			MobsPanelCreeper.Visibility = Visibility.Collapsed;
			MobsPanelDragon.Visibility = Visibility.Collapsed;
			MobsPanelEnderman.Visibility = Visibility.Collapsed;
			MobsPanelEndermite.Visibility = Visibility.Collapsed;
			MobsPanelFox.Visibility = Visibility.Collapsed;
			MobsPanelGhast.Visibility = Visibility.Collapsed;
			MobsPanelHorse.Visibility = Visibility.Collapsed;
			MobsPanelMule.Visibility = Visibility.Collapsed;
			MobsPanelSkeletonHorse.Visibility = Visibility.Collapsed;
			MobsPanelIllagerEvocation.Visibility = Visibility.Collapsed;
			MobsPanelIllagerVindication.Visibility = Visibility.Collapsed;
			MobsPanelLlama.Visibility = Visibility.Collapsed;
			MobsPanelMooshroom.Visibility = Visibility.Collapsed;
			MobsPanelOcelot.Visibility = Visibility.Collapsed;
			MobsPanelPanda.Visibility = Visibility.Collapsed;
			MobsPanelParrot.Visibility = Visibility.Collapsed;
			MobsPanelPillager.Visibility = Visibility.Collapsed;
			MobsPanelPig.Visibility = Visibility.Collapsed;
			MobsPanelRabbit.Visibility = Visibility.Collapsed;
			MobsPanelRavager.Visibility = Visibility.Collapsed;
			MobsPanelSheep.Visibility = Visibility.Collapsed;
			MobsPanelShulker.Visibility = Visibility.Collapsed;
			MobsPanelSlime.Visibility = Visibility.Collapsed;
			MobsPanelSnowman.Visibility = Visibility.Collapsed;
			MobsPanelVex.Visibility = Visibility.Collapsed;
			MobsPanelVillager.Visibility = Visibility.Collapsed;
			MobsPanelTrader.Visibility = Visibility.Collapsed;
			MobsPanelGolem.Visibility = Visibility.Collapsed;
			MobsPanelWither.Visibility = Visibility.Collapsed;
			MobsPanelWolf.Visibility = Visibility.Collapsed;
			MobsPanelZombie.Visibility = Visibility.Collapsed;
			MobsPanelZombiePigman.Visibility = Visibility.Collapsed;
			MobsPanelZombieVillager.Visibility = Visibility.Collapsed;
			MobsPanelFish.Visibility = Visibility.Collapsed;
			MobsPanelTurtle.Visibility = Visibility.Collapsed;
			MobsPanelPhantom.Visibility = Visibility.Collapsed;
			MobsPanelDolphin.Visibility = Visibility.Collapsed;

			// Some entities reveal more than one panel: for example llama and trader_llama also
			// show the mule panel, zombified_piglin and zombie_villager also show the zombie
			// panel, and the illager and raid mobs also show the raid panel. Witch shows only the
			// raid panel.
			switch (_entity)
			{
				case EnumEntities.iron_golem:
					MobsPanelGolem.Visibility = Visibility.Visible;
					break;
				case EnumEntities.wolf:
					MobsPanelWolf.Visibility = Visibility.Visible;
					break;
				case EnumEntities.zombified_piglin:
					MobsPanelZombie.Visibility = Visibility.Visible;
					MobsPanelZombiePigman.Visibility = Visibility.Visible;
					break;
				case EnumEntities.bat:
					MobsPanelBat.Visibility = Visibility.Visible;
					break;
				case EnumEntities.cat:
					MobsPanelCat.Visibility = Visibility.Visible;
					break;
				case EnumEntities.pig:
					MobsPanelPig.Visibility = Visibility.Visible;
					break;
				case EnumEntities.parrot:
					MobsPanelParrot.Visibility = Visibility.Visible;
					break;
				case EnumEntities.llama:
				case EnumEntities.trader_llama:
					MobsPanelMule.Visibility = Visibility.Visible;
					MobsPanelLlama.Visibility = Visibility.Visible;
					break;
				case EnumEntities.sheep:
					MobsPanelSheep.Visibility = Visibility.Visible;
					break;
				case EnumEntities.snowman:
					MobsPanelSnowman.Visibility = Visibility.Visible;
					break;
				case EnumEntities.rabbit:
					MobsPanelRabbit.Visibility = Visibility.Visible;
					break;
				case EnumEntities.skeleton_horse:
					MobsPanelSkeletonHorse.Visibility = Visibility.Visible;
					break;
				case EnumEntities.horse:
					MobsPanelHorse.Visibility = Visibility.Visible;
					break;
				case EnumEntities.donkey:
				case EnumEntities.mule:
					MobsPanelMule.Visibility = Visibility.Visible;
					break;
				case EnumEntities.chicken:
					MobsPanelChicken.Visibility = Visibility.Visible;
					break;
				case EnumEntities.villager:
					MobsPanelVillager.Visibility = Visibility.Visible;
					break;
				case EnumEntities.wandering_trader:
					MobsPanelVillager.Visibility = Visibility.Visible;
					MobsPanelTrader.Visibility = Visibility.Visible;
					break;
				case EnumEntities.mooshroom:
					MobsPanelMooshroom.Visibility = Visibility.Visible;
					break;
				case EnumEntities.ocelot:
					MobsPanelOcelot.Visibility = Visibility.Visible;
					break;
				case EnumEntities.panda:
					MobsPanelPanda.Visibility = Visibility.Visible;
					break;
				case EnumEntities.vindicator:
					MobsPanelIllagerVindication.Visibility = Visibility.Visible;
					MobsPanelRaid.Visibility = Visibility.Visible;
					break;
				case EnumEntities.slime:
				case EnumEntities.magma_cube:
					MobsPanelSlime.Visibility = Visibility.Visible;
					break;
				case EnumEntities.shulker:
					MobsPanelShulker.Visibility = Visibility.Visible;
					break;
				case EnumEntities.creeper:
					MobsPanelCreeper.Visibility = Visibility.Visible;
					break;
				case EnumEntities.vex:
					MobsPanelVex.Visibility = Visibility.Visible;
					break;
				case EnumEntities.enderman:
					MobsPanelEnderman.Visibility = Visibility.Visible;
					break;
				case EnumEntities.endermite:
					MobsPanelEndermite.Visibility = Visibility.Visible;
					break;
				case EnumEntities.fox:
					MobsPanelFox.Visibility = Visibility.Visible;
					break;
				case EnumEntities.ender_dragon:
					MobsPanelDragon.Visibility = Visibility.Visible;
					break;
				case EnumEntities.zombie_villager:
					MobsPanelZombie.Visibility = Visibility.Visible;
					MobsPanelZombieVillager.Visibility = Visibility.Visible;
					break;
				case EnumEntities.zombie:
				case EnumEntities.husk:
				case EnumEntities.drowned:
					MobsPanelZombie.Visibility = Visibility.Visible;
					break;
				case EnumEntities.evoker:
				case EnumEntities.illusioner:
					MobsPanelIllagerEvocation.Visibility = Visibility.Visible;
					MobsPanelRaid.Visibility = Visibility.Visible;
					break;
				case EnumEntities.ghast:
					MobsPanelGhast.Visibility = Visibility.Visible;
					break;
				case EnumEntities.witch:
					MobsPanelRaid.Visibility = Visibility.Visible;
					break;
				case EnumEntities.wither:
					MobsPanelWither.Visibility = Visibility.Visible;
					break;
				case EnumEntities.tropical_fish:
				case EnumEntities.pufferfish:
				case EnumEntities.cod:
				case EnumEntities.salmon:
					MobsPanelFish.Visibility = Visibility.Visible;
					break;
				case EnumEntities.turtle:
					MobsPanelTurtle.Visibility = Visibility.Visible;
					break;
				case EnumEntities.phantom:
					MobsPanelPhantom.Visibility = Visibility.Visible;
					break;
				case EnumEntities.dolphin:
					MobsPanelDolphin.Visibility = Visibility.Visible;
					break;
				case EnumEntities.pillager:
					MobsPanelPillager.Visibility = Visibility.Visible;
					MobsPanelRaid.Visibility = Visibility.Visible;
					break;
				case EnumEntities.ravager:
					MobsPanelRavager.Visibility = Visibility.Visible;
					MobsPanelRaid.Visibility = Visibility.Visible;
					break;
			}
		}

		private void MobsPanel_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The return strip is hidden while the first tab is selected and visible on any other
			// tab.
			ReturnToMain.Visibility = MobsPanel.SelectedIndex == 0 ? Visibility.Collapsed : Visibility.Visible;
		}

		private void ReturnToMain_MouseEnter(object sender, MouseEventArgs e)
		{
			ReturnToMain.Width = 20;
		}

		private void ReturnToMain_MouseLeave(object sender, MouseEventArgs e)
		{
			ReturnToMain.Width = 10;
		}

		private void ReturnToMain_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Selecting index 0 changes the selection, so MobsPanel_SelectionChanged then runs and
			// hides the strip again.
			MobsPanel.SelectedIndex = 0;
		}

		private void MobHealth_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// The explicit conversion from double? keeps null as null, so clearing the numeric box
			// stores null in Health instead of zero.
			_mobs.Health = (float?) MobHealth.Value;
			ResultChanged();
		}

		private void MobHealthAbsorption_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_mobs.AbsorptionAmount = (float?)MobHealthAbsorption.Value;
			ResultChanged();
		}

		private void MobHurtTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// Converting double to short drops any fractional part, so a value of 3.7 is stored as
			// 3.
			_mobs.HurtTime = (short?)MobHurtTime.Value;
			ResultChanged();
		}

		private void MobDeathTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_mobs.DeathTime = (short?)MobDeathTime.Value;
			ResultChanged();
		}

		private void MobDeathLootTable_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Text is copied on every keystroke, so an empty box stores an empty string, not null.
			_mobs.DeathLootTable = MobDeathLootTable.Text;
			ResultChanged();
		}

		private void MobDeathLootTableSeed_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// The seed passes through a double first, and doubles above 2^53 cannot hold every
			// whole number, so very large seeds may not keep their exact value.
			_mobs.DeathLootTableSeed = (long?)MobDeathLootTableSeed.Value;
			ResultChanged();
		}

		private void MobTeam_TextChanged(object sender, TextChangedEventArgs e)
		{
			_mobs.Team = MobTeam.Text;
			ResultChanged();
		}

		private void MobFallFlying_Click(object sender, RoutedEventArgs e)
		{
			// IsChecked is bool?, so comparing with true treats both false and the indeterminate
			// null as unchecked.
			if (MobFallFlying.IsChecked == true)
			{
				_mobs.FallFlying = true;
			}
			else
			{
				// Unchecked is stored as null rather than false.
				_mobs.FallFlying = null;
			}
			ResultChanged();
		}

		private void MobAttributes_Click(object sender, RoutedEventArgs e)
		{
			if (MobAttributes.IsChecked == true)
			{
				// Owner is set to this window, which keeps the child window tied to its owner.
				var win = new Attribute
				{
					Owner = this
				};
				// The current attributes are passed in on Loaded, so the child window's controls
				// already exist when they are filled.
				win.Loaded += (o, args) =>
				{
					win.SetAttributes(_attributes);
				};
				// Show is modeless and returns at once, so _attributes is replaced only when the
				// child window closes, and ResultChanged runs again at that point.
				win.Closed += (o, args) =>
				{
					_attributes = win.GetAttributes();
					ResultChanged();
				};
				win.Show();
			}
			else
			{
				// Unchecking leaves _attributes unchanged and only calls ResultChanged.
				ResultChanged();
			}
		}

		private void MobActiveEffects_Click(object sender, RoutedEventArgs e)
		{
			if (MobActiveEffects.IsChecked == true)
			{
				var win = new Potion
				{
					Owner = this
				};
				// This follows the same pattern as the attributes window: the current _effects are
				// handed over on Loaded and replaced on close.
				win.Loaded += (o, args) =>
				{
					win.SetPotion(_effects);
				};
				win.Closed += (o, args) =>
				{
					_effects = win.GetResult();
					ResultChanged();
				};
				win.Show();
			}
			else
			{
				// Unchecking leaves _effects as they were and only calls ResultChanged.
				ResultChanged();
			}
		}

		private void MobCanPickUpLoot_Click(object sender, RoutedEventArgs e)
		{
			if (MobCanPickUpLoot.IsChecked == true)
			{
				_mobs.CanPickUpLoot = true;
			}
			else
			{
				// As with FallFlying, unchecked or indeterminate is stored as null, not false.
				_mobs.CanPickUpLoot = null;
			}
			ResultChanged();
		}
	}
}
