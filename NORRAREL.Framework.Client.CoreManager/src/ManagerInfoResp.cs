using System;
using NORRAREL.Framework.Client.CoreManager;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 主管信息响应
    /// </summary>
    [Serializable]
    public class ManagerInfoResp
    {
        /// <summary>
        /// 返回描述
        /// </summary>
        [JsonProperty("msg")]
        public string msg { get; set; }
        /// <summary>
        /// 返回编码
        /// </summary>
        [JsonProperty("code")]
        public int code { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        [JsonProperty("data")]
        public List<ManagerInfo> data { get; set; }
        /// <summary>
        /// 返回状态
        /// </summary>
        [JsonProperty("status")]
        public int status { get; set; }
    }
}
