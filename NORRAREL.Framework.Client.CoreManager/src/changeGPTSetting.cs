/*
 * JSON settings body made of a keyword plus four int flags named for GPT and Trace behaviour.
 */
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.CoreManager
{
  [System.Serializable]
  public class changeGPTSetting
  {
    [JsonProperty("keyword")]
    public string keyword { get; set; }
        /// <summary>
        /// 是否所有情况打开GPT
        /// </summary>
        [JsonProperty("allToGpt")]
        public int allToGpt { get; set; } = 0;
        /// <summary>
        /// Like allToGpt, this starts at 0 when absent from the JSON; allToTrace and gptToTrace
        /// below also read 0 then, as unset ints.
        /// </summary>
        [JsonProperty("pasteToGpt")]
        public int pasteToGpt { get; set; } = 0;
        /// <summary>
        /// 复制时是否打开Trace界面
        /// </summary>
        [JsonProperty("allToTrace")]
        public int allToTrace { get; set; }
    /// <summary>
    /// GPT界面打开Trace界面
    /// </summary>
    [JsonProperty("gptToTrace")]
    public int gptToTrace { get; set; }
  }
}
