/*
 * JSON record of one menu's use: code, name, start and exit times and idle time, all sent as
 * strings.
 */
using System;
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.CoreManager
{
  /// <summary>
  /// The times are plain strings, so their format comes from whoever fills them, not from this
  /// type.
  /// </summary>
  [System.Serializable]
  public class NowUseMenuInfo
  {
    /// <summary>
    /// 菜单编码
    /// </summary>
    [JsonProperty("menuCode")]
    public string menuCode { get; set; }
    /// <summary>
    /// 菜单名称
    /// </summary>
    [JsonProperty("menuName")]
    public string menuName { get; set; }
    /// <summary>
    /// 启动时间
    /// </summary>
    [JsonProperty("operatorTime")]
    public string operatorTime { get; set; }
    /// <summary>
    /// 退出时间
    /// </summary>
    [JsonProperty("operatorEndTime")]
    public string operatorEndTime { get; set; }
    /// <summary>
    /// 未操作时间
    /// </summary>
    [JsonProperty("freeTime")]
    public string freeTime { get; set; }
  }
}
