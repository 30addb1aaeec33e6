/*
 * Holds one parsed recipient: name, phone, and province, city and county each as a name plus a
 * code, then the rest of the address in detail. Each JsonProperty key equals its property name, so
 * Json.NET maps the fields one to one.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 收件人信息解析结果
    /// </summary>
    [Serializable]
    public class HttpReceiveNewInfoResp
    {
        [JsonProperty("name")]
        public string name { get; set; }
        [JsonProperty("phone")]
        public string phone { get; set; }
        [JsonProperty("province")]
        public string province { get; set; }
        [JsonProperty("provinceCode")]
        public string provinceCode { get; set; }
        [JsonProperty("city")]
        public string city { get; set; }
        [JsonProperty("cityCode")]
        public string cityCode { get; set; }
        [JsonProperty("county")]
        public string county { get; set; }
        [JsonProperty("countyCode")]
        public string countyCode { get; set; }
        [JsonProperty("detail")]
        public string detail { get; set; }
    }
}
