/*
 * Builds a summon command in a WPF window. Each control's handler writes its value into one of two
 * shared objects: _summon holds the entity type and coordinates, and _entity holds the entity's
 * NBT data. The handler then calls ResultChanged, which attaches _entity only when it is non-empty
 * and regenerates the command text. Category-specific settings are edited in child windows that
 * store their results back on _entity when they close. Search, import, export and the passenger
 * preset return early when the configured account name is blank or equals one reserved value.
 */
using MahApps.Metro.Controls.Dialogs;
using MinecraftCommandHelper3.Base;
using MinecraftCommandHelper3Core;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Function;
using MinecraftCommandHelper3Core.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Linq;

namespace MinecraftCommandHelper3.Command
{
    /// <summary>
    /// Summon.xaml 的交互逻辑
    /// </summary>
    public partial class Summon
    {
        /// <summary>
        /// Command state that GetResult hands back. ResultChanged keeps its EntityTag in step with
        /// _entity, and FuncCmdSummon turns it into text.
        /// </summary>
        private MinecraftCommandHelper3Core.Other.Base.Summon _summon = new MinecraftCommandHelper3Core.Other.Base.Summon();
        /// <summary>
        /// NBT data edited by the form. It is a separate object from _summon so that an empty one
        /// can be left out of the command instead of producing an empty tag.
        /// </summary>
        private Entity                                        _entity = new Entity();

        /// <summary>
        /// Search text from the last search-window session, or null when the list is not filtered.
        /// ItemBoxTooltipChange uses it to choose between its two tooltip texts.
        /// </summary>
        private string _searchText = string.Empty;

        public Summon()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 载入保存的结果
        /// </summary>
        /// <param name="summon">保存的结果</param>
        public void SetResult(MinecraftCommandHelper3Core.Other.Base.Summon summon)
        {
            // Only fields are assigned here; the output text is rebuilt on the next ResultChanged
            // call.
            this._summon = summon;
            // When the saved command has no tag, the current _entity is kept. ResultChanged will
            // re-attach it if it is non-empty.
            if (summon.EntityTag != null)
            {
                this._entity = summon.EntityTag;
            }
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns>获取到的结果</returns>
        public MinecraftCommandHelper3Core.Other.Base.Summon GetResult()
        {
            return this._summon;
        }

        /// <summary>
        /// Central refresh that every editing handler calls after changing state. It decides
        /// whether the tag is included and rewrites the command shown in ResultOut.
        /// </summary>
        private void ResultChanged()
        {
            // IsEmpty decides inclusion, so a form left at its defaults yields a command without
            // NBT data instead of an empty tag.
            this._summon.EntityTag = this._entity.IsEmpty() ? null : this._entity;
            this.ResultOut.Text    = FuncCmdSummon.Summon(this._summon);
        }

        /// <summary>
        /// Fills both combo boxes once the window has loaded, using localized name/enum pairs.
        /// </summary>
        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (ObjList v in EnumEntitiesLang.GetName())
            {
                this.EntityBox.Items.Add(v);
            }

            // Selecting the first item fires EntityBox_SelectionChanged. That sets _summon.Entity
            // and produces the initial command text.
            this.EntityBox.SelectedIndex = 0;

            // No dimension is preselected, so DimensionVanilla stays null until the user picks
            // one.
            foreach (ObjList v in EnumDimensionVanillaLang.GetName())
            {
                this.Dimension.Items.Add(v);
            }
        }

        private void EntityBox_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Feature gate: a blank account name or the one reserved name gets an error dialog,
            // and no search window opens.
            if (string.IsNullOrWhiteSpace(Config.AccountName) || Config.AccountName == "PelreNix")
            {
                DialogManager.ShowMessageAsync(this, "错误", "搜索功能是捐助后开放的便捷功能。",
                  MessageDialogStyle.Affirmative, new MetroDialogSettings()
                  {
                      AffirmativeButtonText = "确认",
                      NegativeButtonText    = "取消",
                      AnimateShow           = true,
                  });
                return;
            }

            // The search window starts from the full entity list every time, not from the
            // currently filtered list.
            ObjListSearchWindow searchWindow = new ObjListSearchWindow(EnumEntitiesLang.GetName());

            // Results are read in Closed, and ShowDialog below blocks, so the combo box is
            // repopulated before this handler returns.
            searchWindow.Closed += (o, args) =>
            {
                List<ObjList> obj = searchWindow.SearchResult();
                // Outside search mode the stored text is null, so the tooltip goes back to the
                // unfiltered wording.
                this._searchText = searchWindow.IsSearchMode() ? searchWindow.SearchText() : null;

                // Clearing the items resets the selection to -1. The guard in
                // EntityBox_SelectionChanged ignores that, so the command is not rebuilt from a
                // missing item.
                this.EntityBox.Items.Clear();
                foreach (ObjList v in obj)
                {
                    this.EntityBox.Items.Add(v);
                }

                // Runs while the selection is still -1. For example, with zero results the tooltip
                // reads item -1 of -1. When results exist, the selection change below recomputes
                // it.
                this.ItemBoxTooltipChange();

                // Choosing index 0 fires SelectionChanged, which sets the entity type from the
                // first match. An empty result list leaves nothing selected and leaves
                // _summon.Entity unchanged.
                this.EntityBox.SelectedIndex = this.EntityBox.Items.Count > 0 ? 0 : -1;
            };
            searchWindow.ShowDialog();
        }

        /// <summary>
        /// Copies the chosen enum value into _summon, then refreshes the tooltip and the command.
        /// Index -1, caused by clearing or an empty search, is ignored.
        /// </summary>
        private void EntityBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.EntityBox.SelectedIndex != -1)
            {
                this._summon.Entity = (EnumEntities)((this.EntityBox.SelectedItem as ObjList).EnumValue);
                this.ItemBoxTooltipChange();
                this.ResultChanged();
            }
        }

        /// <summary>
        /// The shown position is the zero-based SelectedIndex out of Count - 1. For example, with 5
        /// items and the third selected it shows 2 of 4.
        /// </summary>
        private void ItemBoxTooltipChange()
        {
            this.EntityBox.ToolTip = string.IsNullOrWhiteSpace(this._searchText)
              ? $"选择实体，点击右侧图标打开对应类别的详细设置窗口\n第{this.EntityBox.SelectedIndex}/共{this.EntityBox.Items.Count - 1}个实体，右键以打开搜索模式"
              : $"选择实体，点击右侧图标打开对应类别的详细设置窗口\n正在搜索：{this._searchText} 第{this.EntityBox.SelectedIndex}/共{this.EntityBox.Items.Count - 1}个实体";
        }

        /// <summary>
        /// Opens the detail editor for the selected entity's category. Entity types not listed in
        /// any case do nothing when clicked.
        /// </summary>
        private void EntityBoxInBtn_Click(object sender, RoutedEventArgs e)
        {
            if (this.EntityBox.SelectedIndex != -1)
            {
                EnumEntities entity = (EnumEntities)((this.EntityBox.SelectedItem as ObjList).EnumValue);

                switch (entity)
                {
                    // Living mobs share the Mobs editor, which receives the entity type so it can
                    // adapt to the specific mob.
                    case EnumEntities.bat:
                    case EnumEntities.blaze:
                    case EnumEntities.cat:
                    case EnumEntities.cave_spider:
                    case EnumEntities.chicken:
                    case EnumEntities.cod:
                    case EnumEntities.cow:
                    case EnumEntities.creeper:
                    case EnumEntities.dolphin:
                    case EnumEntities.donkey:
                    case EnumEntities.drowned:
                    case EnumEntities.elder_guardian:
                    case EnumEntities.ender_dragon:
                    case EnumEntities.enderman:
                    case EnumEntities.endermite:
                    case EnumEntities.evoker:
                    case EnumEntities.ghast:
                    case EnumEntities.giant:
                    case EnumEntities.guardian:
                    case EnumEntities.horse:
                    case EnumEntities.husk:
                    case EnumEntities.illusioner:
                    case EnumEntities.iron_golem:
                    case EnumEntities.llama:
                    case EnumEntities.magma_cube:
                    case EnumEntities.mooshroom:
                    case EnumEntities.mule:
                    case EnumEntities.ocelot:
                    case EnumEntities.panda:
                    case EnumEntities.parrot:
                    case EnumEntities.phantom:
                    case EnumEntities.pig:
                    case EnumEntities.pillager:
                    case EnumEntities.polar_bear:
                    case EnumEntities.pufferfish:
                    case EnumEntities.rabbit:
                    case EnumEntities.ravager:
                    case EnumEntities.salmon:
                    case EnumEntities.sheep:
                    case EnumEntities.shulker:
                    case EnumEntities.silverfish:
                    case EnumEntities.skeleton:
                    case EnumEntities.skeleton_horse:
                    case EnumEntities.slime:
                    case EnumEntities.snowman:
                    case EnumEntities.spider:
                    case EnumEntities.squid:
                    case EnumEntities.stray:
                    case EnumEntities.tropical_fish:
                    case EnumEntities.turtle:
                    case EnumEntities.vex:
                    case EnumEntities.villager:
                    case EnumEntities.vindicator:
                    case EnumEntities.witch:
                    case EnumEntities.wither:
                    case EnumEntities.wither_skeleton:
                    case EnumEntities.wolf:
                    case EnumEntities.zombie:
                    case EnumEntities.zombie_horse:
                    case EnumEntities.zombified_piglin:
                    case EnumEntities.zombie_villager:
                    case EnumEntities.piglin:
                    case EnumEntities.bee:
                    case EnumEntities.trader_llama:
                    case EnumEntities.wandering_trader:
                    case EnumEntities.fox:
                    case EnumEntities.strider:
                    case EnumEntities.zoglin:
                    case EnumEntities.hoglin:
                        {
                            // Opened modelessly with Show and owned by this window, so it stays on
                            // top of the form while the form remains usable.
                            Base.Mobs uniMobBox = new Base.Mobs(entity)
                            {
                                Owner = this
                            };

                            // Prefills the editor from earlier settings in Loaded, after its
                            // controls exist, so reopening it does not lose prior edits.
                            uniMobBox.Loaded += (o, args) =>
                            {
                                if (this._entity.UniversalMobs != null)
                                {
                                    uniMobBox.SetResult(this._entity.UniversalMobs);
                                }
                            };

                            // An editor result that is empty is stored as null, which lets
                            // _entity.IsEmpty treat this category as unset.
                            uniMobBox.Closed += (o, args) =>
                            {
                                this._entity.UniversalMobs = uniMobBox.GetResult();
                                if (this._entity.UniversalMobs.IsEmpty())
                                {
                                    this._entity.UniversalMobs = null;
                                }

                                this.ResultChanged();
                            };
                            uniMobBox.Show();
                        }
                        break;
                    // Projectiles use the EntityProjectile editor; the result goes to
                    // UniversalProjectiles with the same load/close pattern.
                    case EnumEntities.snowball:
                    case EnumEntities.fireball:
                    case EnumEntities.small_fireball:
                    case EnumEntities.dragon_fireball:
                    case EnumEntities.wither_skull:
                    case EnumEntities.arrow:
                    case EnumEntities.egg:
                    case EnumEntities.spectral_arrow:
                    case EnumEntities.ender_pearl:
                    case EnumEntities.potion:
                    case EnumEntities.experience_bottle:
                    case EnumEntities.trident:
                    case EnumEntities.shulker_bullet:
                    case EnumEntities.llama_spit:
                        {
                            Base.EntityProjectile uniProjBox = new Base.EntityProjectile(entity)
                            {
                                Owner = this
                            };

                            uniProjBox.Loaded += (o, args) =>
                            {
                                if (this._entity.UniversalProjectiles != null)
                                {
                                    uniProjBox.SetResult(this._entity.UniversalProjectiles);
                                }
                            };

                            uniProjBox.Closed += (o, args) =>
                            {
                                this._entity.UniversalProjectiles = uniProjBox.GetResult();
                                if (this._entity.UniversalProjectiles.IsEmpty())
                                {
                                    this._entity.UniversalProjectiles = null;
                                }

                                this.ResultChanged();
                            };
                            uniProjBox.Show();
                        }
                        break;
                    // Boats and minecarts use the EntityVehicle editor, whose result is stored in
                    // UniversalVehicles.
                    case EnumEntities.boat:
                    case EnumEntities.minecart:
                    case EnumEntities.furnace_minecart:
                    case EnumEntities.chest_minecart:
                    case EnumEntities.tnt_minecart:
                    case EnumEntities.hopper_minecart:
                    case EnumEntities.spawner_minecart:
                    case EnumEntities.command_block_minecart:
                        {
                            Base.EntityVehicle uniVehicleBox = new Base.EntityVehicle(entity)
                            {
                                Owner = this
                            };

                            uniVehicleBox.Loaded += (o, args) =>
                            {
                                if (this._entity.UniversalVehicles != null)
                                {
                                    uniVehicleBox.SetResult(this._entity.UniversalVehicles);
                                }
                            };

                            uniVehicleBox.Closed += (o, args) =>
                            {
                                this._entity.UniversalVehicles = uniVehicleBox.GetResult();
                                if (this._entity.UniversalVehicles.IsEmpty())
                                {
                                    this._entity.UniversalVehicles = null;
                                }

                                this.ResultChanged();
                            };
                            uniVehicleBox.Show();
                        }
                        break;
                    // Remaining non-mob entities use the EntityOther editor, whose result is
                    // stored in UniversalOther.
                    case EnumEntities.area_effect_cloud:
                    case EnumEntities.armor_stand:
                    case EnumEntities.end_crystal:
                    case EnumEntities.evoker_fangs:
                    case EnumEntities.falling_block:
                    case EnumEntities.firework_rocket:
                    case EnumEntities.lightning_bolt:
                    case EnumEntities.tnt:
                    case EnumEntities.eye_of_ender:
                    case EnumEntities.item_frame:
                    case EnumEntities.item:
                    case EnumEntities.painting:
                    case EnumEntities.experience_orb:
                        {
                            Base.EntityOther uniOtherBox = new Base.EntityOther(entity)
                            {
                                Owner = this
                            };

                            uniOtherBox.Loaded += (o, args) =>
                            {
                                if (this._entity.UniversalOther != null)
                                {
                                    uniOtherBox.SetResult(this._entity.UniversalOther);
                                }
                            };

                            uniOtherBox.Closed += (o, args) =>
                            {
                                this._entity.UniversalOther = uniOtherBox.GetResult();
                                if (this._entity.UniversalOther.IsEmpty())
                                {
                                    this._entity.UniversalOther = null;
                                }

                                this.ResultChanged();
                            };
                            uniOtherBox.Show();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// A null value becomes 0.0. Otherwise the number is turned into text, any ".00" is removed
        /// (for example "3.00" becomes "3"), and the text is parsed back.
        /// </summary>
        private void X_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            this._summon.X = this.X.Value == null ? 0.0d : double.Parse(this.X.Value.Value.ToString().Replace(".00", ""));
            this.ResultChanged();
        }

        /// <summary>
        /// Marks the event handled so the right-click stops routing further. It then toggles
        /// NowCoord; a second right-click restores the previous mode.
        /// </summary>
        private void X_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled             = true;
            this._summon.NowCoord = !this._summon.NowCoord;
            this.ResultChanged();
        }

        private void Y_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            this._summon.Y = this.Y.Value == null ? 0.0d : double.Parse(this.Y.Value.Value.ToString().Replace(".00", ""));
            this.ResultChanged();
        }

        /// <summary>
        /// Same NowCoord toggle as on X; all three coordinate boxes share one flag.
        /// </summary>
        private void Y_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled             = true;
            this._summon.NowCoord = !this._summon.NowCoord;
            this.ResultChanged();
        }

        private void Z_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            this._summon.Z = this.Z.Value == null ? 0.0d : double.Parse(this.Z.Value.Value.ToString().Replace(".00", ""));
            this.ResultChanged();
        }

        /// <summary>
        /// Same NowCoord toggle as on X and Y.
        /// </summary>
        private void Z_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled             = true;
            this._summon.NowCoord = !this._summon.NowCoord;
            this.ResultChanged();
        }

        /// <summary>
        /// Imports an entity from a file saved by Save_Click. The same account-name gate applies.
        /// </summary>
        private void Read_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Config.AccountName) || Config.AccountName == "PelreNix")
            {
                DialogManager.ShowMessageAsync(this, "错误", "导入功能是捐助后开放的便捷功能。",
                  MessageDialogStyle.Affirmative, new MetroDialogSettings()
                  {
                      AffirmativeButtonText = "确认",
                      NegativeButtonText    = "取消",
                      AnimateShow           = true,
                  });
                return;
            }

            OpenFileDialog vDirDialog = new OpenFileDialog()
            {
                Multiselect       = false,
                InitialDirectory  = Config.FavoriteEntityPathDir,
                Filter            = @"Entity Files (*.entity)|*.entity|All Files (*.*)|*.*",
                FilterIndex       = 0,
                RestoreDirectory  = true,
            };

            if (vDirDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Files that deserialize to some other type are ignored without any message.
                    // Exceptions while reading are caught by the outer handler, which shows the
                    // load-failure dialog.
                    object o = StreamHelper.DeserializeObj(vDirDialog.FileName);
                    if (o.GetType() == typeof(Entity))
                    {
                        // Keeps the current entity so it can be put back if the filename cannot be
                        // mapped to an entity type.
                        Entity tempBac = this._entity;
                        try
                        {
                            this._entity = o as Entity;
                            string   fileName    = Path.GetFileNameWithoutExtension(vDirDialog.FileName);
                            // The entity type is taken from the text before the last underscore.
                            // For example, "cave_spider_<stamp>" gives "cave_spider". A name with
                            // no underscore makes Substring throw, and the inner catch restores
                            // the backup.
                            string   fileBaseStr = fileName.Substring(0, fileName.LastIndexOf('_'));
                            // Enum.Parse throws on names that are not EnumEntities members. The
                            // inner catch then restores the previous entity, and no error is
                            // shown.
                            EnumEntities fileBase = (EnumEntities)Enum.Parse(typeof(EnumEntities), fileBaseStr);
                            this._summon.Entity = fileBase;
                            this.ResultChanged();
                        }
                        catch (Exception)
                        {
                            this._entity = tempBac;
                        }
                    }
                }
                catch (Exception)
                {
                    DialogManager.ShowMessageAsync(this, "错误", "目标文件加载失败",
                      MessageDialogStyle.Affirmative, new MetroDialogSettings()
                      {
                          AffirmativeButtonText = "确认",
                          NegativeButtonText    = "取消",
                          AnimateShow           = true,
                      });

                }
            }
        }

        /// <summary>
        /// Exports the current entity data. The same account-name gate applies.
        /// </summary>
        private void Save_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Config.AccountName) || Config.AccountName == "PelreNix")
            {
                DialogManager.ShowMessageAsync(this, "错误", "导出功能是捐助后开放的便捷功能。",
                  MessageDialogStyle.Affirmative, new MetroDialogSettings()
                  {
                      AffirmativeButtonText = "确认",
                      NegativeButtonText    = "取消",
                      AnimateShow           = true,
                  });
                return;
            }

            // Timestamp used in the filename, which makes repeated saves of the same entity type
            // get distinct names.
            string datetime = DateTime.Now.ToString("yyyyMMddhhmmss");
            // The name "<entity>_<timestamp>.entity" matches what Read_Click parses, so import can
            // recover the entity type from the part before the last underscore. Only _entity is
            // written, not the coordinates.
            StreamHelper.SerializeObj($@"{Config.FavoriteEntityPathDir}\{this._summon.Entity}_{datetime}.entity", this._entity);
            DialogManager.ShowMessageAsync(this, "完成", $@"保存完成：{Config.FavoriteEntityPathDir}\{this._summon.Entity}_{datetime}.entity",
              MessageDialogStyle.Affirmative, new MetroDialogSettings()
              {
                  AffirmativeButtonText = "确认",
                  NegativeButtonText    = "取消",
                  AnimateShow           = true,
              });
        }

        /// <summary>
        /// Gated like the other paid features, but this one returns without showing any dialog.
        /// </summary>
        private void PassengersBtn_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Config.AccountName) || Config.AccountName == "PelreNix")
            {
                return;
            }

            // Replaces all current entity data with a preset from EntityPassenger, so earlier
            // edits and editor results are discarded. The summoned type is fixed to
            // area_effect_cloud.
            this._entity           = EntityPassenger.Passenger();
            this._summon.Entity    = EnumEntities.area_effect_cloud;
            this.ResultChanged();
        }

        /// <summary>
        /// The motion boxes pass their nullable values straight through, so a cleared box removes
        /// that component.
        /// </summary>
        private void Dx_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            this._entity.MotionX = this.Dx.Value;
            this.ResultChanged();
        }

        private void Dy_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            this._entity.MotionY = this.Dy.Value;
            this.ResultChanged();
        }

        private void Dz_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            this._entity.MotionZ = this.Dz.Value;
            this.ResultChanged();
        }

        private void Ry_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Rotation, fall distance, fire, air and portal cooldown cast the nullable double to
            // their field type. A null value stays null, and a fractional value is truncated; for
            // example 20.7 fire becomes 20.
            this._entity.RotationYaw = (float?)this.Ry.Value;
            this.ResultChanged();
        }

        private void Rp_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            this._entity.RotationPitch = (float?)this.Rp.Value;
            this.ResultChanged();
        }

        private void FallDistance_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            this._entity.FallDistance = (float?)this.FallDistance.Value;
            this.ResultChanged();
        }

        private void Fire_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            this._entity.Fire = (short?)this.Fire.Value;
            this.ResultChanged();
        }

        private void Air_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            this._entity.Air = (short?)this.Air.Value;
            this.ResultChanged();
        }

        /// <summary>
        /// Right-click clears the selection. That fires Dimension_SelectionChanged, which removes
        /// the dimension from the tag.
        /// </summary>
        private void Dimension_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Dimension.SelectedIndex = -1;
        }

        private void Dimension_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.Dimension.SelectedIndex == -1)
            {
                this._entity.DimensionVanilla = null;
            }
            else
            {
                this._entity.DimensionVanilla = (EnumDimensionVanilla)((this.Dimension.SelectedItem as ObjList).EnumValue);
            }
            this.ResultChanged();
        }

        private void PortalCooldown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            this._entity.PortalCooldown = (int?)this.PortalCooldown.Value;
            this.ResultChanged();
        }

        /// <summary>
        /// Fills the box with four generated integers, one per line. The resulting TextChanged
        /// event is what stores them on the entity.
        /// </summary>
        private void UuidBox_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            int[] nums = Uuid.GenerateInt();
            this.UuidBox.Text = $"{nums[0]}\r\n{nums[1]}\r\n{nums[2]}\r\n{nums[3]}";
        }

        private void UuidBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Carriage returns are stripped before splitting on newlines, so both CRLF and LF
            // input give one element per line. Blank text removes the UUID.
            this._entity.UuidLeastMost = string.IsNullOrWhiteSpace(this.UuidBox.Text) ? null : new UuidLeastMost(this.UuidBox.Text.Replace("\r", "").Split('\n'));
            this.ResultChanged();
        }

        /// <summary>
        /// Custom names are edited only through the Tellraw window, which is prefilled from the
        /// current name and writes its result back when closed.
        /// </summary>
        private void CustomName_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            Tellraw tellrawBox = new Tellraw()
            {
                Owner = this
            };

            tellrawBox.Loaded += (o, args) =>
            {
                if (this._entity.CustomName != null)
                {
                    tellrawBox.SetResult(this._entity.CustomName);
                }
            };

            tellrawBox.Closed += (o, args) =>
            {
                // Unlike the category editors, the returned value is stored without an emptiness
                // check.
                this._entity.CustomName = tellrawBox.GetResult();
                this.ResultChanged();
            };
            tellrawBox.Show();
        }

        private void CustomName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Anything typed is wiped at once, which keeps the box from holding a name that
            // differs from the Tellraw result.
            this.CustomName.Text = string.Empty;
        }

        private void Tags_TextChanged(object sender, TextChangedEventArgs e)
        {
            // One tag per line after carriage returns are stripped. Blank text sets Tags to null,
            // so no tag list is emitted.
            this._entity.Tags = string.IsNullOrWhiteSpace(this.Tags.Text) ? null : this.Tags.Text.Replace("\r", "").Split('\n').ToList();
            this.ResultChanged();
        }

        /// <summary>
        /// When checked, the X/Y/Z values at the moment of the click are copied into the entity's
        /// position. Later coordinate edits change only _summon until the box is clicked again.
        /// </summary>
        private void Coord_Click(object sender, RoutedEventArgs e)
        {
            if (this.Coord.IsChecked.Value)
            {
                this._entity.PosX = this.X.Value;
                this._entity.PosY = this.Y.Value;
                this._entity.PosZ = this.Z.Value;
            }
            else
            {
                this._entity.PosX = null;
                this._entity.PosY = null;
                this._entity.PosZ = null;
            }
            this.ResultChanged();
        }

        /// <summary>
        /// Inverted compared with the other flags: unchecked stores false, and checked stores null
        /// so that the field is left out.
        /// </summary>
        private void OnGround_Click(object sender, RoutedEventArgs e)
        {
            if (!this.OnGround.IsChecked.Value)
            {
                this._entity.OnGround = false;
            }
            else
            {
                this._entity.OnGround = null;
            }
            this.ResultChanged();
        }

        /// <summary>
        /// These flags store true when checked and null when unchecked, so only enabled options
        /// appear in the tag.
        /// </summary>
        private void NoGravity_Click(object sender, RoutedEventArgs e)
        {
            if (this.NoGravity.IsChecked.Value)
            {
                this._entity.NoGravity = true;
            }
            else
            {
                this._entity.NoGravity = null;
            }
            this.ResultChanged();
        }

        private void Invulnerable_Click(object sender, RoutedEventArgs e)
        {
            if (this.Invulnerable.IsChecked.Value)
            {
                this._entity.Invulnerable = true;
            }
            else
            {
                this._entity.Invulnerable = null;
            }
            this.ResultChanged();
        }

        private void CustomNameVisible_Click(object sender, RoutedEventArgs e)
        {
            if (this.CustomNameVisible.IsChecked.Value)
            {
                this._entity.CustomNameVisible = true;
            }
            else
            {
                this._entity.CustomNameVisible = null;
            }
            this.ResultChanged();
        }

        private void Silent_Click(object sender, RoutedEventArgs e)
        {
            if (this.Silent.IsChecked.Value)
            {
                this._entity.Silent = true;
            }
            else
            {
                this._entity.Silent = null;
            }
            this.ResultChanged();
        }

        private void Glowing_Click(object sender, RoutedEventArgs e)
        {
            if (this.Glowing.IsChecked.Value)
            {
                this._entity.Glowing = true;
            }
            else
            {
                this._entity.Glowing = null;
            }
            this.ResultChanged();
        }
    }
}
