/*
 * Represents an express content entry whose Type is fixed by a getter-only property.
 */
using System;
using System.Xml.Serialization;

namespace C5.Mdm.Service.Contract
{
    public class ExpressContentInfo : MdmBaseInfo
    {
        /// <summary>
        /// 固定为14，快件内容，编码库表字段值
        /// </summary>
        public string Type
        {
            get
            {
                return "14";
            }
        }
    }
}
