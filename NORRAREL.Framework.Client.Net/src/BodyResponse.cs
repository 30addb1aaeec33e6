/*
 * Generic envelope that each OpenHttpRequest overload returns, deserialized from the reply text:
 * Data holds the typed payload, while status and message, both kept as strings, are what the POST
 * overloads inspect for the re-login case.
 */
using Newtonsoft.Json;
using System;
using System.Web;

namespace NORRAREL.Framework.Client.Net
{
    [Serializable]
    public class BodyResponse<T>
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        [JsonProperty(propertyName: "data")]
        public T Data { get; set; }

        /// <summary>
        /// 报文信息
        /// </summary>
        [JsonProperty(propertyName: "message")]
        public string message { get; set; }

        /// <summary>
        /// 报文状态码
        /// </summary>
        [JsonProperty(propertyName: "status")]
        public string status { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        [JsonProperty(propertyName: "time")]
        public string time { get; set; }
    }
}
