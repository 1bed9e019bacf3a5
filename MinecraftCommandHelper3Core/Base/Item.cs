using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 物品
    /// </summary>
    [Serializable]
    public class Item
    {
        /// <summary>
        /// 不可破坏
        /// </summary>
        public bool? Unbreakable { get; set; }
        /// <summary>
        /// 可破坏的方块
        /// </summary>
        public List<EnumItems> CanDestroy { get; set; }
        /// <summary>
        /// 可放置在...上
        /// </summary>
        public List<EnumItems> CanPlaceOn { get; set; }
        /// <summary>
        /// 方块实体数据
        /// </summary>
        public Block.Block BlockEntityTag { get; set; }
        /// <summary>
        /// 对象附魔
        /// </summary>
        public List<Enchantment> Ench { get; set; }
        /// <summary>
        /// 修复成本
        /// </summary>
        public int? RepairCost { get; set; }
        /// <summary>
        /// 属性修饰符
        /// </summary>
        public List<AttributeModifier> AttributeModifiers { get; set; }
        /// <summary>
        /// 迷之炖菜效果
        /// </summary>
        public List<SuspiciousStewEffect> StewEffects { get; set; }
        /// <summary>
        /// 药水效果
        /// </summary>
        public List<PotionEffects> CustomPotionEffects { set; get; }
        /// <summary>
        /// 药水
        /// </summary>
        public EnumPotion? Potion { get; set; }
        /// <summary>
        /// 自定义颜色
        /// </summary>
        public int? CustomPotionColor { get; set; }
        /// <summary>
        /// 显示区
        /// </summary>
        public Display Display { get; set; }
        /// <summary>
        /// 隐藏区
        /// </summary>
        public HideFlags HideFlags { get; set; }
        /// <summary>
        /// 成书
        /// </summary>
        public WrittenBook WrittenBook { get; set; }
        /// <summary>
        /// 玩家头颅
        /// </summary>
        public SkullOwner SkullOwner { get; set; }
        /// <summary>
        /// 烟花火箭
        /// </summary>
        public Firework Firework { get; set; }
        /// <summary>
        /// 实体数据
        /// </summary>
        public Entity.Entity EntityTag { get; set; }
        /// <summary>
        /// 地图属性
        /// </summary>
        public Map Map { get; set; }

        /// <summary>
        /// 检查对象是否为空对象
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // Only null counts as unset. Unbreakable = false, RepairCost = 0 or an empty list such
            // as Ench still make the item non-empty. Sub-objects like Display, HideFlags,
            // SkullOwner and Map are tested by reference only, so an instance whose own IsEmpty
            // returns true still counts. A caller that wants a blank sub-object ignored has to set
            // it to null first. A property left out of this chain will not stop the item from
            // reporting empty.
            return !this.Unbreakable.HasValue &&
                this.CanDestroy == null &&
                this.CanPlaceOn == null &&
                this.BlockEntityTag == null &&
                this.Ench == null &&
                !this.RepairCost.HasValue &&
                this.AttributeModifiers == null &&
                this.StewEffects == null &&
                this.CustomPotionEffects == null &&
                !this.Potion.HasValue &&
                !this.CustomPotionColor.HasValue &&
                this.Display == null &&
                this.HideFlags == null &&
                this.WrittenBook == null &&
                this.SkullOwner == null &&
                this.Firework == null &&
                this.EntityTag == null &&
                this.Map == null;
        }
    }
}
