/*
 * Shapes the JSON reply of a problem-item lookup for waybills, bound by Newtonsoft.Json through
 * the JsonProperty names: a result code and message, then one entry per waybill holding that
 * waybill's problem records.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// trackErrorInfoList stays null when the reply omits it, so check it before iterating.
    /// </summary>
    [Serializable]
    public class HttpWayBillInfoResp
    {
        /// <summary>
        /// 返回码
        /// </summary>
        [JsonProperty("resultCode")]
        public string resultCode { get; set; }

        /// <summary>
        /// 返回描述
        /// </summary>
        [JsonProperty("resultMsg")]
        public string resultMsg { get; set; }

        /// <summary>
        /// 问题件列表
        /// </summary>
        [JsonProperty("trackErrorInfoList")]
        public List<HttpWayBillInfo> trackErrorInfoList { get; set; }
    }

    /// <summary>
    /// One waybill's entry, with its problem records nested in trackErrorDtos.
    /// </summary>
    [Serializable]
    public class HttpWayBillInfo
    {
        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("waybillNo")]
        public string waybillNo { get; set; }

        /// <summary>
        /// 问题件信息
        /// </summary>
        [JsonProperty("trackErrorDtos")]
        public List<HttpWayBillInnerInfo> trackErrorDtos { get; set; }
    }
}
