/*
 * Holds the login result read from JSON: the user details, separate desktop and handheld-terminal
 * tickets, whether the handheld may download, and a message. The JsonProperty names fix the
 * camel-case keys used on the wire.
 */
#region

using NORRAREL.SecurityCenter.Core;
using Newtonsoft.Json;
#endregion

namespace NORRAREL.SecurityCenter.Core
{
    public class AuthInfo
    {
        /// <summary>
        /// 登录用户信息
        /// </summary>
        [JsonProperty(PropertyName = "authUserInfo")]
        public AuthUserInfo AuthUserInfo { get; set; }

        /// <summary>
        ///桌面端凭证
        /// </summary>
        [JsonProperty(PropertyName = "ticket")]
        public string Ticket { get; set; }

        /// <summary>
        /// 手持终端票据
        /// </summary>
        [JsonProperty(PropertyName = "pdaTicket")]
        public string PdaTicket { get; set; }

        /// <summary>
        /// 手持终端是否可以下载
        /// </summary>
        [JsonProperty(PropertyName = "downloadFlag")]
        public bool DownloadFlag { get; set; }

        /// <summary>
        /// 提示信息
        /// </summary>
        [JsonProperty(PropertyName = "msg")]
        public string Msg { get; set; }
    }
}
