/*
 * Describes one dictionary entry by its type, value, display order, validity dates and extra text
 * fields. The constructor presets Type and CanModifyCode, so a new entry keeps those defaults
 * unless a caller overwrites them. Unlike the fixed-type models, Type here has a setter. Dates are
 * kept as strings, so no date format is checked here.
 */
using System;
using System.Xml.Serialization;

namespace C5.Mdm.Service.Contract
{
    public class DictInfo : MdmBaseInfo
    {
        /// <summary>
        /// 字典类型，请引用字典：约定字典
        /// </summary>
        public string Type
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor sets this to "0". It is stored as text, so any string is accepted.
        /// </summary>
        public string CanModifyCode
        {
            get;
            set;
        }

        /// <summary>
        /// 显示顺序
        /// </summary>
        public int DisplayOrder
        {
            get;
            set;
        }

        /// <summary>
        /// 字典值
        /// </summary>
        public string Value
        {
            get;
            set;
        }

        /// <summary>
        /// 有效期开始日期
        /// </summary>
        public string FromDate
        {
            get;
            set;
        }

        /// <summary>
        /// 有效期截至日期
        /// </summary>
        public string EndDate
        {
            get;
            set;
        }

        /// <summary>
        /// 条码判定
        /// </summary>
        public string ScanCode
        {
            get;
            set;
        }

        /// <summary>
        /// 备注/说明
        /// </summary>
        public string Remark
        {
            get;
            set;
        }

        /// <summary>
        /// 类型名称
        /// </summary>
        public string TypeName
        {
            get;
            set;
        }

        /// <summary>
        /// 扩张属性
        /// </summary>
        public string ExtendAtt1
        {
            get;
            set;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public DictInfo()
        {
            this.CanModifyCode = "0";
            // Default type code; any value assigned after construction replaces it.
            this.Type = "12";
        }
    }
}
