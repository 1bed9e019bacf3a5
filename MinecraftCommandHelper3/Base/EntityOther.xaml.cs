/*
 * Edits the data of one non-mob entity kind and shows the command text built from it. The
 * constructor's entity kind decides, on load, which single tab is visible. Each kind keeps a
 * working model in a field, and every control handler writes its value into that model and then
 * calls ResultChanged. ResultChanged attaches the optional sub-objects whose checkboxes are
 * ticked, sets empty parts to null, stores the rest in one UniversalOthers and renders it into
 * ResultOut. SetResult seeds the models from an existing UniversalOthers before editing, and
 * GetResult hands back the assembled object. Sub-editor windows are seeded in their Loaded handler
 * and write their result back in their Closed handler.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using MinecraftCommandHelper3.Command;
using MinecraftCommandHelper3Core;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Base.Entity.Other;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function.Entity;
using MinecraftCommandHelper3Core.Util;

#endregion

namespace MinecraftCommandHelper3.Base
{
    public partial class EntityOther
    {
        /// <summary>
        /// Text of the last item search for the particle parameter list, or null outside search
        /// mode. It is only used to build that list's tooltip.
        /// </summary>
        private string _searchText;
        /// <summary>
        /// The assembled result. ResultChanged rewrites each per-entity property on it, GetResult
        /// returns it, and SetResult replaces it with the caller's object.
        /// </summary>
        private UniversalOthers _universalOthers = new UniversalOthers();
        /// <summary>
        /// Set once in the constructor. It chooses the visible tab, decides which item checkbox
        /// SetResult ticks for a dropped item, and is passed on to the Mobs editor.
        /// </summary>
        private readonly EnumEntities _entity;

        //Area Cloud
        private AreaEffectCloud _areaEffectCloud = new AreaEffectCloud();
        /// <summary>
        /// Kept apart from the cloud so that unticking CloudPotionEffects keeps the edited potion.
        /// ResultChanged attaches it only while that box is ticked, so re-ticking reopens the
        /// editor with the earlier values.
        /// </summary>
        private ItemPotion _areaEffectCloudPotion = new ItemPotion();

        //Armor Stand
        private ArmorStand _armorStand = new ArmorStand();
        /// <summary>
        /// Working copies of the armor stand's equipment. ResultChanged attaches each one only when
        /// ArmorEuqipment is ticked and that copy is non-empty.
        /// </summary>
        private EquipmentHand _armorEquipmentHand = new EquipmentHand();
        private EquipmentArmor _armorEquipmentArmor = new EquipmentArmor();
        /// <summary>
        /// One pose per body part. ResultChanged attaches a pose only when it is non-empty, so a
        /// part whose X, Y and Z were never set is left out.
        /// </summary>
        private ArmorStandPose _armorBody = new ArmorStandPose();
        private ArmorStandPose _armorLeftArm = new ArmorStandPose();
        private ArmorStandPose _armorRightArm = new ArmorStandPose();
        private ArmorStandPose _armorLeftLeg = new ArmorStandPose();
        private ArmorStandPose _armorRightLeg = new ArmorStandPose();
        private ArmorStandPose _armorHead = new ArmorStandPose();

        //Ender Crystal
        private EnderCrystal _enderCrystal = new EnderCrystal();
        /// <summary>
        /// Beam target coordinates. Any non-empty target makes ResultChanged set BeamTargetEnabled
        /// to true and attach the target.
        /// </summary>
        private EnderCrystalTarget _enderCrystalTarget = new EnderCrystalTarget();

        //Evocation Fangs
        private EvocationFangs _evocationFangs = new EvocationFangs();

        //Firework Entity
        private FireworksRocket _fireworksRocket = new FireworksRocket();

        //Item Frame
        private ItemFrame _itemFrame = new ItemFrame();

        /// <summary>
        /// Item shown in the frame, attached by ResultChanged only while FrameItem is ticked.
        /// </summary>
        private ItemSlot _itemFrameItem = new ItemSlot();

        //Painting
        private Painting _painting = new Painting();

        //Item
        private MinecraftCommandHelper3Core.Base.Entity.Other.Item _dropItem =
            new MinecraftCommandHelper3Core.Base.Entity.Other.Item();
        /// <summary>
        /// Single item shared by the item tab and the eye-of-ender tab. Both ItemItem and
        /// EnderEyeItem edit it, and ticking either one attaches it.
        /// </summary>
        private ItemSlot _dropItemItem = new ItemSlot();

        //Xp Orb
        private XpOrb _orb = new XpOrb();

        //Sand
        private FallingBlock _fallingBlock = new FallingBlock();
        /// <summary>
        /// Tile entity data for the falling block, attached by ResultChanged only while
        /// SandEntityData is ticked.
        /// </summary>
        private Block _fallingBlockBlock = new Block();

        //Tnt
        private Tnt _tnt = new Tnt();

        /// <summary>
        /// Without an argument the window edits an area effect cloud.
        /// </summary>
        public EntityOther(EnumEntities entity = EnumEntities.area_effect_cloud)
        {
            // Creates the named controls. Tab visibility is set later in MetroWindow_Loaded, so
            // storing _entity after this call is enough.
            InitializeComponent();

            _entity = entity;
        }

        /// <summary>
        /// Returns the object as last assembled by ResultChanged. If nothing was edited since
        /// SetResult, it returns whatever SetResult received.
        /// </summary>
        public UniversalOthers GetResult()
        {
            return _universalOthers;
        }

        /// <summary>
        /// Adopts the given object and copies each non-null part and sub-part into its working
        /// field. The checkboxes are the only controls it changes. It ticks each box that guards an
        /// optional sub-object, so the next ResultChanged keeps that sub-object instead of nulling
        /// it. Setting IsChecked from code raises no Click event in WPF, so no sub-editor window
        /// opens here.
        /// </summary>
        public void SetResult(UniversalOthers others)
        {
            _universalOthers = others;
            if (others.AreaEffectCloud != null)
            {
                _areaEffectCloud = others.AreaEffectCloud;
                if (others.AreaEffectCloud.PotionEffects != null)
                {
                    _areaEffectCloudPotion = others.AreaEffectCloud.PotionEffects;
                    // Without this tick, the next ResultChanged would set PotionEffects back to
                    // null.
                    CloudPotionEffects.IsChecked = true;
                }
            }

            if (others.ArmorStand != null)
            {
                _armorStand = others.ArmorStand;
                if (others.ArmorStand.ArmorItems != null)
                {
                    _armorEquipmentArmor = others.ArmorStand.ArmorItems;
                    // Armor and hand items share the one ArmorEuqipment checkbox, so either being
                    // present ticks it.
                    ArmorEuqipment.IsChecked = true;
                }

                if (others.ArmorStand.HandItems != null)
                {
                    _armorEquipmentHand = others.ArmorStand.HandItems;
                    ArmorEuqipment.IsChecked = true;
                }

                // Each pose is adopted only when present. Otherwise the field keeps its current
                // pose object.
                if (others.ArmorStand.PoseBody != null)
                {
                    _armorBody = others.ArmorStand.PoseBody;
                }

                if (others.ArmorStand.PoseLeftArm != null)
                {
                    _armorLeftArm = others.ArmorStand.PoseLeftArm;
                }

                if (others.ArmorStand.PoseRightArm != null)
                {
                    _armorRightArm = others.ArmorStand.PoseRightArm;
                }

                if (others.ArmorStand.PoseLeftLeg != null)
                {
                    _armorLeftLeg = others.ArmorStand.PoseLeftLeg;
                }

                if (others.ArmorStand.PoseRightLeg != null)
                {
                    _armorRightLeg = others.ArmorStand.PoseRightLeg;
                }

                if (others.ArmorStand.PoseHead != null)
                {
                    _armorHead = others.ArmorStand.PoseHead;
                }
            }

            if (others.EnderCrystal != null)
            {
                _enderCrystal = others.EnderCrystal;
                if (others.EnderCrystal.BeamTarget != null)
                {
                    // BeamTargetEnabled is not copied. ResultChanged recomputes it from whether
                    // this target is empty.
                    _enderCrystalTarget = others.EnderCrystal.BeamTarget;
                }
            }

            if (others.EvocationFangs != null)
            {
                _evocationFangs = others.EvocationFangs;
            }

            if (others.FireworksRocket != null)
            {
                _fireworksRocket = others.FireworksRocket;
                // Ticked whenever a rocket exists, because ResultChanged keeps the rocket only
                // while Firework is ticked.
                Firework.IsChecked = true;
            }

            if (others.ItemFrame != null)
            {
                _itemFrame = others.ItemFrame;
                if (others.ItemFrame.Item != null)
                {
                    _itemFrameItem = others.ItemFrame.Item;
                    FrameItem.IsChecked = true;
                }
            }

            if (others.Painting != null)
            {
                _painting = others.Painting;
            }

            if (others.DropItem != null)
            {
                _dropItem = others.DropItem;
                if (others.DropItem.AnItem != null)
                {
                    // The eye-of-ender tab has its own checkbox, so the box ticked depends on the
                    // entity kind: EnderEyeItem for eye_of_ender, ItemItem for any other kind.
                    // Both guard the same _dropItemItem.
                    _dropItemItem = others.DropItem.AnItem;
                    (_entity == EnumEntities.eye_of_ender ? EnderEyeItem : ItemItem).IsChecked = true;
                }
            }

            if (others.XpOrb != null)
            {
                _orb = others.XpOrb;
            }

            if (others.FallingBlock != null)
            {
                _fallingBlock = others.FallingBlock;
                if (others.FallingBlock.TileEntityData != null)
                {
                    _fallingBlockBlock = others.FallingBlock.TileEntityData;
                    // Lets the next ResultChanged keep the adopted tile entity data.
                    SandEntityData.IsChecked = true;
                }
            }

            if (others.Tnt != null)
            {
                _tnt = others.Tnt;
            }
        }

        /// <summary>
        /// Rebuilds the whole result after any edit. For each kind it first sets optional
        /// sub-objects from their checkboxes, then stores the model on _universalOthers or null
        /// when IsEmpty is true. Setting the sub-objects before the IsEmpty check lets that check
        /// see the current sub-objects. Every kind is rebuilt on each call, not just the visible
        /// one. Each checkbox read through IsChecked.Value must hold true or false, never null.
        /// </summary>
        private void ResultChanged()
        {
            // An untouched model stays null in the result, so the rendered text leaves it out.
            _universalOthers.Tnt = _tnt.IsEmpty() ? null : _tnt;
            _fallingBlock.TileEntityData = SandEntityData.IsChecked.Value ? _fallingBlockBlock : null;
            _universalOthers.FallingBlock = _fallingBlock.IsEmpty() ? null : _fallingBlock;
            _universalOthers.XpOrb = _orb.IsEmpty() ? null : _orb;
            // Either item checkbox attaches the shared item, since the item tab and the
            // eye-of-ender tab both edit _dropItem.
            _dropItem.AnItem = ItemItem.IsChecked.Value || EnderEyeItem.IsChecked.Value ? _dropItemItem : null;
            _universalOthers.DropItem = _dropItem.IsEmpty() ? null : _dropItem;
            _universalOthers.Painting = _painting.IsEmpty() ? null : _painting;
            _itemFrame.Item = FrameItem.IsChecked.Value ? _itemFrameItem : null;
            _universalOthers.ItemFrame = _itemFrame.IsEmpty() ? null : _itemFrame;
            // The rocket needs both a ticked box and a non-empty rocket. A ticked box with an
            // untouched rocket still gives null.
            _universalOthers.FireworksRocket = Firework.IsChecked.Value && !_fireworksRocket.IsEmpty()
                ? _fireworksRocket
                : null;
            _universalOthers.EvocationFangs = _evocationFangs.IsEmpty() ? null : _evocationFangs;
            // Beam target and its enabled flag are set or cleared together. An empty target leaves
            // both null, so neither appears in the output.
            if (_enderCrystalTarget.IsEmpty())
            {
                _enderCrystal.BeamTargetEnabled = null;
                _enderCrystal.BeamTarget = null;
            }
            else
            {
                _enderCrystal.BeamTargetEnabled = true;
                _enderCrystal.BeamTarget = _enderCrystalTarget;
            }

            _universalOthers.EnderCrystal = _enderCrystal.IsEmpty() ? null : _enderCrystal;
            // Equipment is attached per part. Ticking with only hand items set attaches the hand
            // items and leaves ArmorItems null.
            _armorStand.ArmorItems = ArmorEuqipment.IsChecked.Value && !_armorEquipmentArmor.IsEmpty()
                ? _armorEquipmentArmor
                : null;
            _armorStand.HandItems = ArmorEuqipment.IsChecked.Value && !_armorEquipmentHand.IsEmpty()
                ? _armorEquipmentHand
                : null;
            // Poses with no axis set are dropped individually.
            _armorStand.PoseBody = _armorBody.IsEmpty() ? null : _armorBody;
            _armorStand.PoseLeftArm = _armorLeftArm.IsEmpty() ? null : _armorLeftArm;
            _armorStand.PoseRightArm = _armorRightArm.IsEmpty() ? null : _armorRightArm;
            _armorStand.PoseLeftLeg = _armorLeftLeg.IsEmpty() ? null : _armorLeftLeg;
            _armorStand.PoseRightLeg = _armorRightLeg.IsEmpty() ? null : _armorRightLeg;
            _armorStand.PoseHead = _armorHead.IsEmpty() ? null : _armorHead;
            // Summary flag across all fifteen slot checkboxes (five slots, each with All, Remove
            // and Place). It becomes true as soon as any one of them is ticked. The individual
            // flags themselves are set by the click handlers further down.
            _armorStand.DisabledSlots =
                ArmorDisableHelmetAll.IsChecked.Value ||
                ArmorDisableChestAll.IsChecked.Value ||
                ArmorDisableLegAll.IsChecked.Value ||
                ArmorDisableFeetAll.IsChecked.Value ||
                ArmorDisableHandAll.IsChecked.Value ||
                ArmorDisableHelmetRemove.IsChecked.Value ||
                ArmorDisableChestRemove.IsChecked.Value ||
                ArmorDisableLegRemove.IsChecked.Value ||
                ArmorDisableFeetRemove.IsChecked.Value ||
                ArmorDisableHandRemove.IsChecked.Value ||
                ArmorDisableHelmetPlace.IsChecked.Value ||
                ArmorDisableChestPlace.IsChecked.Value ||
                ArmorDisableLegPlace.IsChecked.Value ||
                ArmorDisableFeetPlace.IsChecked.Value ||
                ArmorDisableHandPlace.IsChecked.Value;
            // Turns false into null. With every slot box unticked, the OR above yields false and
            // this leaves DisabledSlots unset.
            _armorStand.DisabledSlots = _armorStand.DisabledSlots == false ? null : _armorStand.DisabledSlots;
            _universalOthers.ArmorStand = _armorStand.IsEmpty() ? null : _armorStand;
            // The potion is attached before the cloud's IsEmpty check, so that check sees whether
            // a potion is attached.
            _areaEffectCloud.PotionEffects = CloudPotionEffects.IsChecked.Value ? _areaEffectCloudPotion : null;
            _universalOthers.AreaEffectCloud = _areaEffectCloud.IsEmpty() ? null : _areaEffectCloud;
            // Renders the assembled object into the output box. This is the only place ResultOut
            // is written.
            ResultOut.Text = FuncUniversalOthers.Other(_universalOthers);
        }

        /// <summary>
        /// Fills the choice lists, then shows only the tab for _entity. An entity kind outside the
        /// switch leaves every tab hidden.
        /// </summary>
        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (ObjList particle in EnumParticleLang.GetName())
            {
                CloudParticle.Items.Add(particle);
            }

            // One four-direction list feeds both the frame and the painting facing boxes.
            foreach (ObjList facing in EnumFacingLang.GetFacing4Name())
            {
                FrameFacing.Items.Add(facing);
                PaintingFacing.Items.Add(facing);
            }

            foreach (ObjList itemRotation in EnumItemFrameRotationLang.GetName())
            {
                FrameRotation.Items.Add(itemRotation);
            }

            // The item list feeds both the falling block box and the particle parameter box. The
            // particle parameter list can later be replaced by search results.
            foreach (ObjList item in EnumItemsLang.GetName())
            {
                SandItem.Items.Add(item);
                CloudParticleParam1.Items.Add(item);
            }

            // All twelve tabs are collapsed first, so exactly one matched case below leaves a
            // single tab visible.
            AreaEffectCloudTab.Visibility = Visibility.Collapsed;
            ArmorStandTab.Visibility = Visibility.Collapsed;
            EnderCrystalTab.Visibility = Visibility.Collapsed;
            EvocationFangTab.Visibility = Visibility.Collapsed;
            FireworkRocketTab.Visibility = Visibility.Collapsed;
            ItemFrameTab.Visibility = Visibility.Collapsed;
            PaintingTab.Visibility = Visibility.Collapsed;
            ItemTab.Visibility = Visibility.Collapsed;
            OrbTab.Visibility = Visibility.Collapsed;
            SandTab.Visibility = Visibility.Collapsed;
            TntTab.Visibility = Visibility.Collapsed;
            EnderEyeTab.Visibility = Visibility.Collapsed;

            switch (_entity)
            {
                case EnumEntities.area_effect_cloud:
                    AreaEffectCloudTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.armor_stand:
                    ArmorStandTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.end_crystal:
                    EnderCrystalTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.eye_of_ender:
                    EnderEyeTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.evoker_fangs:
                    EvocationFangTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.firework_rocket:
                    FireworkRocketTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.falling_block:
                    SandTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.item_frame:
                    ItemFrameTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.item:
                    ItemTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.experience_orb:
                    OrbTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.painting:
                    PaintingTab.Visibility = Visibility.Visible;
                    break;
                case EnumEntities.tnt:
                    TntTab.Visibility = Visibility.Visible;
                    break;
            }

            // Clears MobsPanel's selection after the visibility changes above.
            MobsPanel.SelectedIndex = -1;
        }

        /// <summary>
        /// Numeric box values are double? and are cast to int?. The cast truncates toward zero
        /// (12.7 becomes 12), and a cleared box gives null, which removes the property.
        /// </summary>
        private void CloudAge_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _areaEffectCloud.Age = (int?) CloudAge.Value;
            ResultChanged();
        }

        /// <summary>
        /// Same truncating cast as the age, so a fractional wait time drops its fraction.
        /// </summary>
        private void CloudWaitTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _areaEffectCloud.WaitTime = (int?) CloudWaitTime.Value;
            ResultChanged();
        }

        private void CloudDuration_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _areaEffectCloud.Duration = (int?) CloudDuration.Value;
            ResultChanged();
        }

        /// <summary>
        /// Right-click opens a modal color picker. Loaded seeds it with the current value when
        /// there is one. Closed writes the picked decimal color into CloudColor, which updates the
        /// cloud through CloudColor_ValueChanged when the value differs. The explicit ResultChanged
        /// refreshes the output either way.
        /// </summary>
        private void CloudColor_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ColorSelect colorBox = new ColorSelect();
            colorBox.Loaded += (o, args) =>
            {
                if (CloudColor.Value != null)
                {
                    // The null check above already ensures a value, so this is a plain
                    // double-to-int cast.
                    colorBox.SetColor((int) (CloudColor.Value ?? 0));
                }
            };
            colorBox.Closed += (o, args) =>
            {
                CloudColor.Value = colorBox.GetColorDecimal();
                ResultChanged();
            };
            colorBox.ShowDialog();
        }

        /// <summary>
        /// Stores the color as an int? taken straight from the box, with no range check here.
        /// </summary>
        private void CloudColor_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _areaEffectCloud.Color = (int?) CloudColor.Value;
            ResultChanged();
        }

        private void CloudReapplicationDelay_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _areaEffectCloud.ReapplicationDelay = (int?) CloudReapplicationDelay.Value;
            ResultChanged();
        }

        /// <summary>
        /// Float-valued cloud settings use a float? cast instead of truncation, so fractions such
        /// as 0.5 are kept.
        /// </summary>
        private void CloudDurationOnUse_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _areaEffectCloud.DurationOnUse = (float?) CloudDurationOnUse.Value;
            ResultChanged();
        }

        /// <summary>
        /// Right-click fills the box with four generated integers, one per line. Marking the event
        /// handled stops it from travelling further. Setting Text raises
        /// CloudOwnerUuid_TextChanged, which parses the lines into the owner.
        /// </summary>
        private void CloudOwnerUuid_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            int[] x = Uuid.GenerateInt();
            CloudOwnerUuid.Text = $"{x[0]}{Environment.NewLine}{x[1]}{Environment.NewLine}{x[2]}{Environment.NewLine}{x[3]}";
        }

        /// <summary>
        /// Blank text clears the owner. Otherwise carriage returns are removed and the text is
        /// split on line feeds, so "1\r\n2\r\n3\r\n4" becomes the parts "1", "2", "3", "4" passed
        /// to UuidLeastMost.
        /// </summary>
        private void CloudOwnerUuid_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            _areaEffectCloud.Owner = string.IsNullOrWhiteSpace(CloudOwnerUuid.Text)
                ? null
                : new UuidLeastMost(CloudOwnerUuid.Text.Replace("\r", "").Split('\n'));
            ResultChanged();
        }

        /// <summary>
        /// Radius values go through float? casts, so fractional radii survive.
        /// </summary>
        private void CloudRadius_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _areaEffectCloud.Radius = (float?) CloudRadius.Value;
            ResultChanged();
        }

        private void CloudRadiusOnUse_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _areaEffectCloud.RadiusOnUse = (float?) CloudRadiusOnUse.Value;
            ResultChanged();
        }

        private void CloudRadiusPerTick_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _areaEffectCloud.RadiusPerTick = (float?) CloudRadiusPerTick.Value;
            ResultChanged();
        }

        /// <summary>
        /// Right-click deselects. The resulting SelectionChanged sets Particle to null.
        /// </summary>
        private void CloudParticle_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            CloudParticle.SelectedIndex = -1;
        }

        /// <summary>
        /// Index -1 (nothing selected) maps to null, and any other selection maps to the entry's
        /// enum value.
        /// </summary>
        private void CloudParticle_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            _areaEffectCloud.Particle =
                CloudParticle.SelectedIndex == -1 ? null : (EnumParticle?) ((ObjList) CloudParticle.SelectedItem).EnumValue;
            ResultChanged();
        }

        /// <summary>
        /// Item search is offered only when the configured account name is non-blank and differs
        /// from one fixed value. Otherwise it shows a message dialog and returns.
        /// </summary>
        private void CloudParticlePara1SearchBtn_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Config.AccountName) || Config.AccountName == "PelreNix")
            {
#pragma warning disable 4014
                // The dialog task is not awaited, and warning 4014 is suppressed around the call,
                // so the handler returns while the dialog is still showing.
                DialogManager.ShowMessageAsync(this, "错误", "搜索功能是捐助后开放的便捷功能。",
                    MessageDialogStyle.Affirmative,
                    new MetroDialogSettings()
                    {
                        AffirmativeButtonText = "确认",
                        NegativeButtonText = "取消",
                        AnimateShow = true
                    });
#pragma warning restore 4014
                return;
            }

            // Opens the search window modally over the full item list. When it closes, the
            // parameter list is replaced by the results.
            ObjListSearchWindow searchBox = new ObjListSearchWindow(EnumItemsLang.GetName());
            searchBox.Closed += (o, args) =>
            {
                List<ObjList> result = searchBox.SearchResult();
                // The text is kept only in search mode, so it picks which tooltip form is shown
                // below.
                _searchText = searchBox.IsSearchMode() ? searchBox.SearchText() : null;
                // Clearing the items drops the selection. That raises SelectionChanged, and
                // ParticleParam1 is null until a result is selected.
                CloudParticleParam1.Items.Clear();
                foreach (ObjList item in result)
                {
                    CloudParticleParam1.Items.Add(item);
                }

                CloudParticleParam1.ToolTip = string.IsNullOrWhiteSpace(_searchText)
                    ? $"第{CloudParticleParam1.SelectedIndex}/共{CloudParticleParam1.Items.Count - 1}个物品，右键打开搜索模式"
                    : $"正在搜索：{_searchText} 第{CloudParticleParam1.SelectedIndex}/共{CloudParticleParam1.Items.Count - 1}个物品";
                // Selects the first result, or leaves nothing selected when the search found
                // nothing. The selection change then updates ParticleParam1.
                CloudParticleParam1.SelectedIndex = CloudParticleParam1.Items.Count > 0 ? 0 : -1;
            };
            searchBox.ShowDialog();
        }

        /// <summary>
        /// Right-click leaves search mode. It restores the full item list, clears the search text
        /// and tooltip, and deselects, which nulls ParticleParam1.
        /// </summary>
        private void CloudParticleParam1_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            _searchText = null;
            CloudParticleParam1.ToolTip = null;
            CloudParticleParam1.Items.Clear();
            foreach (ObjList item in EnumItemsLang.GetName())
            {
                CloudParticleParam1.Items.Add(item);
            }

            CloudParticleParam1.SelectedIndex = -1;
        }

        /// <summary>
        /// Index -1 maps to null. Otherwise the entry's enum value is stored as EnumItems.
        /// </summary>
        private void CloudParticleParam1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            _areaEffectCloud.ParticleParam1 = CloudParticleParam1.SelectedIndex == -1
                ? null
                : (EnumItems?) ((ObjList) CloudParticleParam1.SelectedItem).EnumValue;
            ResultChanged();
        }

        /// <summary>
        /// Second particle parameter, truncated to int? like the other integer fields.
        /// </summary>
        private void CloudParticleParam2_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _areaEffectCloud.ParticleParam2 = (int?)CloudParticleParam2.Value;
            ResultChanged();
        }

        /// <summary>
        /// Ticking opens the potion editor non-modally, owned by this window and seeded with the
        /// kept potion. The result is stored and the output rebuilt only when the editor closes.
        /// Unticking just rebuilds, which detaches the potion while keeping it in the field.
        /// </summary>
        private void CloudPotionEffects_Click(object sender, RoutedEventArgs e)
        {
            if (CloudPotionEffects.IsChecked.Value)
            {
                Potion potionBox = new Potion {Owner = this};
                potionBox.Loaded += (o, args) => { potionBox.SetPotion(_areaEffectCloudPotion); };
                potionBox.Closed += (o, args) =>
                {
                    _areaEffectCloudPotion = potionBox.GetResult();
                    ResultChanged();
                };
                potionBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Reuses the Mobs editor for armor stand equipment by wrapping the current equipment in a
        /// UniversalMobs. When the editor closes, a null BaseMob or null part is replaced by a
        /// fresh empty object, so ResultChanged's IsEmpty check drops it.
        /// </summary>
        private void ArmorEuqipment_Click(object sender, RoutedEventArgs e)
        {
            if (ArmorEuqipment.IsChecked.Value)
            {
                Mobs mobBox = new Mobs(_entity) {Owner = this};
                mobBox.Loaded += (o, args) =>
                {
                    UniversalMobs res = new UniversalMobs
                    {
                        BaseMob = new MinecraftCommandHelper3Core.Base.Entity.Mobs
                        {
                            ArmorItems = _armorEquipmentArmor,
                            HandItems = _armorEquipmentHand
                        }
                    };
                    mobBox.SetResult(res);
                };
                mobBox.Closed += (o, args) =>
                {
                    UniversalMobs result = mobBox.GetResult();
                    if (result.BaseMob == null)
                    {
                        _armorEquipmentHand = new EquipmentHand();
                        _armorEquipmentArmor = new EquipmentArmor();
                    }
                    else
                    {
                        _armorEquipmentHand = result.BaseMob.HandItems ?? new EquipmentHand();
                        _armorEquipmentArmor = result.BaseMob.ArmorItems ?? new EquipmentArmor();
                    }

                    ResultChanged();
                };
                mobBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Ticked gives true and unticked gives null, so an unticked flag leaves the property unset
        /// rather than false. The other armor stand flags below follow the same pattern.
        /// </summary>
        private void ArmorMarker_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.Marker = ArmorMarker.IsChecked.Value ? true : (bool?) null;
            ResultChanged();
        }

        private void ArmorNoBasePlate_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.NoBasePlate = ArmorNoBasePlate.IsChecked.Value ? true : (bool?) null;
            ResultChanged();
        }

        private void ArmorFallFlying_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.FallFlying = ArmorFallFlying.IsChecked.Value ? true : (bool?) null;
            ResultChanged();
        }

        private void ArmorShowArms_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.ShowArms = ArmorShowArms.IsChecked.Value ? true : (bool?) null;
            ResultChanged();
        }

        private void ArmorSmall_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.Small = ArmorSmall.IsChecked.Value ? true : (bool?) null;
            ResultChanged();
        }

        /// <summary>
        /// Pose angles are cast to float?. Clearing a box gives null for that axis, and a pose with
        /// every axis null is dropped by ResultChanged.
        /// </summary>
        private void ArmorBodyX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorBody.X = (float?) ArmorBodyX.Value;
            ResultChanged();
        }

        private void ArmorBodyY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorBody.Y = (float?) ArmorBodyY.Value;
            ResultChanged();
        }

        private void ArmorBodyZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorBody.Z = (float?) ArmorBodyZ.Value;
            ResultChanged();
        }

        /// <summary>
        /// Left arm axes follow the same float? mapping as the body.
        /// </summary>
        private void ArmorLeftArmX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorLeftArm.X = (float?) ArmorLeftArmX.Value;
            ResultChanged();
        }

        private void ArmorLeftArmY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorLeftArm.Y = (float?) ArmorLeftArmY.Value;
            ResultChanged();
        }

        private void ArmorLeftArmZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorLeftArm.Z = (float?) ArmorLeftArmZ.Value;
            ResultChanged();
        }

        private void ArmorRightArmX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorRightArm.X = (float?) ArmorRightArmX.Value;
            ResultChanged();
        }

        private void ArmorRightArmY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorRightArm.Y = (float?) ArmorRightArmY.Value;
            ResultChanged();
        }

        private void ArmorRightArmZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorRightArm.Z = (float?) ArmorRightArmZ.Value;
            ResultChanged();
        }

        /// <summary>
        /// Leg axes follow the same float? mapping.
        /// </summary>
        private void ArmorLeftLegX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorLeftLeg.X = (float?) ArmorLeftLegX.Value;
            ResultChanged();
        }

        private void ArmorLeftLegY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorLeftLeg.Y = (float?) ArmorLeftLegY.Value;
            ResultChanged();
        }

        private void ArmorLeftLegZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorLeftLeg.Z = (float?) ArmorLeftLegZ.Value;
            ResultChanged();
        }

        private void ArmorRightLegX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorRightLeg.X = (float?) ArmorRightLegX.Value;
            ResultChanged();
        }

        private void ArmorRightLegY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorRightLeg.Y = (float?) ArmorRightLegY.Value;
            ResultChanged();
        }

        private void ArmorRightLegZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorRightLeg.Z = (float?) ArmorRightLegZ.Value;
            ResultChanged();
        }

        /// <summary>
        /// Head axes follow the same float? mapping.
        /// </summary>
        private void ArmorHeadX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorHead.X = (float?) ArmorHeadX.Value;
            ResultChanged();
        }

        private void ArmorHeadY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorHead.Y = (float?) ArmorHeadY.Value;
            ResultChanged();
        }

        private void ArmorHeadZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _armorHead.Z = (float?) ArmorHeadZ.Value;
            ResultChanged();
        }

        /// <summary>
        /// Slot flags store the checkbox value directly, so unticked gives false rather than null.
        /// The DisabledSlots summary is recomputed from the checkboxes in ResultChanged.
        /// </summary>
        private void ArmorDisableHelmetAll_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.DisableHelmetAll = ArmorDisableHelmetAll.IsChecked.Value;
            ResultChanged();
        }

        private void ArmorDisableChestAll_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.DisableChestAll = ArmorDisableChestAll.IsChecked.Value;
            ResultChanged();
        }

        private void ArmorDisableLegAll_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.DisableLegAll = ArmorDisableLegAll.IsChecked.Value;
            ResultChanged();
        }

        private void ArmorDisableFeetAll_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.DisableFeetAll = ArmorDisableFeetAll.IsChecked.Value;
            ResultChanged();
        }

        private void ArmorDisableHandAll_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.DisableMainHandAll = ArmorDisableHandAll.IsChecked.Value;
            ResultChanged();
        }

        /// <summary>
        /// Remove flags store true or false directly, like the All flags.
        /// </summary>
        private void ArmorDisableHelmetRemove_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.DisableHelmetRemove = ArmorDisableHelmetRemove.IsChecked.Value;
            ResultChanged();
        }

        private void ArmorDisableChestRemove_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.DisableChestRemove = ArmorDisableChestRemove.IsChecked.Value;
            ResultChanged();
        }

        private void ArmorDisableLegRemove_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.DisableLegRemove = ArmorDisableLegRemove.IsChecked.Value;
            ResultChanged();
        }

        private void ArmorDisableFeetRemove_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.DisableFeetRemove = ArmorDisableFeetRemove.IsChecked.Value;
            ResultChanged();
        }

        private void ArmorDisableHandRemove_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.DisableMainHandRemove = ArmorDisableHandRemove.IsChecked.Value;
            ResultChanged();
        }

        /// <summary>
        /// Place flags store true or false directly, like the All flags.
        /// </summary>
        private void ArmorDisableHelmetPlace_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.DisableHelmetPlace = ArmorDisableHelmetPlace.IsChecked.Value;
            ResultChanged();
        }

        private void ArmorDisableChestPlace_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.DisableChestPlace = ArmorDisableChestPlace.IsChecked.Value;
            ResultChanged();
        }

        private void ArmorDisableLegPlace_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.DisableLegPlace = ArmorDisableLegPlace.IsChecked.Value;
            ResultChanged();
        }

        private void ArmorDisableFeetPlace_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.DisableFeetPlace = ArmorDisableFeetPlace.IsChecked.Value;
            ResultChanged();
        }

        private void ArmorDisableHandPlace_Click(object sender, RoutedEventArgs e)
        {
            _armorStand.DisableMainHandPlace = ArmorDisableHandPlace.IsChecked.Value;
            ResultChanged();
        }

        /// <summary>
        /// Inverted mapping: ticked gives null and unticked gives false. Only the unticked state is
        /// written into the crystal.
        /// </summary>
        private void EnderShowBottom_Click(object sender, RoutedEventArgs e)
        {
            _enderCrystal.ShowBottom = EnderShowBottom.IsChecked.Value ? (bool?) null : false;
            ResultChanged();
        }

        /// <summary>
        /// Target coordinates are truncated to int?. Any non-empty target turns the beam on in
        /// ResultChanged.
        /// </summary>
        private void EnderX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _enderCrystalTarget.X = (int?)EnderX.Value;
            ResultChanged();
        }

        private void EnderY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _enderCrystalTarget.Y = (int?) EnderY.Value;
            ResultChanged();
        }

        private void EnderZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _enderCrystalTarget.Z = (int?) EnderZ.Value;
            ResultChanged();
        }

        /// <summary>
        /// Warmup is truncated to int?, and a cleared box gives null.
        /// </summary>
        private void FangWarmup_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _evocationFangs.Warmup = (int?)FangWarmup.Value;
            ResultChanged();
        }

        /// <summary>
        /// Same generator as the cloud owner: four integers, one per line, parsed by the
        /// TextChanged handler.
        /// </summary>
        private void FangOwnerUuid_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            int[] x = Uuid.GenerateInt();
            FangOwnerUuid.Text = $"{x[0]}{Environment.NewLine}{x[1]}{Environment.NewLine}{x[2]}{Environment.NewLine}{x[3]}";
        }

        /// <summary>
        /// Parsed the same way as the cloud owner: blank gives null, otherwise the lines are split
        /// after carriage returns are removed.
        /// </summary>
        private void FangOwnerUuid_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            _evocationFangs.UuidLeastMost = string.IsNullOrWhiteSpace(FangOwnerUuid.Text)
                ? null
                : new UuidLeastMost(FangOwnerUuid.Text.Replace("\r", "").Split('\n'));
            ResultChanged();
        }

        /// <summary>
        /// Ticking opens the firework editor non-modally, seeded with the kept rocket. The rocket
        /// is replaced and the output rebuilt only when the editor closes. Unticking makes
        /// ResultChanged drop the rocket while keeping it in the field.
        /// </summary>
        private void Firework_Click(object sender, RoutedEventArgs e)
        {
            if (Firework.IsChecked.Value)
            {
                Firework fireworkBox = new Firework {Owner = this};
                fireworkBox.Loaded += (o, args) => { fireworkBox.SetEntity(_fireworksRocket); };
                fireworkBox.Closed += (o, args) =>
                {
                    _fireworksRocket = fireworkBox.GetEntity();
                    ResultChanged();
                };
                fireworkBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Frame tile coordinates, truncated to int?.
        /// </summary>
        private void FrameX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _itemFrame.TileX = (int?)FrameX.Value;
            ResultChanged();
        }

        private void FrameY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _itemFrame.TileY = (int?) FrameY.Value;
            ResultChanged();
        }

        private void FrameZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _itemFrame.TileZ = (int?) FrameZ.Value;
            ResultChanged();
        }

        /// <summary>
        /// Right-click deselects, which sets Facing to null through SelectionChanged.
        /// </summary>
        private void FrameFacing_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            FrameFacing.SelectedIndex = -1;
        }

        private void FrameFacing_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            _itemFrame.Facing = FrameFacing.SelectedIndex == -1
                ? null
                : (EnumFacing4?)((ObjList)FrameFacing.SelectedItem).EnumValue;
            ResultChanged();
        }

        /// <summary>
        /// Ticking opens the item editor non-modally, seeded with the kept frame item and written
        /// back when it closes. Unticking only rebuilds, which detaches the item.
        /// </summary>
        private void FrameItem_Click(object sender, RoutedEventArgs e)
        {
            if (FrameItem.IsChecked.Value)
            {
                MinecraftCommandHelper3.Command.Item itembox = new MinecraftCommandHelper3.Command.Item {Owner = this};
                itembox.Loaded += (o, args) => { itembox.SetResult(_itemFrameItem); };
                itembox.Closed += (o, args) =>
                {
                    _itemFrameItem = itembox.GetResult();
                    ResultChanged();
                };
                itembox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Drop chance is kept as a float?.
        /// </summary>
        private void FrameItemDropChance_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _itemFrame.ItemDropChance = (float?)FrameItemDropChance.Value;
            ResultChanged();
        }

        /// <summary>
        /// Right-click deselects, which sets ItemRotation to null.
        /// </summary>
        private void FrameRotation_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            FrameRotation.SelectedIndex = -1;
        }

        private void FrameRotation_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            _itemFrame.ItemRotation = FrameRotation.SelectedIndex == -1
                ? null
                : (EnumItemFrameRotation?)((ObjList)FrameRotation.SelectedItem).EnumValue;
            ResultChanged();
        }
        /// <summary>
        /// Stores IsChecked as it is, so unticked gives false rather than null. This differs from
        /// the armor stand flags.
        /// </summary>
        private void FrameInvisble_Click(object sender, RoutedEventArgs e)
        {
            _itemFrame.Invisible = FrameInvisble.IsChecked;
            ResultChanged();
        }

        /// <summary>
        /// Same direct mapping as Invisible: unticked stores false.
        /// </summary>
        private void FrameFixed_Click(object sender, RoutedEventArgs e)
        {
            _itemFrame.Fixed = FrameFixed.IsChecked;
            ResultChanged();
        }

        /// <summary>
        /// Painting tile coordinates, truncated to int?.
        /// </summary>
        private void PaintingX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _painting.TileX = (int?)PaintingX.Value;
            ResultChanged();
        }

        private void PaintingY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _painting.TileY = (int?) PaintingY.Value;
            ResultChanged();
        }

        private void PaintingZ_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _painting.TileZ = (int?) PaintingZ.Value;
            ResultChanged();
        }

        /// <summary>
        /// Right-click deselects, which sets the painting facing to null.
        /// </summary>
        private void PaintingFacing_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            PaintingFacing.SelectedIndex = -1;
        }

        private void PaintingFacing_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            _painting.Facing = PaintingFacing.SelectedIndex == -1
                ? null
                : (EnumFacing4?)((ObjList)PaintingFacing.SelectedItem).EnumValue;
            ResultChanged();
        }

        /// <summary>
        /// The motive text is stored verbatim, with no trimming or validation here.
        /// </summary>
        private void PaintingMotive_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            _painting.Motive = PaintingMotive.Text;
            ResultChanged();
        }

        /// <summary>
        /// Dropped item timers and health are cast to short?.
        /// </summary>
        private void ItemAge_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _dropItem.Age = (short?)ItemAge.Value;
            ResultChanged();
        }

        private void ItemPickupDelay_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _dropItem.PickupDelay = (short?)ItemPickupDelay.Value;
            ResultChanged();
        }

        private void ItemHealth_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _dropItem.Health = (short?)ItemHealth.Value;
            ResultChanged();
        }

        /// <summary>
        /// Unlike the cloud and fang owners, this passes the whole text to UuidLeastMost without
        /// splitting it into lines. Only an empty string, not whitespace, gives null.
        /// </summary>
        private void ItemOwner_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            _dropItem.Owner = string.IsNullOrEmpty(ItemOwner.Text) ? null : new UuidLeastMost(ItemOwner.Text);
            ResultChanged();
        }

        /// <summary>
        /// Same handling as the item owner: whole text, and only an empty string gives null.
        /// </summary>
        private void ItemThrower_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            _dropItem.Thrower = string.IsNullOrEmpty(ItemThrower.Text) ? null : new UuidLeastMost(ItemThrower.Text);
            ResultChanged();
        }

        /// <summary>
        /// Edits the item shared with the eye-of-ender tab. The editor opens non-modally and writes
        /// back when it closes.
        /// </summary>
        private void ItemItem_Click(object sender, RoutedEventArgs e)
        {
            if (ItemItem.IsChecked.Value)
            {
                MinecraftCommandHelper3.Command.Item itemBox = new MinecraftCommandHelper3.Command.Item {Owner = this};
                itemBox.Loaded += (o, args) => { itemBox.SetResult(_dropItemItem); };
                itemBox.Closed += (o, args) =>
                {
                    _dropItemItem = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Orb age and value are cast to short?.
        /// </summary>
        private void OrbAge_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _orb.Age = (short?)OrbAge.Value;
            ResultChanged();
        }

        private void OrbValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _orb.Value = (short?)OrbValue.Value;
            ResultChanged();
        }

        /// <summary>
        /// Health is cast to byte?, a narrower type than the orb's other fields.
        /// </summary>
        private void OrbHealth_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _orb.Health = (byte?)OrbHealth.Value;
            ResultChanged();
        }

        /// <summary>
        /// Right-click deselects, which sets the falling block's Block to null.
        /// </summary>
        private void SandItem_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            SandItem.SelectedIndex = -1;
        }

        private void SandItem_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            _fallingBlock.Block = SandItem.SelectedIndex == -1
                ? null
                : (EnumItems?)((ObjList)SandItem.SelectedItem).EnumValue;
            ResultChanged();
        }

        /// <summary>
        /// The block entity editor is built for the selected block, or for enum value 0 when none
        /// is selected. It is seeded with the kept data only when that data is not null.
        /// </summary>
        private void SandEntityData_Click(object sender, RoutedEventArgs e)
        {
            if (SandEntityData.IsChecked.Value)
            {
                BlockEntity entityblockBox = new BlockEntity(_fallingBlock.Block ?? 0) {Owner = this};
                entityblockBox.Loaded += (o, args) =>
                {
                    if (_fallingBlockBlock != null)
                    {
                        entityblockBox.SetResult(_fallingBlockBlock);
                    }
                };
                entityblockBox.Closed += (o, args) =>
                {
                    // Whatever the editor returns replaces the kept data, and the Loaded check
                    // above covers a null result.
                    _fallingBlockBlock = entityblockBox.GetResult();
                    ResultChanged();
                };
                entityblockBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }

        /// <summary>
        /// Ticked gives true and unticked gives null, like the armor stand flags.
        /// </summary>
        private void SandDropItem_Click(object sender, RoutedEventArgs e)
        {
            _fallingBlock.DropItem = SandDropItem.IsChecked.Value ? true : (bool?) null;
            ResultChanged();
        }

        private void SandHurtEntities_Click(object sender, RoutedEventArgs e)
        {
            _fallingBlock.HurtEntities = SandHurtEntities.IsChecked.Value ? true : (bool?) null;
            ResultChanged();
        }

        /// <summary>
        /// Time and the maximum fall damage are truncated to int?, while the damage amount below
        /// stays a float?.
        /// </summary>
        private void SandTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _fallingBlock.Time = (int?)SandTime.Value;
            ResultChanged();
        }

        private void SandFallHurtMax_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _fallingBlock.FallHurtMax = (int?)SandFallHurtMax.Value;
            ResultChanged();
        }

        private void SandFallHurtAmount_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _fallingBlock.FallHurtAmount = (float?) SandFallHurtAmount.Value;
            ResultChanged();
        }

        /// <summary>
        /// Fuse is cast to short?.
        /// </summary>
        private void TntFuse_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _tnt.Fuse = (short?) TntFuse.Value;
            ResultChanged();
        }

        /// <summary>
        /// Opens the same item editor as ItemItem on the same shared item. Its checkbox alone is
        /// enough for ResultChanged to attach the item.
        /// </summary>
        private void EnderEyeItem_Click(object sender, RoutedEventArgs e)
        {
            if (EnderEyeItem.IsChecked.Value)
            {
                MinecraftCommandHelper3.Command.Item itemBox = new MinecraftCommandHelper3.Command.Item { Owner = this };
                itemBox.Loaded += (o, args) => { itemBox.SetResult(_dropItemItem); };
                itemBox.Closed += (o, args) =>
                {
                    _dropItemItem = itemBox.GetResult();
                    ResultChanged();
                };
                itemBox.Show();
            }
            else
            {
                ResultChanged();
            }
        }
    }
}
