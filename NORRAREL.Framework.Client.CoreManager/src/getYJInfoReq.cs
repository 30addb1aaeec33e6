/*
 * JSON request carrying one account string under the key account.
 */
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.CoreManager
{
    [System.Serializable]
    public class getYJInfoReq
    {
        [JsonProperty("account")]
        public string account { get; set; }
    }
}
