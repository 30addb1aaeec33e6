namespace NORRAREL.SecurityCenter.Core.StationManger
{
    using Newtonsoft.Json;

    /// <summary>
    /// 登录模块返回数据
    /// </summary>
    public class AuthInfo
    {
        /// <summary>
        /// 登录人信息
        /// </summary>
        [JsonProperty("authUserInfo")]
        public AuthUserInfo AuthUserInfo { get; set; }

        /// <summary>
        /// 登陆票据
        /// </summary>
        [JsonProperty("ticket")]
        public string Ticket { get; set; }

    }
}
