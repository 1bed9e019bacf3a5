using System;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 头颅的记录表
    /// </summary>
    [Serializable]
    public class SkullOwner
    {
        /// <summary>
        /// UUID
        /// </summary>
        public UuidLeastMost Id { get; set; }
        /// <summary>
        /// 玩家名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 代表被记录的玩家属性
        /// </summary>
        public SkullOwnerProperties Properties { get; set; }

        /// <summary>
        /// 检查对象是否为空
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // Name counts as unset when null, empty or whitespace only. Id and Properties are
            // tested by reference, so a Properties object whose own IsEmpty is true still makes
            // the owner non-empty.
            return this.Id == null &&
                   string.IsNullOrWhiteSpace(this.Name) &&
                   this.Properties == null;
        }
    }

    /// <summary>
    /// 代表被记录的玩家属性
    /// </summary>
    [Serializable]
    public class SkullOwnerProperties
    {
        /// <summary>
        /// 属性的签名
        /// </summary>
        public string Signature { get; set; }
        /// <summary>
        /// 未经转换的原始属性值
        /// </summary>
        public string ValuePlain { get; set; }
        /// <summary>
        /// 被记录对象属性
        /// </summary>
        public SkullOwnerPropertiesValue Value { get; set; }

        /// <summary>
        /// 检查对象是否为空
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // Both strings count as unset when blank or whitespace only. A non-null Value counts
            // even if its own check reports empty.
            return string.IsNullOrWhiteSpace(this.Signature) &&
                   string.IsNullOrWhiteSpace(this.ValuePlain) &&
                   this.Value == null;
        }
    }

    /// <summary>
    /// 被记录对象属性
    /// </summary>
    [Serializable]
    public class SkullOwnerPropertiesValue
    {
        /// <summary>
        /// 皮肤生效时间戳
        /// </summary>
        public long? Timestamp { get; set; }
        /// <summary>
        /// 皮肤ID
        /// </summary>
        public string ProfileId { get; set; }
        /// <summary>
        /// 皮肤拥有者
        /// </summary>
        public string ProfileName { get; set; }
        /// <summary>
        /// 档案是否公开
        /// </summary>
        public bool? IsPublic { get; set; }
        /// <summary>
        /// 使用Alex代表皮肤属性
        /// </summary>
        public bool ModelSlim { get; set; }
        /// <summary>
        /// 皮肤链接
        /// </summary>
        public string TexturesSkinUrl { get; set; }
        /// <summary>
        /// 披风链接
        /// </summary>
        public string TexturesCapeUrl { get; set; }

        /// <summary>
        /// 检查对象是否为空
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // Timestamp = 0 or IsPublic = false counts as set, while blank or whitespace-only
            // strings count as unset. Because ModelSlim is skipped, a value with only ModelSlim =
            // true still reports empty.
            return !this.Timestamp.HasValue &&
                   string.IsNullOrWhiteSpace(this.ProfileId) &&
                   string.IsNullOrWhiteSpace(this.ProfileName) &&
                   !this.IsPublic.HasValue &&
                   //不检查ModelSlim，否则Alex属性会干扰判断
                   string.IsNullOrWhiteSpace(this.TexturesSkinUrl) &&
                   string.IsNullOrWhiteSpace(this.TexturesCapeUrl);
        }
    }
}
