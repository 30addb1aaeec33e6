/*
 * Carries a waybill number, the operating outlet code, the operator code and the courier's name
 * together with the image addresses queried for that waybill; each property only reads or writes
 * its own backing field.
 */
using System;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// Being marked [Serializable], it is the private fields, not the properties, that binary
    /// serialization copies.
    /// </summary>
    [Serializable]
    public class OSSImageInfo
    {
        /// <summary>
        /// 运单号
        /// </summary>
        private string waybillNo;
        public string WaybillNo
        {
            get { return waybillNo; }
            set { waybillNo = value; }
        }

        /// <summary>
        /// 操作网点编码
        /// </summary>
        private string opOrgCode;
        public string OpOrgCode
        {
            get { return opOrgCode; }
            set { opOrgCode = value; }
        }

        /// <summary>
        /// 操作人编码
        /// </summary>
        private string opCode;
        public string OpCode
        {
            get { return opCode; }
            set { opCode = value; }
        }


        /// <summary>
        /// 小件员姓名
        /// </summary>
        private string expressName;
        public string ExpressName
        {
            get { return expressName; }
            set { expressName = value; }
        }

        /// <summary>
        /// 查询图片地址
        /// </summary>
        private List<string> imgUrls;
        /// <summary>
        /// The getter hands out the same list instance, so a caller's changes alter this object's
        /// list; it is null until set.
        /// </summary>
        public List<string> ImgUrls
        {
            get { return imgUrls; }
            set { imgUrls = value; }
        }
    }
}
