/*
 * Names the common audit fields a record carries. GetDescription returns an enum value's
 * EnumDescription text when it has one, so VersionNumber yields "1" and the other fields yield
 * their own names.
 */
using System;
using NORRAREL.Framework.Utility;

namespace C5.Common.Client
{
    /// <summary>
    /// 公共字段
    /// </summary>
    public enum EnumCommonField
    {
        CreateUnitID,
        CreateUserCode,
        CreateUserName,
        CreateDateTime,
        ChangeUnitID,
        ChangeUserCode,
        ChangeUserName,
        ChangeDateTime,
        IsDelete,

        /// <summary>
        /// 版本号(新增时的初始值)
        /// </summary>
        [EnumDescription("1")]
        VersionNumber
    }

    /// <summary>
    /// 枚举扩展
    /// </summary>
    public static class EnumCommonFieldExtensions
    {
        /// <summary>
        /// 枚举字段的描述文本，没有描述时为字段名
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            // A value that matches no named member gives a null field, so the value's ToString
            // text is returned, for example "99".
            var field = value.GetType().GetField(value.ToString());
            var attr = field == null ? null : Attribute.GetCustomAttribute(field, typeof(EnumDescription)) as EnumDescription;
            return attr == null ? value.ToString() : attr.EnumDisplayText;
        }
    }
}
