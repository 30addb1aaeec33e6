#region

using System;
using Newtonsoft.Json;

#endregion

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// REST POST请求服务端返回对象
    /// </summary>
    /// <typeparam name="T">返回类型</typeparam>
    [Serializable]
    public class BodyResponses<T>
    {
        /// <summary>
        /// 数据集
        /// </summary>
         [JsonProperty(PropertyName = "data")]
        public T Data { get; set; }

        /// <summary>
        /// 返回错误信息
        /// </summary>
        [JsonProperty(PropertyName = "message")]
        public string message { get; set; }

        /// <summary>
        /// 返回状态
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string status { get; set; }

        /// <summary>
        /// 返回时间戳
        /// </summary>
        [JsonProperty(PropertyName = "time")]
        public string time { get; set; }


    }
}
