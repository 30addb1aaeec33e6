using Newtonsoft.Json;
using System;

namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// 请求body
    /// </summary>
    [Serializable]
    public class BodyRequest
    {
        /// <summary>
        /// 内容必须加密
        /// </summary>
        [JsonProperty(propertyName: "secret")]
        public string secret { get; set; }
    }
}
