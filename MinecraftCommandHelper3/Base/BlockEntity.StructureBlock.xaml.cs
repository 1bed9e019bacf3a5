/*
 * Event handlers copy each structure block control's current value into the shared _structureBlock
 * object, then call ResultChanged so the output is rebuilt after every edit.
 */
using MahApps.Metro.Controls;
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Util;
using System.Windows;

namespace MinecraftCommandHelper3.Base
{
    public partial class BlockEntity
    {
        #region StructureBlock
        private void StructureBlockMode_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // A SelectedIndex of -1 means nothing is selected, so Mode is cleared to null instead
            // of reading SelectedItem.
            if (StructureBlockMode.SelectedIndex == -1) _structureBlock.Mode = null;
            else _structureBlock.Mode = (EnumStructureBlockMode)(StructureBlockMode.SelectedItem as ObjList).EnumValue;
            ResultChanged();
        }
        private void StructureBlockIntegrity_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // An empty numeric box gives a null Value, which the nullable cast keeps as null.
            _structureBlock.Integrity = (float?)StructureBlockIntegrity.Value;
            ResultChanged();
        }

        private void StructureBlockSeed_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The cast to long drops any fraction, so 12.9 becomes 12.
            _structureBlock.Seed = (long?)StructureBlockSeed.Value;
            ResultChanged();
        }

        private void StructureBlockIgnoreEntities_Click(object sender, RoutedEventArgs e)
        {
            // Unchecked stores null rather than false, unlike the two handlers below.
            if (StructureBlockIgnoreEntities.IsChecked.Value) _structureBlock.IgnoreEntities = true;
            else _structureBlock.IgnoreEntities = null;
            ResultChanged();
        }

        private void StructureBlockShowBoundingBox_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is stored as is, so unchecked gives false, not null.
            _structureBlock.Showboundingbox = StructureBlockShowBoundingBox.IsChecked;
            ResultChanged();
        }

        private void StructureBlockPowered_Click(object sender, RoutedEventArgs e)
        {
            _structureBlock.Powered = StructureBlockPowered.IsChecked;
            ResultChanged();
        }
        #endregion
    }
}
