/*
 * Holds one waybill record as string properties, plus RequestWaybillNo, which wraps a single
 * waybill number. Neither class has JsonProperty attributes, so under default serializer settings
 * the keys match the property names exactly, lower camel case here and WaybillNo for the wrapper.
 */
using System;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    public class HttpWayBillInnerInfo
    {
        public string channelType { get; set; }
        public string containerNo { get; set; }
        public string effectiveTypeCode { get; set; }
        public string effectiveTypeName { get; set; }
        public string empCode { get; set; }
        public string empName { get; set; }
        public string errorOpDesc { get; set; }
        public string frequencyNo { get; set; }
        public string id { get; set; }
        public string ioType { get; set; }
        public string nextOrgCode { get; set; }
        public string nextOrgName { get; set; }
        public string opCode { get; set; }
        public string opName { get; set; }
        public string opOrgCode { get; set; }
        public string opOrgName { get; set; }
        public string opTime { get; set; }
        public string otherMsg { get; set; }
        public string previousOrgCode { get; set; }
        public string previousOrgName { get; set; }
        public string uploadTime { get; set; }
        public string waybillNo { get; set; }
        /// <summary>
        /// Weight is a string like id and opTime, so callers must parse it before doing any
        /// arithmetic.
        /// </summary>
        public string weight { get; set; }
    }

    /// <summary>
    /// 运单号请求
    /// </summary>
    public class RequestWaybillNo
    {
        public string WaybillNo { get; set; }
    }
}
