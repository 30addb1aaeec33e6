/*
 * Describes an effective type with a fixed Type, a comma-separated usage range and a custom name.
 */
using System;
using System.Xml.Serialization;

namespace C5.Mdm.Service.Contract
{
    public class EffectiveTypeInfo : MdmBaseInfo
    {
        /// <summary>
        /// 固定为8，有效类型，编码库表字段值
        /// </summary>
        public string Type
        {
            // There is no setter, so every instance reports this code and it cannot be assigned.
            get
            {
                return "8";
            }
        }

        /// <summary>
        /// 使用范围，以英文的逗号”,”分隔
        /// 字典：有效类型的子类型
        /// 可以多选，用逗号分割
        /// </summary>
        public string UseRange
        {
            get;
            set;
        }

        /// <summary>
        /// 物流运单号定制名称
        /// </summary>
        public string OutName
        {
            get;
            set;
        }

        public EffectiveTypeInfo()
        {
            // Starts empty rather than null, so callers that split it never get null.
            this.UseRange = "";
        }
    }
}
