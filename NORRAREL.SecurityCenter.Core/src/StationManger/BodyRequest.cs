namespace NORRAREL.SecurityCenter.Core.StationManger
{
    using System;

    using Newtonsoft.Json;

    /// <summary>
    /// 请求基类，构造请求的body数据
    /// </summary>
    [Serializable]
    public class BodyRequest
    {
        /// <summary>
        /// 加密机加密后的数据
        /// </summary>
        [JsonProperty("secret")]
        public string secret { get; set; }
    }
}
