/*
 * Event handlers for the furnace, hopper, jukebox, lectern, piston, sign, skull, spawner and
 * structure-block sections of the BlockEntity window. Each handler copies a control's value into a
 * per-block model field or list, then calls ResultChanged so the output is rebuilt. Nested editors
 * (Tellraw, Item, Summon, SkullOwner) open modeless with this window as owner. A Loaded handler
 * seeds most of them with the stored value, and a Closed handler writes GetResult back and calls
 * ResultChanged. Spawner entries are built up in _spawnerTempPotential and reach
 * _spawnerPotentials only through the add button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Util;
using MinecraftCommandHelper3.Command;
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Other.Base;
using MahApps.Metro.Controls.Dialogs;

namespace MinecraftCommandHelper3.Base
{
	public partial class BlockEntity
	{
		#region Furnace
		/// <summary>
		/// Builds a FurnaceRecipe from the two inputs and appends it to _furnaceRecipes, then
		/// clears both inputs for the next entry. A blank or whitespace-only location is stored as
		/// null rather than as an empty string.
		/// </summary>
		private void FurnaceRecipeAddBtn_Click(object sender, RoutedEventArgs e)
		{
			var v = new FurnaceRecipe()
			{
				RecipeLocationN = string.IsNullOrWhiteSpace(FurnaceRecipeLocation.Text) ? null : FurnaceRecipeLocation.Text,
				RecipeAmountN = (int?)FurnaceRecipeAmount.Value,
			};
			_furnaceRecipes.Add(v);
			FurnaceRecipeLocation.Text = null;
			// Values were already copied into the recipe, so clearing the inputs here does not
			// change the entry just added.
			FurnaceRecipeAmount.Value = null;
			ResultChanged();
		}

		/// <summary>
		/// Removes by the list box's selected index, so the list box items must stay in the same
		/// order as _furnaceRecipes. An index of -1 means nothing is selected and nothing is
		/// removed, but ResultChanged still runs.
		/// </summary>
		private void FurnaceRecipeRemoveBtn_Click(object sender, RoutedEventArgs e)
		{
			if (FurnaceRecipeListbox.SelectedIndex != -1)
			{
				_furnaceRecipes.RemoveAt(FurnaceRecipeListbox.SelectedIndex);
			}
			ResultChanged();
		}
		#endregion

		#region Hopper
		/// <summary>
		/// Right-clicking the custom-name box opens the Tellraw editor. It is seeded only when a
		/// name already exists, so a first open starts blank.
		/// </summary>
		private void HopperCustomName_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			Tellraw tellrawBox = new Tellraw
			{
				Owner = this,
			};
			tellrawBox.Loaded += (o, args) =>
			{
				if (_hopper.CustomName != null)
				{
					tellrawBox.SetResult(_hopper.CustomName);
				}
			};
			tellrawBox.Closed += (o, args) =>
			{
				// Runs on every close, so whatever GetResult returns replaces any earlier name.
				_hopper.CustomName = tellrawBox.GetResult();
				ResultChanged();
			};
			tellrawBox.Show();
		}

		/// <summary>
		/// Clears any typed text at once, so the box cannot be edited by typing and the name can
		/// only be set through the right-click editor.
		/// </summary>
		private void HopperCustomName_TextChanged(object sender, TextChangedEventArgs e) => HopperCustomName.Text = string.Empty;

		private void HopperLock_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Stores the text as typed, so an emptied box leaves an empty string rather than null.
			_hopper.Lock = HopperLock.Text;
			ResultChanged();
		}

		private void HopperTransferCooldown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// The cast truncates toward zero, so 2.9 becomes 2; a null box gives null.
			_hopper.TransferCooldown = (int?)HopperTransferCooldown.Value;
			ResultChanged();
		}

		private void HopperLoottable_TextChanged(object sender, TextChangedEventArgs e)
		{
			_hopper.LootTable = HopperLoottable.Text;
			ResultChanged();
		}

		private void HopperLoottableSeed_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// The seed is cast to long?, so an empty box leaves LootTableSeed null.
			_hopper.LootTableSeed = (long?)HopperLoottableSeed.Value;
			ResultChanged();
		}

		/// <summary>
		/// Checking the box opens the Item editor for slot 0, seeded with _hopper0. Unchecking
		/// leaves _hopper0 untouched and only calls ResultChanged.
		/// </summary>
		private void Hopper0_Click(object sender, RoutedEventArgs e)
		{
			if (Hopper0.IsChecked.Value)
			{
				Item itemBox = new Item
				{
					Owner = this,
				};
				itemBox.Loaded += (o, args) =>
				{
					itemBox.SetResult(_hopper0);
					// Hopper0 through Hopper4 pass slots 0 to 4 here, one per handler.
					itemBox.SetSlot(0);
				};
				itemBox.Closed += (o, args) =>
				{
					_hopper0 = itemBox.GetResult();
					ResultChanged();
				};
				itemBox.Show();
			}
			else ResultChanged();
		}

		/// <summary>
		/// Same flow as Hopper0_Click, using _hopper1 and slot 1.
		/// </summary>
		private void Hopper1_Click(object sender, RoutedEventArgs e)
		{
			if (Hopper1.IsChecked.Value)
			{
				Item itemBox = new Item
				{
					Owner = this,
				};
				itemBox.Loaded += (o, args) =>
				{
					itemBox.SetResult(_hopper1);
					itemBox.SetSlot(1);
				};
				itemBox.Closed += (o, args) =>
				{
					_hopper1 = itemBox.GetResult();
					ResultChanged();
				};
				itemBox.Show();
			}
			else ResultChanged();
		}

		/// <summary>
		/// Same flow as Hopper0_Click, using _hopper2 and slot 2.
		/// </summary>
		private void Hopper2_Click(object sender, RoutedEventArgs e)
		{
			if (Hopper2.IsChecked.Value)
			{
				Item itemBox = new Item
				{
					Owner = this,
				};
				itemBox.Loaded += (o, args) =>
				{
					itemBox.SetResult(_hopper2);
					itemBox.SetSlot(2);
				};
				itemBox.Closed += (o, args) =>
				{
					_hopper2 = itemBox.GetResult();
					ResultChanged();
				};
				itemBox.Show();
			}
			else ResultChanged();
		}

		/// <summary>
		/// Same flow as Hopper0_Click, using _hopper3 and slot 3.
		/// </summary>
		private void Hopper3_Click(object sender, RoutedEventArgs e)
		{
			if (Hopper3.IsChecked.Value)
			{
				Item itemBox = new Item
				{
					Owner = this,
				};
				itemBox.Loaded += (o, args) =>
				{
					itemBox.SetResult(_hopper3);
					itemBox.SetSlot(3);
				};
				itemBox.Closed += (o, args) =>
				{
					_hopper3 = itemBox.GetResult();
					ResultChanged();
				};
				itemBox.Show();
			}
			else ResultChanged();
		}

		/// <summary>
		/// Same flow as Hopper0_Click, using _hopper4 and slot 4.
		/// </summary>
		private void Hopper4_Click(object sender, RoutedEventArgs e)
		{
			if (Hopper4.IsChecked.Value)
			{
				Item itemBox = new Item
				{
					Owner = this,
				};
				itemBox.Loaded += (o, args) =>
				{
					itemBox.SetResult(_hopper4);
					itemBox.SetSlot(4);
				};
				itemBox.Closed += (o, args) =>
				{
					_hopper4 = itemBox.GetResult();
					ResultChanged();
				};
				itemBox.Show();
			}
			else ResultChanged();
		}
		#endregion

		#region Jukebox
		/// <summary>
		/// Same check-to-edit flow as the hopper slots, but no slot number is passed to the editor.
		/// </summary>
		private void Jukebox_Click(object sender, RoutedEventArgs e)
		{
			if (Jukebox.IsChecked.Value)
			{
				Item itemBox = new Item
				{
					Owner = this,
				};
				itemBox.Loaded += (o, args) =>
				{
					itemBox.SetResult(_jukeboxItem);
				};
				itemBox.Closed += (o, args) =>
				{
					_jukeboxItem = itemBox.GetResult();
					ResultChanged();
				};
				itemBox.Show();
			}
			else ResultChanged();
		}
		#endregion

		#region Lectern
		private void LecternBook_Click(object sender, RoutedEventArgs e)
		{
			if (LecternBook.IsChecked.Value)
			{
				Item itemBox = new Item
				{
					Owner = this,
				};
				itemBox.Loaded += (o, args) =>
				{
					// An Id of 0 is treated as an unset item and defaulted to written_book, so the
					// editor opens on a book. This changes _lecternBook itself, even if the editor
					// is then closed without other changes.
					if (_lecternBook.Id == 0)
					{
						_lecternBook.Id = EnumItems.written_book;
					}
					itemBox.SetResult(_lecternBook);
				};
				itemBox.Closed += (o, args) =>
				{
					_lecternBook = itemBox.GetResult();
					ResultChanged();
				};
				itemBox.Show();
			}
			else ResultChanged();
		}

		private void LecternPage_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// The cast truncates toward zero, so 4.5 is stored as page 4.
			_lectern.Page = (int?)LecternPage.Value;
			ResultChanged();
		}
		#endregion

		#region Piston
		/// <summary>
		/// Right-clicking clears the selection. That raises SelectionChanged with index -1, which
		/// sets Facing to null.
		/// </summary>
		private void PistonFacing_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e) => PistonFacing.SelectedIndex = -1;

		private void PistonFacing_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (PistonFacing.SelectedIndex == -1)
			{
				_piston.Facing = null;
			}
			else
			{
				// Each combo item is expected to be an ObjList whose EnumValue is cast to
				// EnumFacing6.
				_piston.Facing = (EnumFacing6)((PistonFacing.SelectedItem as ObjList).EnumValue);
			}
			ResultChanged();
		}

		private void PistonProgress_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// Progress is kept as a nullable float; an empty box gives null.
			_piston.Progress = (float?)PistonProgress.Value;
			ResultChanged();
		}

		private void PistonExtending_Click(object sender, RoutedEventArgs e)
		{
			if (PistonExtending.IsChecked.Value)
			{
				// Extending is stored only as true or null, never false, so unchecking removes the
				// value instead of writing false.
				_piston.Extending = true;
			}
			else
			{
				_piston.Extending = null;
			}
			ResultChanged();
		}

		private void PistonSource_Click(object sender, RoutedEventArgs e)
		{
			if (PistonSource.IsChecked.Value)
			{
				// Same true-or-null rule as Extending.
				_piston.Source = true;
			}
			else
			{
				_piston.Source = null;
			}
			ResultChanged();
		}
		#endregion

		#region Sign
		/// <summary>
		/// Each of Sign0 to Sign3 edits one line through the Tellraw editor. Unlike the hopper
		/// custom name, the stored line is passed to SetResult even when it is null.
		/// </summary>
		private void Sign0_Click(object sender, RoutedEventArgs e)
		{	
			Tellraw tellrawBox;
			if (Sign0.IsChecked.Value)
			{
				tellrawBox = new Tellraw
				{
					Owner = this,
				};
				tellrawBox.Loaded += (o, args) =>
				{
					tellrawBox.SetResult(_sign0);
				};
				tellrawBox.Closed += (o, args) =>
				{
					_sign0 = tellrawBox.GetResult();
					ResultChanged();
				};
				tellrawBox.Show();
			}
			else ResultChanged();
		}

		/// <summary>
		/// Same flow as Sign0_Click, using _sign1.
		/// </summary>
		private void Sign1_Click(object sender, RoutedEventArgs e)
		{
			Tellraw tellrawBox;
			if (Sign1.IsChecked.Value)
			{
				tellrawBox = new Tellraw
				{
					Owner = this,
				};
				tellrawBox.Loaded += (o, args) =>
				{
					tellrawBox.SetResult(_sign1);
				};
				tellrawBox.Closed += (o, args) =>
				{
					_sign1 = tellrawBox.GetResult();
					ResultChanged();
				};
				tellrawBox.Show();
			}
			else ResultChanged();
		}

		/// <summary>
		/// Same flow as Sign0_Click, using _sign2.
		/// </summary>
		private void Sign2_Click(object sender, RoutedEventArgs e)
		{
			Tellraw tellrawBox;
			if (Sign2.IsChecked.Value)
			{
				tellrawBox = new Tellraw
				{
					Owner = this,
				};
				tellrawBox.Loaded += (o, args) =>
				{
					tellrawBox.SetResult(_sign2);
				};
				tellrawBox.Closed += (o, args) =>
				{
					_sign2 = tellrawBox.GetResult();
					ResultChanged();
				};
				tellrawBox.Show();
			}
			else ResultChanged();
		}

		/// <summary>
		/// Same flow as Sign0_Click, using _sign3.
		/// </summary>
		private void Sign3_Click(object sender, RoutedEventArgs e)
		{
			Tellraw tellrawBox;
			if (Sign3.IsChecked.Value)
			{
				tellrawBox = new Tellraw
				{
					Owner = this,
				};
				tellrawBox.Loaded += (o, args) =>
				{
					tellrawBox.SetResult(_sign3);
				};
				tellrawBox.Closed += (o, args) =>
				{
					_sign3 = tellrawBox.GetResult();
					ResultChanged();
				};
				tellrawBox.Show();
			}
			else ResultChanged();
		}

		/// <summary>
		/// Right-clicking clears the colour selection, which sets Color to null through
		/// SelectionChanged.
		/// </summary>
		private void SignColor_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e) => SignColor.SelectedIndex = -1;

		private void SignColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (SignColor.SelectedIndex != -1)
			{
				_sign.Color = (EnumColorTellraw)((SignColor.SelectedItem as ObjList).EnumValue);
			}
			else _sign.Color = null;
			ResultChanged();
		}
		#endregion

		#region Skull
		/// <summary>
		/// The SkullOwner editor has no Loaded handler, so it opens without the current
		/// _skullOwner, and its result replaces that value on close.
		/// </summary>
		private void Skull_Click(object sender, RoutedEventArgs e)
		{
			if (Skull.IsChecked.Value)
			{
				SkullOwner skullBox = new SkullOwner
				{
					Owner = this,
				};
				skullBox.Closed += (o, args) =>
				{
					_skullOwner = skullBox.GetResult();
					ResultChanged();
				};
				skullBox.Show();
			}
			else ResultChanged();
		}
		#endregion

		#region Spawner
		private void SpawnerSpawnCount_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// Spawner values are cast to short?, truncating fractions; an empty box gives null.
			_spawner.SpawnCount = (short?)SpawnerSpawnCount.Value;
			ResultChanged();
		}

		private void SpawnerSpawnRange_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_spawner.SpawnRange = (short?)SpawnerSpawnRange.Value;
			ResultChanged();
		}

		private void SpawnerDelay_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_spawner.Delay = (short?)SpawnerDelay.Value;
			ResultChanged();
		}

		private void SpawnerMinSpawnDelay_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_spawner.MinSpawnDelay = (short?)SpawnerMinSpawnDelay.Value;
			ResultChanged();
		}

		private void SpawnerMaxSpawnDelay_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e) 
		{
			_spawner.MaxSpawnDelay = (short?)SpawnerMaxSpawnDelay.Value;
			ResultChanged();
		}

		private void SpawnerMaxNearbyEntities_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_spawner.MaxNearbyEntities = (short?)SpawnerMaxNearbyEntities.Value;
			ResultChanged();
		}

		private void SpawnerRequiredPlayerRange_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_spawner.RequiredPlayerRange = (short?)SpawnerRequiredPlayerRange.Value;
			ResultChanged();
		}

		/// <summary>
		/// Writes only to the staged potential and does not call ResultChanged, because that
		/// potential is not yet part of the output. An empty box gives weight 1, and 3.7 gives 3.
		/// </summary>
		private void SpawnerWeight_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			if (!SpawnerWeight.Value.HasValue)
			{
				_spawnerTempPotential.Weight = 1;
			}
			else _spawnerTempPotential.Weight = (int)SpawnerWeight.Value.Value;
		}

		/// <summary>
		/// Acts only when the box becomes checked; unchecking neither edits the entity nor calls
		/// ResultChanged.
		/// </summary>
		private void SpawnerEntity_Click(object sender, RoutedEventArgs e)
		{
			Command.Summon summonBox;
			if (SpawnerEntity.IsChecked.Value)
			{
				summonBox = new Command.Summon
				{
					Owner = this,
				};
				summonBox.Loaded += (o, args) =>
				{
					if (_spawnerTempPotential.Entity != null)
					{
						// The staged entity is wrapped in a Summon object as its EntityTag, so the
						// editor reopens on the earlier choice.
						summonBox.SetResult(new MinecraftCommandHelper3Core.Other.Base.Summon
						{
							EntityTag = _spawnerTempPotential.Entity,
						});
					}
				};
				summonBox.Closed += (o, args) =>
				{
					var result = summonBox.GetResult();
					// Creates an EntityTag when none came back so that Id can be set. The chosen
					// entity from result.Entity is copied into the tag's Id, so the stored entity
					// carries its type.
					if (result.EntityTag == null)
					{
						result.EntityTag = new MinecraftCommandHelper3Core.Base.Entity.Entity();
					}
					result.EntityTag.Id = result.Entity;
					_spawnerTempPotential.Entity = result.EntityTag;
					ResultChanged();
				};
				summonBox.Show();
			}
		}

		private void SpawnerAddBtn_Click(object sender, RoutedEventArgs e)
		{
			// An entry is committed only when a weight is entered and an entity is checked;
			// otherwise the click does nothing.
			if (SpawnerWeight.Value != null)
			{
				if (SpawnerEntity.IsChecked.Value)
				{
					_spawnerPotentials.Add(_spawnerTempPotential);
					// A fresh SpawnPotential replaces the staged one, so later edits do not change
					// the entry just added to the list.
					_spawnerTempPotential = new SpawnPotential();
					SpawnerWeight.Value = null;
					// Setting IsChecked from code does not raise Click, so this reset does not
					// reopen the Summon editor.
					SpawnerEntity.IsChecked = false;
					ResultChanged();
				}
			}
		}

		private void SpawnerRemoveBtn_Click(object sender, RoutedEventArgs e)
		{
			// Removes by list box index, so the list box must mirror _spawnerPotentials in order.
			// With nothing selected, no regeneration happens.
			if (SpawnerResultListbox.SelectedIndex != -1)
			{
				_spawnerPotentials.RemoveAt(SpawnerResultListbox.SelectedIndex);
				ResultChanged();
			}
		}
		#endregion

		#region Structure Block
		private void StructureBlockName_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Name, author and metadata are stored exactly as typed, with an empty box giving an
			// empty string.
			_structureBlock.Name = StructureBlockName.Text;
			ResultChanged();
		}

		private void StructureBlockAuthor_TextChanged(object sender, TextChangedEventArgs e)
		{
			_structureBlock.Author = StructureBlockAuthor.Text;
			ResultChanged();
		}

		private void StructureBlockMetadata_TextChanged(object sender, TextChangedEventArgs e)
		{
			_structureBlock.Metadata = StructureBlockMetadata.Text;
			ResultChanged();
		}

		private void StructureBlockX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// Positions are truncated to int?; an empty box leaves the coordinate null.
			_structureBlock.PosX = (int?)StructureBlockX.Value;
			ResultChanged();
		}

		private void StructureBlockY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_structureBlock.PosY = (int?)StructureBlockY.Value;
			ResultChanged();
		}

		private void StructureBlockZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_structureBlock.PosZ = (int?)StructureBlockZ.Value;
			ResultChanged();
		}
		
		private void StructureBlockSizeX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// Sizes follow the same int? truncation as positions.
			_structureBlock.SizeX = (int?)StructureBlockSizeX.Value;
			ResultChanged();
		}

		private void StructureBlockSizeY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_structureBlock.SizeY = (int?)StructureBlockSizeY.Value;
			ResultChanged();
		}

		private void StructureBlockSizeZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_structureBlock.SizeZ = (int?)StructureBlockSizeZ.Value;
			ResultChanged();
		}

		/// <summary>
		/// Right-clicking clears the rotation, which sets Rotation to null through
		/// SelectionChanged.
		/// </summary>
		private void StructureBlockRotation_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e) => StructureBlockRotation.SelectedIndex = -1;

		private void StructureBlockRotation_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (StructureBlockRotation.SelectedIndex == -1)
			{
				_structureBlock.Rotation = null;
			}
			else
			{
				_structureBlock.Rotation = (EnumStructureBlockRotation)((StructureBlockRotation.SelectedItem as ObjList).EnumValue);
			}
			ResultChanged();
		}

		/// <summary>
		/// Same right-click clearing as rotation, setting Mirror to null.
		/// </summary>
		private void StructureBlockMirror_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e) => StructureBlockMirror.SelectedIndex = -1;

		private void StructureBlockMirror_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (StructureBlockMirror.SelectedIndex == -1)
			{
				_structureBlock.Mirror = null;
			}
			else
			{
				_structureBlock.Mirror = (EnumStructureBlockMirror)((StructureBlockMirror.SelectedItem as ObjList).EnumValue);
			}
			ResultChanged();
		}

		/// <summary>
		/// Right-clicking clears the mode selection, in the same way as rotation and mirror.
		/// </summary>
		private void StructureBlockMode_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e) => StructureBlockMode.SelectedIndex = -1;
		#endregion
	}
}
