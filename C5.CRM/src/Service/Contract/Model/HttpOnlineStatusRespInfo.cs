/*
 * Serializable online-status reply read with Json.NET. It holds OnlineStatus entries, an origin
 * org name, a station name, and online and total user counts. Properties bind only through these
 * exact JSON names, such as statitionName and onlindUserCount.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 在线状态返回
    /// </summary>
    [Serializable]
    public class HttpOnlineStatusRespInfo
    {
        [JsonProperty("onlineStates")]
        public List<OnlineStatus> OnlineStates { get; set; }

        [JsonProperty("orignOrgName")]
        public string orignOrgName { get; set; }

        /// <summary>
        /// 网点名称、在线人数、总人数（按网点统计在线时）
        /// </summary>
        [JsonProperty("statitionName")]
        public string StatitionName { get; set; }

        [JsonProperty("onlindUserCount")]
        public int OnlindUserCount { get; set; }

        [JsonProperty("allUserCount")]
        public int AllUserCount { get; set; }
    }
}
