/*
 * JSON reply with an autoReplyStatus bool and a message string.
 */
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.CoreManager
{
    [System.Serializable]
    public class workRangeResp
    {
        /// <summary>
        /// 时间限制是否开体状态
        /// </summary>
        [JsonProperty("autoReplyStatus")]
        public bool autoReplyStatus { get; set; }

        /// <summary>
        /// autoReplyStatus reads false when the reply omits it.
        /// </summary>
        [JsonProperty("message")]
        public string message { get; set; }
    }
}
