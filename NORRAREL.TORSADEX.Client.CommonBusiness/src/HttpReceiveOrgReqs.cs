/*
 * Defines the request and response for looking up the receiving station of waybills. The request
 * sends the waybill numbers and an isCentral flag. The response maps each waybill number to a
 * ReceivedOrg.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 接件网点查询请求
    /// </summary>
    [Serializable]
    public class HttpReceiveOrgReqs
    {
        [JsonProperty("waybillNoList")]
        public List<string> waybillNoList;
        // 是否集中区域
        [JsonProperty("isCentral")]
        public bool isCentral;
    }

    /// <summary>
    /// 接件网点查询返回：运单号 -> 接件网点
    /// </summary>
    [Serializable]
    public class HttpReceiveOrgResp
    {
        [JsonProperty("listreceivedStation")]
        public Dictionary<string, ReceivedOrg> listreceivedStation;
    }

    /// <summary>
    /// 接件网点（及代理网点）
    /// </summary>
    [Serializable]
    public class ReceivedOrg
    {
        /// <summary>
        /// Each entry carries two stations, the receiving one and the replacing one, each given by
        /// code and name.
        /// </summary>
        [JsonProperty("receivedStationCode")]
        public string receivedStationCode;
        [JsonProperty("receivedStationName")]
        public string receivedStationName;
        [JsonProperty("replacedStationCode")]
        public string replacedStationCode;
        [JsonProperty("replacedStationName")]
        public string replacedStationName;
    }
}
