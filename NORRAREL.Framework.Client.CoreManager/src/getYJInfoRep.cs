/*
 * JSON reply with a string status and a nested result that holds user_id and token.
 */
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.CoreManager
{
    [System.Serializable]
    public class getYJInfoRep
    {
        [JsonProperty("status")]
        public string status { get; set; }

        /// <summary>
        /// This is null when the reply omits result, so check it before reading user_id or token.
        /// </summary>
        [JsonProperty("result")]
        public getYJInfoRepInfo result { get; set; }
    }

    public class getYJInfoRepInfo
    {
        [JsonProperty("user_id")]
        public string user_id { get; set; }

        [JsonProperty("token")]
        public string token { get; set; }
    }
}
