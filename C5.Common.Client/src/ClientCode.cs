namespace C5.Common.Client
{
    /// <summary>
    /// 服务地址名称(ServiceSettings.xml 的 serviceName)
    /// </summary>
    public class ClientCode
    {
        /// <summary>安全中心服务</summary>
        public const string SecurityService = "SecurityService";

        /// <summary>C5 C端服务</summary>
        public const string C5CServer = "C5CServer";
    }
}
