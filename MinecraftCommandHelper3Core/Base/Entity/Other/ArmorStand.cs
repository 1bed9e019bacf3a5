using System;
using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Base.Entity.Other
{
    /// <summary>
    /// 盔甲架
    /// </summary>
    [Serializable]
    public class ArmorStand
    {
        //=========================== 專用欄位 ==========================

        /// <summary>
        /// 是否啟用槽位。
        /// </summary>
        public bool? DisabledSlots { get; set; }

        /// <summary>
        /// 禁用主手全部。
        /// </summary>
        public bool DisableMainHandAll { get; set; }

        /// <summary>
        /// 禁用腳部防具全部。
        /// </summary>
        public bool DisableFeetAll { get; set; }

        /// <summary>
        /// 禁用腿部防具全部。
        /// </summary>
        public bool DisableLegAll { get; set; }

        /// <summary>
        /// 禁用胸部防具全部。
        /// </summary>
        public bool DisableChestAll { get; set; }

        /// <summary>
        /// 禁用頭部防具全部。
        /// </summary>
        public bool DisableHelmetAll { get; set; }

        /// <summary>
        /// 禁用主手移除。
        /// </summary>
        public bool DisableMainHandRemove { get; set; }

        /// <summary>
        /// 禁用腳部防具移除。
        /// </summary>
        public bool DisableFeetRemove { get; set; }

        /// <summary>
        /// 禁用腿部防具移除。
        /// </summary>
        public bool DisableLegRemove { get; set; }

        /// <summary>
        /// 禁用胸部防具移除。
        /// </summary>
        public bool DisableChestRemove { get; set; }

        /// <summary>
        /// 禁用頭部防具移除。
        /// </summary>
        public bool DisableHelmetRemove { get; set; }

        /// <summary>
        /// 禁用主手放置。
        /// </summary>
        public bool DisableMainHandPlace { get; set; }

        /// <summary>
        /// 禁用腳部防具放置。
        /// </summary>
        public bool DisableFeetPlace { get; set; }

        /// <summary>
        /// 禁用腿部防具放置。
        /// </summary>
        public bool DisableLegPlace { get; set; }

        /// <summary>
        /// 禁用胸部防具放置。
        /// </summary>
        public bool DisableChestPlace { get; set; }

        /// <summary>
        /// 禁用頭部防具放置。
        /// </summary>
        public bool DisableHelmetPlace { get; set; }

        /// <summary>
        /// 手上的物品。
        /// </summary>
        public EquipmentHand HandItems { get; set; }

        /// <summary>
        /// 身上的防具。
        /// </summary>
        public EquipmentArmor ArmorItems { get; set; }

        /// <summary>
        /// 是否為標記。
        /// </summary>
        public bool? Marker { get; set; }

        /// <summary>
        /// 是否隱形。
        /// </summary>
        public bool? Invisible { get; set; }

        /// <summary>
        /// 是否隱藏底座。
        /// </summary>
        public bool? NoBasePlate { get; set; }

        /// <summary>
        /// 是否處於滑翔狀態。
        /// </summary>
        public bool? FallFlying { get; set; }

        /// <summary>
        /// 身體位姿。
        /// </summary>
        public ArmorStandPose PoseBody { get; set; }

        /// <summary>
        /// 左臂位姿。
        /// </summary>
        public ArmorStandPose PoseLeftArm { get; set; }

        /// <summary>
        /// 右臂位姿。
        /// </summary>
        public ArmorStandPose PoseRightArm { get; set; }

        /// <summary>
        /// 左腳位姿。
        /// </summary>
        public ArmorStandPose PoseLeftLeg { get; set; }

        /// <summary>
        /// 右腳位姿。
        /// </summary>
        public ArmorStandPose PoseRightLeg { get; set; }

        /// <summary>
        /// 頭部位姿。
        /// </summary>
        public ArmorStandPose PoseHead { get; set; }

        /// <summary>
        /// 是否顯示手臂。
        /// </summary>
        public bool? ShowArms { get; set; }

        /// <summary>
        /// 是否為小型盔甲架。
        /// </summary>
        public bool? Small { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // DisabledSlots is the nullable switch tested here. The Disable* flags are plain bools
            // that always hold true or false, so they take no part in this null check. HandItems,
            // ArmorItems and the six Pose* objects are tested by reference only.
            // ArmorStandPose.IsEmpty is not called, so a pose whose X, Y and Z are all null still
            // makes the stand non-empty. Marker = false and similar boolean values count as set.
            return this.DisabledSlots == null &&
                this.HandItems == null &&
                this.ArmorItems == null &&
                this.Marker == null &&
                this.Invisible == null &&
                this.NoBasePlate == null &&
                this.FallFlying == null &&
                this.PoseBody == null &&
                this.PoseLeftArm == null &&
                this.PoseRightArm == null &&
                this.PoseLeftLeg == null &&
                this.PoseRightLeg == null &&
                this.PoseHead == null &&
                this.ShowArms == null &&
                this.Small == null;
        }
    }

    /// <summary>
    /// 盔甲架部位的姿勢。
    /// </summary>
    [Serializable]
    public class ArmorStandPose
    {
        /// <summary>
        /// X 軸旋轉角度。
        /// </summary>
        public float? X { get; set; }

        /// <summary>
        /// Y 軸旋轉角度。
        /// </summary>
        public float? Y { get; set; }

        /// <summary>
        /// Z 軸旋轉角度。
        /// </summary>
        public float? Z { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // A pose of (0, 0, 0) is not empty; only all three angles being null is. Setting one
            // axis, such as X = 90f, is enough to make the pose non-empty while Y and Z stay null.
            return this.X == null && this.Y == null && this.Z == null;
        }
    }

}
