/*
 * The state of the network that EasyWebUtil measures; each description is the key of its message.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 网络状况
    /// </summary>
    public enum NetStatusEnum
    {
        [Description("良好")]
        Good = 0,
        [Description("一般")]
        Normal = 1,
        [Description("差")]
        Bad = 2
    }

    /// <summary>
    /// 枚举帮助类
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// 枚举值的Description，没有时为名称
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute attr = field == null ? null : Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
            return attr != null ? attr.Description : value.ToString();
        }
    }
}
