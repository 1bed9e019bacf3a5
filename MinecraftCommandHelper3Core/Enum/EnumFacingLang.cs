/*
 * Builds lists that pair a Chinese direction label with a facing enum value: two four-direction
 * variants, sixteen compass points, and six directions that include up and down. Each method
 * builds a new list on every call, so a caller may change its result without affecting later
 * calls.
 */
using MinecraftCommandHelper3Core.Util;
using System;
using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Enum
{
    public static class EnumFacingLang
    {
        /// <summary>
        /// Gives the four horizontal directions against EnumFacing4, in the order south, west,
        /// north, east.
        /// </summary>
        public static List<ObjList> GetFacing4Name()
        {
            return new List<ObjList>
            {
                new ObjList("南", EnumFacing4.south),
                new ObjList("西", EnumFacing4.west),
                new ObjList("北", EnumFacing4.north),
                new ObjList("东", EnumFacing4.east),
            };
        }
        /// <summary>
        /// Uses the same four labels as GetFacing4Name but against EnumFacing4_2 and in the order
        /// north, south, west, east, so the two lists match neither by position nor by value type.
        /// </summary>
        public static List<ObjList> GetFacing4Name2()
        {
            return new List<ObjList>
            {
                new ObjList("北", EnumFacing4_2.north),
                new ObjList("南", EnumFacing4_2.south),
                new ObjList("西", EnumFacing4_2.west),
                new ObjList("东", EnumFacing4_2.east),
            };
        }
        /// <summary>
        /// Starts at south and steps one compass point at a time through west, north and east,
        /// ending at south-southeast, one step before south again.
        /// </summary>
        public static List<ObjList> Deprecated_GetFacing16Name()
        {
            return new List<ObjList>
            {
                new ObjList("正南", EnumFacing16.south),
                new ObjList("西南偏南", EnumFacing16.south_southwest),
                new ObjList("西南", EnumFacing16.southwest),
                new ObjList("西南偏西", EnumFacing16.west_southwest),
                new ObjList("正西", EnumFacing16.west),
                new ObjList("西北偏西", EnumFacing16.west_northwest),
                new ObjList("西北", EnumFacing16.northwest),
                new ObjList("西北偏北", EnumFacing16.north_northwest),
                new ObjList("正北", EnumFacing16.north),
                new ObjList("东北偏北", EnumFacing16.north_northeast),
                new ObjList("东北", EnumFacing16.northeast),
                new ObjList("东北偏东", EnumFacing16.east_northeast),
                new ObjList("正东", EnumFacing16.east),
                new ObjList("东南偏东", EnumFacing16.east_southeast),
                new ObjList("东南", EnumFacing16.southeast),
                new ObjList("东南偏南", EnumFacing16.south_southeast),
            };
        }
        /// <summary>
        /// Puts down and up ahead of the four horizontal directions, giving six entries against
        /// EnumFacing6.
        /// </summary>
        public static List<ObjList> GetFacing6Name()
        {
            return new List<ObjList>
            {
                new ObjList("下", EnumFacing6.down),
                new ObjList("上", EnumFacing6.up),
                new ObjList("北", EnumFacing6.north),
                new ObjList("南", EnumFacing6.south),
                new ObjList("西", EnumFacing6.west),
                new ObjList("东", EnumFacing6.east),
            };
        }
    }
}
