/*
 * Holds the constants RestAuthDataService uses to build its requests. They are the service entry
 * name whose address is the base URL, the endpoint paths appended to that address, the form field
 * names, and the message text that marks success.
 */
namespace NORRAREL.SecurityCenter.Core.StationManger
{
    /// <summary>
    /// 认证服务的地址名称、接口路径和请求/响应字段名
    /// </summary>
    internal static class Resources
    {
        /// <summary>认证服务在 ServiceSettings.xml 中的名称</summary>
        internal const string AuthServiceName = "loginURL";

        #region 接口路径
        internal const string Authenticate = "/v1/Auth/AuthenticateBypwd";
        internal const string AuthenticateQR = "/v1/Auth/AuthenticateByQR";
        internal const string AuthenticateMobile = "/v1/Auth/AuthenticateByMobile";
        internal const string GetAuthMenu = "/v1/Auth/GetAuthorizedMenu";
        internal const string FunctionRight = "/v1/Auth/HasFunctionRight";
        internal const string GetAuthorizedApp = "/v1/Auth/GetAuthorizedApplication";
        internal const string GetAllRights = "/v1/Auth/GetAllRights";
        #endregion

        #region 字段名
        internal const string LoginNameKey = "loginName";
        internal const string PasswordKey = "password";
        internal const string ClientTimeKey = "localTime";
        /// <summary>
        /// Used as the DateTime format for the localTime field rather than as a field name. It
        /// yields 24-hour time with milliseconds.
        /// </summary>
        internal const string TimeFormatKey = "yyyy-MM-dd HH:mm:ss.fff";
        internal const string VersionKey = "versionNo";
        internal const string MacKey = "macAddress";
        internal const string StationIdKey = "stationId";
        internal const string MobileKey = "mobile";
        internal const string PostVerificationCode = "verificationCode";
        internal const string ApplicationIdKey = "appId";
        internal const string Url = "url";
        /// <summary>
        /// Menu and RightName name the properties read from each item of a function-right response.
        /// Url is also the value property read from each item in GetAllRights responses.
        /// </summary>
        internal const string Menu = "key";
        internal const string RightName = "right";
        #endregion

        /// <summary>成功时服务返回的 message</summary>
        internal const string Success = "success";
    }
}
