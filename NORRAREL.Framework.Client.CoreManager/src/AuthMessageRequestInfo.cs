/*
 * JSON request body that sends a code together with a mobile number and an SMS code.
 */
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.CoreManager
{
  /// <summary>
  /// JsonProperty fixes each wire name, so renaming a C# property leaves the JSON unchanged.
  /// </summary>
  [System.Serializable]
  public class AuthMessageRequestInfo
  {
    /// <summary>
    /// 验证消息key
    /// </summary>
    [JsonProperty("code")]
    public string Code { get; set; }

    /// <summary>
    /// 手机号
    /// </summary>
    [JsonProperty("mobile")]
    public string Mobile { get; set; }

    /// <summary>
    /// 验证邀约
    /// </summary>
    [JsonProperty("smsCode")]
    public string SmsCode { get; set; }
  }
}
