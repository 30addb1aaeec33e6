/*
 * Carries the new detailed recipient address, written under the lowercase JSON key detailaddress
 * through its attribute.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    /// <summary>
    /// 收件人地址变更请求类
    /// </summary>
    public class HttpReceiveNewInfoReqs
    {
        /// <summary>
        /// 收件人详细地址
        /// </summary>
        [JsonProperty("detailaddress")]
        public string detailaddress { get; set; }
    }
}
