/*
 * Caches one Hprose HTTP client per service name and ticket pair. The dictionary is only read or
 * written under PadLock, while config lookup and client construction happen outside the lock.
 * Every call sets the deployHeader and authTicket headers on the client before returning it, and
 * the generic overload turns that client into a typed proxy through UseService.
 */
namespace NORRAREL.SecurityCenter.Core
{
    using System;
    using System.Collections.Generic;

    using Hprose.Client;

    /// <summary>
    /// 创建服务通道工厂
    /// </summary>
    public class ServiceFactory
    {
        /// <summary>
        /// 服务连接工厂
        /// </summary>
        private static readonly Dictionary<string, HproseHttpClient> ClientFactories = new Dictionary<string, HproseHttpClient>();

        /// <summary>
        /// 线程锁
        /// </summary>
        private static readonly object PadLock = new object();

        /// <summary>
        /// 创建服务通道工厂
        /// </summary>
        /// <param name="serviceName">服务名称</param>
        /// <param name="authTicket">ticket值</param>
        /// <returns>返回创建的服务通道</returns>
        public static HproseHttpClient CreateChannelFactory(string serviceName, string authTicket)
        {
            if(string.IsNullOrEmpty(authTicket))
            {
                authTicket = string.Empty;
            }
            HproseHttpClient hhc = null;
            // Null and empty tickets share one key; serviceName UserService with ticket abc gives
            // UserService|abc.
            string clientKey = serviceName + "|" + authTicket;

            lock(PadLock)
            {
                if(ClientFactories.ContainsKey(clientKey))
                { 
                    hhc = ClientFactories[clientKey];
                }
            }

            if(hhc == null)
            {
                ServiceElement server = ServiceConfigs.GetServiceElement(serviceName);

                // Address and both timeouts come from the service's configuration element.
                hhc = new HproseHttpClient(server.ServiceAddress) { KeepAliveTimeout = server.KeepAliveTimeout, Timeout = server.Timeout };

                lock(PadLock)
                {
                    ClientFactories[clientKey] = hhc;
                }
            }


            // The value is the DES-encrypted text appId= followed by the current time to seven
            // fractional digits, recomputed on every call.
            hhc.SetHeader("deployHeader", SecretUtility.DesEncrypt(string.Format("appId={0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fffffff"))));
            hhc.SetHeader("authTicket", authTicket);

            return hhc;
        }

        /// <summary>
        /// 创建服务通道工厂
        /// </summary>
        /// <typeparam name="T">服务接口</typeparam>
        /// <param name="serviceName">服务名称</param>
        /// <param name="authTicket">ticket值</param>
        /// <returns>返回创建的服务通道</returns>
        public static T CreateChannelFactory<T>(string serviceName, string authTicket)
        {
            return CreateChannelFactory(serviceName, authTicket).UseService<T>();
        }
    }
}
