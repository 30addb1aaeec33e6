/*
 * JSON rule record holding a type code and its description, a regex and an exclude regex, an
 * order, and the update time, user code and station code.
 */
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.CoreManager
{
  /// <summary>
  /// regex and excludeRegex arrive as text and nothing here compiles or checks them, so a bad
  /// pattern surfaces only where a caller builds a Regex from it. type is a free string, so values
  /// outside the listed codes still deserialize.
  /// </summary>
  [System.Serializable]
  public class CheckListInfo
  {
    /// <summary>
    /// 禁用字段Id
    /// </summary>
    [JsonProperty("id")]
    public string id { get; set; }

    /// <summary>
    /// 顺序
    /// </summary>
    [JsonProperty("order")]
    public int order { get; set; }

    /// <summary>
    /// 类型
    /// MOBILE  手机号 
    /// ID_CARD  身份证
    /// MAIL        邮箱
    /// BANK       银行预存卡 信用卡
    /// PHONE     固话
    /// PLATE     车牌
    /// OTHER    其他
    /// </summary>
    [JsonProperty("type")]
    public string type { get; set; }

    /// <summary>
    /// 类型描述
    /// </summary>
    [JsonProperty("typeDesc")]
    public string typeDesc { get; set; }

    /// <summary>
    /// 正则表达式
    /// </summary>
    [JsonProperty("regex")]
    public string regex { get; set; }

    /// <summary>
    /// 匹配不要检測的字段
    /// </summary>
    [JsonProperty("excludeRegex")]
        public string excludeRegex { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [JsonProperty("updateTime")]
    public string updateTime { get; set; }

    /// <summary>
    /// 工号
    /// </summary>
    [JsonProperty("userCode")]
    public string userCode { get; set; }

    /// <summary>
    /// 机构编码
    /// </summary>
    [JsonProperty("stationCode")]
    public string stationCode { get; set; }
  }
}
