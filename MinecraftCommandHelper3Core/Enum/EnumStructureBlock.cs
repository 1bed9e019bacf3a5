/*
 * Pairs Chinese display labels with structure block rotation, mirror and mode enum values as
 * ObjList entries. Each method builds a new list on every call, so changes one caller makes to its
 * list do not reach another.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3Core.Enum
{
    /// <summary>
    /// 结构方块的一些语言
    /// </summary>
    public static class EnumStructureBlockLang
    {
        /// <summary>
        /// 获取旋转方向的语言
        /// </summary>
        /// <returns></returns>
        public static List<ObjList> GetRotationName()
        {
            // Order is no rotation, then 90° and 180° clockwise, then 90° counterclockwise, so
            // list position does not follow the angle.
            return new List<ObjList>
            {
                new ObjList("无旋转", EnumStructureBlockRotation.NONE),
                new ObjList("顺时针90°", EnumStructureBlockRotation.CLOCKWISE_90),
                new ObjList("顺时针180°", EnumStructureBlockRotation.CLOCKWISE_180),
                new ObjList("逆时针90°", EnumStructureBlockRotation.COUNTERCLOCKWISE_90),
            };
        }

        /// <summary>
        /// 获取镜像方向的语言
        /// </summary>
        /// <returns></returns>
        public static List<ObjList> GetMirrorName()
        {
            return new List<ObjList>
            {
                new ObjList("无镜像", EnumStructureBlockMirror.NONE),
                new ObjList("左右镜像", EnumStructureBlockMirror.LEFT_RIGHT),
                new ObjList("前后镜像", EnumStructureBlockMirror.FRONT_BACK),
            };
        }

        /// <summary>
        /// 获取模式的语言
        /// </summary>
        /// <returns></returns>
        public static List<ObjList> GetModeName()
        {
            // CORNER is labelled as automatic mode here, so the label text differs from the enum
            // name.
            return new List<ObjList>
            {
                new ObjList("保存模式", EnumStructureBlockMode.SAVE),
                new ObjList("加载模式", EnumStructureBlockMode.LOAD),
                new ObjList("自动模式", EnumStructureBlockMode.CORNER),
                new ObjList("数据模式", EnumStructureBlockMode.DATA),
            };
        }
    }
}
