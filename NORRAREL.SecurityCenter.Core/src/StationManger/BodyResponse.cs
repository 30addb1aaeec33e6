/*
 * Generic response envelope read by Json.NET, mapping the JSON keys data, message, status and time
 * onto these properties, with the payload typed by T.
 */
namespace NORRAREL.SecurityCenter.Core.StationManger
{
    using System;

    using Newtonsoft.Json;

    /// <summary>
    /// 返回服务器端响应的数据
    /// </summary>
    [Serializable]
    public class BodyResponse<T>
    {
        /// <summary>
        /// 获取过授权验证的实际业务数据
        /// </summary>
        [JsonProperty("data")]
        public T Data { get; set; }

        /// <summary>
        /// Message, status and time stay plain strings; nothing here parses them.
        /// </summary>
        [JsonProperty("message")]
        public string message { get; set; }

        [JsonProperty("status")]
        public string status { get; set; }

        [JsonProperty("time")]
        public string time { get; set; }
    }
}
