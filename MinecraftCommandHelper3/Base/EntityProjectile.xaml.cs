/*
 * Code-behind for a MahApps Metro window that edits the data of a projectile entity and shows the
 * generated text live. Each control handler writes its value into one of several per-kind part
 * objects held in fields, then calls ResultChanged. ResultChanged attaches the optional nested
 * items, folds every part into the shared UniversalProjectiles (storing null for parts that report
 * IsEmpty), and renders the whole aggregate through FuncUniversalProjectiles.Projectiles into
 * ResultOut. On load, only the panels matching the entity kind given to the constructor are shown.
 * Callers may seed the window with SetResult and read the aggregate back with GetResult; Item and
 * Potion sub-windows open non-modally and their results are taken in when they close.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MahApps.Metro.Controls;
using MinecraftCommandHelper3.Command;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Function.Entity;
using MinecraftCommandHelper3Core.Util;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Base.Entity.Projectile;
using Item = MinecraftCommandHelper3.Command.Item;
using ProjectilePotion = MinecraftCommandHelper3Core.Base.Entity.Projectile.Potion;

namespace MinecraftCommandHelper3.Base
{
	/// <inheritdoc />
	/// <summary>
	/// EntityProjectile.xaml 的交互逻辑
	/// </summary>
	public partial class EntityProjectile
	{
		/// <summary>
		/// Fixed at construction and defaulting to arrow; MetroWindow_Loaded uses it to pick which
		/// panels are visible.
		/// </summary>
		private readonly EnumEntities _entities;
		/// <summary>
		/// Aggregate handed out by GetResult; ResultChanged rewrites every part property on it, so
		/// an empty part appears here as null.
		/// </summary>
		private UniversalProjectiles _projectiles = new UniversalProjectiles();
		/// <summary>
		/// The working part objects below outlive their null slot in the aggregate, so values
		/// entered earlier survive while a part is empty or its checkbox is off.
		/// </summary>
		private Projectiles _projectile = new Projectiles();
		/// <summary>
		/// Kept even while ArrowPotion is unchecked; ResultChanged attaches it to _arrow.Tag only
		/// while that box is checked.
		/// </summary>
		private ItemPotion _arrowPotion = new ItemPotion();
		private Arrow _arrow = new Arrow();
		private ArrowSpectral _arrowSpectral = new ArrowSpectral();
		private Fireball _fireball = new Fireball();
		private ItemSlot _fireballItem = new ItemSlot();
		private LlamaSpit _llamaSpit = new LlamaSpit();
		private PotionSlot _potionItem = new PotionSlot();
		private ProjectilePotion _potion = new ProjectilePotion();
		private ShulkerBullet _shulkerBullet = new ShulkerBullet();
		private Trident _trident = new Trident();
		private ItemSlot _tridentItem = new ItemSlot();

		public EntityProjectile(EnumEntities entities = EnumEntities.arrow)
		{
			InitializeComponent();
			_entities = entities;
		}

		/// <summary>
		/// Returns the live instance this window keeps mutating, so it reflects the state after the
		/// most recent ResultChanged.
		/// </summary>
		public UniversalProjectiles GetResult()
		{
			return _projectiles;
		}

		/// <summary>
		/// Adopts the caller's parts one by one, keeping the defaults for null ones, and syncs the
		/// four nested-item checkboxes; projectiles must not be null. Setting IsChecked in code
		/// does not raise Click, so ResultOut is not refreshed here, and later edits mutate the
		/// caller's own object.
		/// </summary>
		public void SetResult(UniversalProjectiles projectiles)
		{
			if (projectiles.ShulkerBullet != null)
				_shulkerBullet = projectiles.ShulkerBullet;
			if (projectiles.Potion != null)
			{
				_potion = projectiles.Potion;
				// A missing nested value keeps the previous working item but clears the checkbox,
				// so that item is ignored until the box is ticked again.
				if (_potion.TagPotion != null)
					_potionItem = _potion.TagPotion;
				EggPotion.IsChecked = _potion.TagPotion != null;
			}
			if (projectiles.LlamaSpit != null)
				_llamaSpit = projectiles.LlamaSpit;
			if (projectiles.Fireball != null)
			{
				_fireball = projectiles.Fireball;
				if (_fireball.Item != null)
					_fireballItem = _fireball.Item;
				FireballItem.IsChecked = _fireball.Item != null;
			}
			if (projectiles.ArrowSpectral != null)
				_arrowSpectral = projectiles.ArrowSpectral;
			if (projectiles.Arrow != null)
			{
				_arrow = projectiles.Arrow;
				if (_arrow.Tag != null)
					_arrowPotion = _arrow.Tag;
				ArrowPotion.IsChecked = _arrow.Tag != null;
			}
			if (projectiles.Trident != null)
			{
				_trident = projectiles.Trident;
				if (_trident.TridentItem != null)
					_tridentItem = _trident.TridentItem;
				TridentItem.IsChecked = _trident.TridentItem != null;
			}
			if (projectiles.Projectiles != null)
				_projectile = projectiles.Projectiles;
			_projectiles = projectiles;
		}

		/// <summary>
		/// Each nested value is attached or detached before IsEmpty runs on its parent part, so
		/// emptiness is judged with the current checkbox state.
		/// </summary>
		private void ResultChanged()
		{
			_projectiles.ShulkerBullet = _shulkerBullet.IsEmpty() ? null : _shulkerBullet;
			_potion.TagPotion = EggPotion.IsChecked.Value ? _potionItem : null;
			_projectiles.Potion = _potion.IsEmpty() ? null : _potion;
			_projectiles.LlamaSpit = _llamaSpit.IsEmpty() ? null : _llamaSpit;
			_fireball.Item = FireballItem.IsChecked.Value ? _fireballItem : null;
			_projectiles.Fireball = _fireball.IsEmpty() ? null : _fireball;
			_projectiles.ArrowSpectral = _arrowSpectral.IsEmpty() ? null : _arrowSpectral;
			_arrow.Tag = ArrowPotion.IsChecked.Value ? _arrowPotion : null;
			_projectiles.Arrow = _arrow.IsEmpty() ? null : _arrow;
			_trident.TridentItem = TridentItem.IsChecked.Value ? _tridentItem : null;
			_projectiles.Trident = _trident.IsEmpty() ? null : _trident;
			_projectiles.Projectiles = _projectile.IsEmpty() ? null : _projectile;
			// The output is rebuilt from the whole aggregate on every edit, not patched
			// incrementally.
			ResultOut.Text = FuncUniversalProjectiles.Projectiles(_projectiles);
		}

		/// <summary>
		/// Starts with all six panels hidden, then reveals only the matching ones; a trident shows
		/// both the Arrow and Trident panels, and an unlisted kind leaves all six hidden.
		/// </summary>
		private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
		{
			Arrow.Visibility = Visibility.Collapsed;
			Fireball.Visibility = Visibility.Collapsed;
			LlamaSpit.Visibility = Visibility.Collapsed;
			Egg.Visibility = Visibility.Collapsed;
			Bullet.Visibility = Visibility.Collapsed;
			Trident.Visibility = Visibility.Collapsed;
			switch (_entities)
			{
				case EnumEntities.arrow:
				case EnumEntities.spectral_arrow:
					Arrow.Visibility = Visibility.Visible;
					break;
				case EnumEntities.small_fireball:
                case EnumEntities.dragon_fireball:
                case EnumEntities.fireball:
                case EnumEntities.wither_skull:
					Fireball.Visibility = Visibility.Visible;
					break;
				case EnumEntities.llama_spit:
					LlamaSpit.Visibility = Visibility.Visible;
					break;
				case EnumEntities.snowball:
                case EnumEntities.egg:
                case EnumEntities.ender_pearl:
                case EnumEntities.experience_bottle:
                case EnumEntities.potion:
                    Egg.Visibility = Visibility.Visible;
					break;
				case EnumEntities.shulker_bullet:
					Bullet.Visibility = Visibility.Visible;
					break;
				case EnumEntities.trident:
					Arrow.Visibility = Visibility.Visible;
					Trident.Visibility = Visibility.Visible;
					break;
			}
		}

		private void MobsPanel_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The return strip appears only once a tab other than the first one is selected.
			ReturnToMain.Visibility = MobsPanel.SelectedIndex == 0 ? Visibility.Collapsed : Visibility.Visible;
		}

		private void ReturnToMain_MouseEnter(object sender, MouseEventArgs e)
		{
			// Widens from 10 to 20 while hovered; MouseLeave narrows it back.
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

		private void X_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// The cast from double? to int? truncates toward zero: 3.7 becomes 3 and -3.7 becomes
			// -3, while an empty box stays null.
			_projectile.XTile = (int?)X.Value;
			ResultChanged();
		}

		private void Y_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_projectile.YTile = (int?)Y.Value;
			ResultChanged();
		}

		private void Z_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_projectile.ZTile = (int?)Z.Value;
			ResultChanged();
		}

		/// <summary>
		/// When checked, an Item picker opens with no seed, and the id it returns on close becomes
		/// the block state name. Unchecking clears the block state immediately.
		/// </summary>
		private void InBlockStateBlockName_Click(object sender, RoutedEventArgs e)
		{
			if (InBlockStateBlockName.IsChecked.Value)
			{
				var itemBox = new Item { Owner = this };
				itemBox.Closed += (o, args) =>
				{
					_projectile.InBlockState = new BlockState { Name = itemBox.GetResult().Id };
					ResultChanged();
				};
				itemBox.Show();
			}
			else
			{
				_projectile.InBlockState = null;
				ResultChanged();
			}
		}

		private void ArrowShake_Click(object sender, RoutedEventArgs e)
		{
			// Unchecked stores null rather than false, which leaves the flag unset in the part.
			if (ArrowShake.IsChecked.Value) _arrow.Shake = true;
			else _arrow.Shake = null;
			ResultChanged();
		}

		private void ArrowPlayer_Click(object sender, RoutedEventArgs e)
		{
			if (ArrowPlayer.IsChecked.Value) _arrow.Player = true;
			else _arrow.Player = null;
			ResultChanged();
		}

		private void ArrowInGround_Click(object sender, RoutedEventArgs e)
		{
			if (ArrowInGround.IsChecked.Value) _arrow.InGround = true;
			else _arrow.InGround = null;
			ResultChanged();
		}

		private void ArrowCrit_Click(object sender, RoutedEventArgs e)
		{
			if (ArrowCrit.IsChecked.Value) _arrow.Crit = true;
			else _arrow.Crit = null;
			ResultChanged();
		}

		private void ArrowPickup_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// The cast narrows to byte?, so 2.0 becomes 2.
			_arrow.Pickup = (byte?)ArrowPickup.Value;
			ResultChanged();
		}

		private void ArrowLife_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_arrow.Life = (short?)ArrowLife.Value;
			ResultChanged();
		}

		private void ArrowDamage_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// Damage is passed through as double without any cast.
			_arrow.Damage = ArrowDamage.Value;
			ResultChanged();
		}

		private void ArrowDuration_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// Duration belongs to the separate spectral-arrow part, not to _arrow.
			_arrowSpectral.Duration = (int?)ArrowDuration.Value;
			ResultChanged();
		}

		/// <summary>
		/// Checking opens the Potion window seeded with the working potion, and the result replaces
		/// _arrowPotion when the window closes. Unchecking only refreshes, which drops the tag from
		/// _arrow but keeps _arrowPotion for the next check.
		/// </summary>
		private void ArrowPotion_Click(object sender, RoutedEventArgs e)
		{
			if (ArrowPotion.IsChecked.Value)
			{
				var potionbox = new Potion { Owner = this };
				potionbox.Loaded += (o, args) =>
				{
					if (_arrowPotion != null)
						potionbox.SetPotion(_arrowPotion);
				};
				potionbox.Closed += (o, args) =>
				{
					_arrowPotion = potionbox.GetResult();
					ResultChanged();
				};
				potionbox.Show();
			}
			else
			{
				ResultChanged();
			}
		}

		private void ArrowShotFromCrossbow_Click(object sender, RoutedEventArgs e)
		{
			// The bool? is passed straight through, so unchecked stores false, unlike the Click
			// handlers above, which store null.
			_arrow.ShotFromCrossbow = ArrowShotFromCrossbow.IsChecked;
			ResultChanged();
		}

		private void ArrowPierceLevel_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_arrow.PierceLevel = (byte?)ArrowPierceLevel.Value;
			ResultChanged();
		}

		private void ArrowSoundEvent_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Blank or whitespace-only text is stored as null instead of an empty string.
			_arrow.SoundEvent = string.IsNullOrWhiteSpace(ArrowSoundEvent.Text) ? null : ArrowSoundEvent.Text;
			ResultChanged();
		}

		private void ArrowOwner_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Uses the single-string UuidLeastMost constructor, unlike the four-line UUID boxes
			// below.
			_arrow.Owner = string.IsNullOrWhiteSpace(ArrowOwner.Text) ? null : new UuidLeastMost(ArrowOwner.Text);
			ResultChanged();
		}

		private void DirectionX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// Direction and power values go to the fireball part as double? without conversion.
			_fireball.DirectionX = DirectionX.Value;
			ResultChanged();
		}

		private void DirectionY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_fireball.DirectionY = DirectionY.Value;
			ResultChanged();
		}

		private void DirectionZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_fireball.DirectionZ = DirectionZ.Value;
			ResultChanged();
		}

		private void PowerX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_fireball.PowerX = PowerX.Value;
			ResultChanged();
		}

		private void PowerY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_fireball.PowerY = PowerY.Value;
			ResultChanged();
		}

		private void PowerZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_fireball.PowerZ = PowerZ.Value;
			ResultChanged();
		}

		private void FireballLife_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// Life and ExplosionPower are truncated to int? the same way as the tile coordinates.
			_fireball.Life = (int?)FireballLife.Value;
			ResultChanged();
		}

		private void ExplosionPower_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_fireball.ExplosionPower = (int?)ExplosionPower.Value;
			ResultChanged();
		}

		private void FireballItem_Click(object sender, RoutedEventArgs e)
		{
			if (FireballItem.IsChecked.Value)
			{
				var itembox = new Item { Owner = this };
				// Seeds the picker with the working fireball item so earlier edits are shown
				// again.
				itembox.Loaded += (o, args) => { itembox.SetResult(_fireballItem); };
				itembox.Closed += (o, args) =>
				{
					_fireballItem = itembox.GetResult();
					ResultChanged();
				};
				itembox.Show();
			}
			else
			{
				ResultChanged();
			}
		}

		private void LlamaUuidBox_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Marking the event handled stops the TextBox's own right-button handling from
			// running. Setting Text then raises TextChanged, which parses the four generated
			// numbers.
			e.Handled = true;
			var uuid = Uuid.GenerateInt();
			LlamaUuidBox.Text = $"{uuid[0]}\r\n" + $"{uuid[1]}\r\n" + $"{uuid[2]}\r\n" + $"{uuid[3]}";
		}

		private void LlamaUuidBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Removing \r and splitting on \n turns "1\r\n2\r\n3\r\n4" into the array
			// ["1","2","3","4"] for the array constructor.
			_llamaSpit.UuidLeastMost = string.IsNullOrWhiteSpace(LlamaUuidBox.Text) ? null :
				new UuidLeastMost(LlamaUuidBox.Text.Replace("\r", "").Split('\n'));

			ResultChanged();
		}

		private void EggShake_Click(object sender, RoutedEventArgs e)
		{
			if (EggShake.IsChecked.Value) _potion.Shake = true;
			else _potion.Shake = null;
			ResultChanged();
		}

		/// <summary>
		/// The Item window works on ItemSlot, so the PotionSlot is copied into one and back again.
		/// Only Potion, CustomPotionEffects and CustomPotionColor cross over in either direction,
		/// so any other tag data set in the picker is dropped.
		/// </summary>
		private void EggPotion_Click(object sender, RoutedEventArgs e)
		{
			if (EggPotion.IsChecked.Value)
			{
				var itembox = new Item { Owner = this };
				itembox.Loaded += (o, args) =>
				{
					var slot = new ItemSlot
					{
						Count = _potionItem.Count,
						Id = _potionItem.Id == 0 ? EnumItems.potion : _potionItem.Id,
						Slot = _potionItem.Slot
					};
					if (_potionItem.Tag != null)
					{
						var tag = new MinecraftCommandHelper3Core.Base.Item
						{
							Potion = _potionItem.Tag.Potion,
							CustomPotionEffects = _potionItem.Tag.CustomPotionEffects,
							CustomPotionColor = _potionItem.Tag.CustomPotionColor
						};
						slot.Tag = tag;
					}
					itembox.SetResult(slot);
					// Puts focus on the picker's Potion control so the user can start editing the
					// potion straight away.
					itembox.Potion.Focus();
				};
				itembox.Closed += (o, args) =>
				{
					var result = itembox.GetResult();
					// Copies into the existing _potionItem instance instead of replacing it, so
					// _potion.TagPotion, which may reference the same object, sees the change.
					_potionItem.Count = result.Count;
					_potionItem.Id = result.Id;
					_potionItem.Slot = result.Slot;
					if (result.Tag == null)
					{
						_potionItem.Tag = null;
					}
					else
					{
						var tag = new ItemPotion
						{
							Potion = result.Tag.Potion,
							CustomPotionEffects = result.Tag.CustomPotionEffects,
							CustomPotionColor = result.Tag.CustomPotionColor
						};
						_potionItem.Tag = tag;
					}

					ResultChanged();
				};
				itembox.Show();
			}
			else
			{
				ResultChanged();
			}
		}

		private void EggOwner_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Blank text removes the owner; any other text goes to the single-string UuidLeastMost
			// constructor.
			_potion.Owner = string.IsNullOrWhiteSpace(EggOwner.Text) ? null : new UuidLeastMost(EggOwner.Text);
			ResultChanged();
		}

		private void BulletOwnerUuidBox_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			e.Handled = true;
			var uuid = Uuid.GenerateInt();
			BulletOwnerUuidBox.Text = $"{uuid[0]}\r\n" + $"{uuid[1]}\r\n" + $"{uuid[2]}\r\n" + $"{uuid[3]}";
		}

		private void BulletOwnerUuidBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Parsed the same way as the llama spit UUID: one number per line, and blank text
			// gives null.
			_shulkerBullet.Owner = string.IsNullOrWhiteSpace(BulletOwnerUuidBox.Text) ? null :
				new UuidLeastMost(BulletOwnerUuidBox.Text.Replace("\r", "").Split('\n'));

			ResultChanged();
		}

		private void BulletTargetUuidBox_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			e.Handled = true;
			var uuid = Uuid.GenerateInt();
			BulletTargetUuidBox.Text = $"{uuid[0]}\r\n" + $"{uuid[1]}\r\n" + $"{uuid[2]}\r\n" + $"{uuid[3]}";
		}

		private void BulletTargetUuidBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			_shulkerBullet.Target = string.IsNullOrWhiteSpace(BulletTargetUuidBox.Text) ? null :
				new UuidLeastMost(BulletTargetUuidBox.Text.Replace("\r", "").Split('\n'));

			ResultChanged();
		}

		private void BulletX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// The X, Y and Z boxes feed Txd, Tyd and Tzd on the shulker bullet part, unconverted.
			_shulkerBullet.Txd = BulletX.Value;
			ResultChanged();
		}

		private void BulletY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_shulkerBullet.Tyd = BulletY.Value;
			ResultChanged();
		}

		private void BulletZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			_shulkerBullet.Tzd = BulletZ.Value;
			ResultChanged();
		}

		private void BulletStep_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
		{
			// Steps is truncated to int? like the other whole-number fields.
			_shulkerBullet.Steps = (int?)BulletStep.Value;
			ResultChanged();
		}

		private void TridentItem_Click(object sender, RoutedEventArgs e)
		{
			if (TridentItem.IsChecked.Value)
			{
				var itemBox = new Item { Owner = this };
				itemBox.Loaded += (o, args) =>
				{
					// The trident default is written into _tridentItem itself, so it persists even
					// if the picker is closed without changes.
					if (_tridentItem.Id == 0)
						_tridentItem.Id = EnumItems.trident;
					itemBox.SetResult(_tridentItem);
				};
				itemBox.Closed += (o, args) =>
				{
					_tridentItem = itemBox.GetResult();
					ResultChanged();
				};
				itemBox.Show();
			}
			else
			{
				ResultChanged();
			}
		}

		private void TridentDealtDamage_Click(object sender, RoutedEventArgs e)
		{
			// As with ShotFromCrossbow, unchecked stores false rather than null.
			_trident.DealtDamage = TridentDealtDamage.IsChecked;
			ResultChanged();
		}
	}
}
