/*
 * The service paths that the station login form appends to a service address.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 网站接口地址
    /// </summary>
    public static class WebSiteUrl
    {
        /// <summary>
        /// 发送登录短信验证码
        /// </summary>
        public const string AuthMessageUrl = "/v1/basic/smsMessageSend/torsadexLogin";
    }
}
