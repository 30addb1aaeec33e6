/*
 * Attribute for properties that gives the column name and position used when an entity is
 * exported.
 */
using System;

namespace C5.ET.Client.ElectronicTicket.Common
{
    /// <summary>
    /// 导出字段：实体属性导出时的列名与列序
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ExprotFieldAttribute : Attribute
    {
        /// <summary>
        /// The name is fixed at construction. Order defaults to 0 unless it is set in the attribute
        /// usage.
        /// </summary>
        public ExprotFieldAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// 列名
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 列序
        /// </summary>
        public int Order { get; set; }
    }
}
