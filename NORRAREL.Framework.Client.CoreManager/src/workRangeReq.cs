/*
 * JSON request sending a station code under the key stationCode.
 */
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.CoreManager
{
    [System.Serializable]
    public class workRangeReq
    {
        [JsonProperty("stationCode")]
        public string stationCode { get; set; }
    }
}
