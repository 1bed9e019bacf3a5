using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Base;

namespace MinecraftCommandHelper3Core.Base
{
    /// <summary>
    /// 地图
    /// </summary>
    [Serializable]
    public class Map
    {
        /// <summary>
        /// 展示属性
        /// </summary>
        public MapDisplay Display { get; set; }
        /// <summary>
        /// 图示
        /// </summary>
        public List<MapDecoration> Decorations { get; set; }
    }

    /// <summary>
    /// 地图标记
    /// </summary>
    [Serializable]
    public class MapDecoration
    {
        /// <summary>
        /// 标记ID
        /// </summary>
        public string Id { get; set; } = "+";
        /// <summary>
        /// X坐标
        /// </summary>
        public double X { get; set; } = 0;
        /// <summary>
        /// Z坐标
        /// </summary>
        public double Z { get; set; } = 0;
        /// <summary>
        /// 标记旋转
        /// </summary>
        public double Rot { get; set; } = 180;
        /// <summary>
        /// 标记类型
        /// </summary>
        public EnumMapDecorationType Type { get; set; } =
            EnumMapDecorationType.mansion;
    }

    /// <summary>
    /// 地图属性
    /// </summary>
    [Serializable]
    public class MapDisplay
    {
        /// <summary>
        /// 地图名称
        /// 此属性仅在地图被命名时出现
        /// </summary>
        public List<TellrawString> Name { get; set; }
        /// <summary>
        /// 染色颜色
        /// 此属性仅在地图被染色时出现
        /// </summary>
        public int? Mapcolor { get; set; }
        /// <summary>
        /// 当前对象是否为空
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // The display is empty only when Name is null and Mapcolor has no value. An empty Name
            // list or a Mapcolor of 0 counts as set, so either one alone is enough to make the
            // display non-empty.
            return Name == null && !Mapcolor.HasValue;
        }
    }
}
