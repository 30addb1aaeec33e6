/*
 * Attribute carrying a display text and rank for enum fields; GetFieldTexts reflects over an enum
 * type and returns the marked fields' attributes sorted by rank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace NORRAREL.Framework.Utility
{
    /// <summary>
    /// 枚举字段的显示文本，可带排序号；GetFieldTexts 取出一个枚举全部带此标记的字段。
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Enum)]
    public class EnumDescription : Attribute
    {
        /// <summary>
        /// Without a rank a field gets rank 5, so a field given rank 1 sorts before it and one
        /// given rank 9 sorts after it.
        /// </summary>
        public EnumDescription(string enumDisplayText) : this(enumDisplayText, 5)
        {
        }

        public EnumDescription(string enumDisplayText, int enumRank)
        {
            EnumDisplayText = enumDisplayText;
            EnumRank = enumRank;
        }

        public string EnumDisplayText { get; private set; }

        public int EnumRank { get; private set; }

        public int EnumValue { get; private set; }

        public string FieldName { get; private set; }

        /// <summary>
        /// 取枚举类型中带描述的字段，按排序号排列
        /// </summary>
        public static EnumDescription[] GetFieldTexts(Type enumType)
        {
            var texts = new List<EnumDescription>();
            foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attr = (EnumDescription)field.GetCustomAttributes(typeof(EnumDescription), false).FirstOrDefault();
                if (attr == null) continue;
                // EnumValue and FieldName are filled only here; Convert.ToInt32 throws for a value
                // outside the int range.
                attr.EnumValue = Convert.ToInt32(field.GetValue(null));
                attr.FieldName = field.Name;
                texts.Add(attr);
            }
            // OrderBy is stable, so fields with equal rank keep the order GetFields returned.
            return texts.OrderBy(t => t.EnumRank).ToArray();
        }
    }
}
