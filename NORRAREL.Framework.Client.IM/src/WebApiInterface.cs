namespace NORRAREL.Framework.Client.Net.WebApi
{
    /// <summary>
    /// IM 用到的 Web API 路径
    /// </summary>
    public static class WebApiInterface
    {
        public static class MessageSettings
        {
            /// <summary>
            /// 取当前用户的消息推送设置
            /// </summary>
            public const string GetMessageSettingsApi = "/messageSettings/getMessageSettings";
        }
    }
}
