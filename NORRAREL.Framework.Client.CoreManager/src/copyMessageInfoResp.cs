/*
 * JSON response carrying two int flags, status and pasteToGpt.
 */
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.CoreManager
{
  /// <summary>
  /// Both flags start at 0, so a reply that omits them is read as 0.
  /// </summary>
  [System.Serializable]
  public class copyMessageInfoResp
  {
    /// <summary>
    /// 是否达到打开弹窗条件
    /// </summary>
    [JsonProperty("status")]
    public int status { get; set; } = 0;
        /// <summary>
        /// 是否展示gpt条
        /// </summary>
        [JsonProperty("pasteToGpt")]
        public int pasteToGpt { get; set; } = 0;
  }
}
