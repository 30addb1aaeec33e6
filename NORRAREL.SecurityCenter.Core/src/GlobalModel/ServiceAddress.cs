namespace NORRAREL.SecurityCenter.GlobalModel
{
    /// <summary>
    /// 服务地址名称（ServiceSettings.xml 中的 serviceName）
    /// </summary>
    public static class ServiceAddress
    {
        /// <summary>
        /// 认证服务
        /// </summary>
        public const string Authorization = "Authorization";
    }
}
