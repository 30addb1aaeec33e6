/*
 * JSON response holding a single message string under the key message.
 */
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class getAllMsgInfoResp
    {
        [JsonProperty("message")]
        public string message { get; set; }
    }
}
