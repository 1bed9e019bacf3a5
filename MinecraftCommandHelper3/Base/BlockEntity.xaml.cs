/*
 * Holds state for a Metro window: one item enum value and two nullable potion effects named for a
 * beacon.
 */
using MahApps.Metro.Controls;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3.Base {
    /// <summary>
    /// BlockEntity.xaml 的交互逻辑
    /// </summary>
    public partial class BlockEntity : MetroWindow {

        #region Fields

        MinecraftCommandHelper3Core.Enum.EnumItems _entity;
        /// <summary>
        /// Nullable, so either effect can be left unset.
        /// </summary>
        EnumPotionEffects? _beaconPrimary;
        EnumPotionEffects? _beaconSecondary;

        #endregion

    }
}
