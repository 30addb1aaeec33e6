/*
 * Serializable online state of one user at a station, bound by Json.NET to lower-camel JSON names
 * and held in HttpOnlineStatusRespInfo.OnlineStates. State is a plain string rather than an enum,
 * so values are kept as received.
 */
using System;
using Newtonsoft.Json;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 人员（站点）在线状态
    /// </summary>
    [Serializable]
    public class OnlineStatus
    {
        /// <summary>
        /// 站点阻屏关键字
        /// </summary>
        [JsonProperty("block")]
        public string Block { get; set; }

        /// <summary>
        /// OnLine:在线；LineOut:掉线
        /// </summary>
        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("stationCode")]
        public string StationCode { get; set; }

        [JsonProperty("stationName")]
        public string StationName { get; set; }

        [JsonProperty("userCode")]
        public string UserCode { get; set; }

        [JsonProperty("userName")]
        public string UserName { get; set; }

        [JsonProperty("role")]
        public string Role { get; set; }
    }
}
