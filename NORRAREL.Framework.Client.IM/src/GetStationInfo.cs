/*
 * Two string fields mapped by JsonProperty; keys missing from the JSON leave them null.
 */
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 云信名片扩展资料中的网点和角色
    /// </summary>
    public class GetStationInfo
    {
        [JsonProperty("stationName")]
        public string stationName { get; set; }

        [JsonProperty("role")]
        public string role { get; set; }
    }
}
