/*
 * Holds the code and message of a failed reply's error object; AnalyHttpReturn fills it from the
 * JSON under the error key.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.Framework.Client.Net
{
    [Serializable]
    public class BodyRespErrorMsg
    {
        /// <summary>
        /// 错误代码
        /// </summary>
        [JsonProperty(propertyName: "code")]
        public int Code { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        [JsonProperty(propertyName: "message")]
        public string Message { get; set; }
    }
}
