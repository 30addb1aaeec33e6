/*
 * JSON request pairing a message text with a menu code; JsonProperty keeps the wire names fixed.
 */
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.CoreManager
{
  [System.Serializable]
  public class copyMessageInfoReq
  {
    /// <summary>
    /// 消息内容
    /// </summary>
    [JsonProperty("message")]
    public string message { get; set; }

    /// <summary>
    /// 菜单编码
    /// </summary>
    [JsonProperty("menuCode")]
    public string menuCode { get; set; }
  }
}
