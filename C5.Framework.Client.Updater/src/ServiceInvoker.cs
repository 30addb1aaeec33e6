/*
 * Wraps WCF calls. Channel factories are cached per module name and contract type, and each call
 * gets a fresh channel against an endpoint chosen from the configured network type. The generic
 * Invoke overloads run the caller's delegate, abort the channel on timeout or communication
 * errors, and close it afterwards. The binding type follows the scheme of Config.DownloadUrl.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace C5.Framework.Client.Updater
{
    /// <summary>
    /// WCF客户端服务的调用委托。
    /// </summary>
    public class ServiceInvoker
    {
        /// <summary>
        /// Shared by all threads. Keys look like "modelName$Full.Type.Name", so the same contract
        /// under two module names gets two separate factories.
        /// </summary>
        private static readonly Dictionary<string, ChannelFactory> channelFactories = new Dictionary<string, ChannelFactory>();

        private static object syncHelper = new object();

        /// <summary>
        /// 获取缓存的指定的Channel工厂。
        /// </summary>
        /// <typeparam name="TChannel">通道类型。</typeparam>
        /// <param name="modelName">模块名称。</param>
        /// <returns>返回Channel工厂类的实例。</returns>
        private static ChannelFactory<TChannel> GetChannelFactory<TChannel>(string modelName)
        {
            string key = typeof(TChannel).FullName;
            key = modelName + "$" + key;

            ChannelFactory<TChannel> factory = null;

            // The lock covers only this lookup. The binding and factory below are built outside it
            // and stored under a second lock.
            lock (syncHelper)
            if (channelFactories.ContainsKey(key))
            {
                factory = channelFactories[key] as ChannelFactory<TChannel>;
            }

            if (factory == null)
            {
                Binding binding = null;
                // Only net.tcp and http are recognised. Any other scheme, such as https, reaches
                // the throw below, and a relative or malformed URL makes the Uri constructor
                // throw.
                if (new Uri(Config.DownloadUrl).Scheme == "net.tcp")
                {
                    // The size limit is 1,024,000,000 bytes, and TimeSpan(0,0,300) gives 300
                    // seconds, five minutes, for sending.
                    binding = new NetTcpBinding(SecurityMode.None){ MaxReceivedMessageSize = 1024000000,SendTimeout=new TimeSpan(0,0,300)};
                }
                else if(new Uri(Config.DownloadUrl).Scheme == "http")
                {
                    binding = new WSHttpBinding(SecurityMode.None){ MaxReceivedMessageSize = 1024000000, SendTimeout = new TimeSpan(0, 0, 300) };
                }
                else
                {
                    throw new Exception("未知服务绑定类型。");
                }
                factory = new ChannelFactory<TChannel>(binding);
                lock (syncHelper)
                {
                    channelFactories[key] = factory;
                }
            }
            return factory;
        }

        /// <summary>
        /// 调用指定的WCF服务客户端，无返回值。
        /// </summary>
        /// <typeparam name="TChannel">通道类型。</typeparam>
        /// <param name="action">WCF服务客户端调用委托。</param>
        /// <param name="proxy">WCF服务的客户端代理类。</param>
        public static void Invoke<TChannel>(Action<TChannel> action, TChannel proxy)
        {
            // Channels created by ChannelFactory implement ICommunicationObject, so this check
            // only rejects proxies of another kind.
            ICommunicationObject co = proxy as ICommunicationObject;
            if (co == null)
            {
                throw new ArgumentException("参数类型错误:<proxy>不是合法的客户端通道类。", "proxy");
            }

            try
            {
                action(proxy);
            }
            catch (TimeoutException)
            {
                // Aborting tears down the faulted channel without a graceful close handshake, and
                // the original exception is then rethrown to the caller.
                co.Abort();
                throw;
            }
            catch (CommunicationException)
            {
                co.Abort();
                throw;
            }
            finally
            {
                // Runs on success and on every exception path, so the proxy is closed after one
                // call and cannot be reused.
                co.Close();
            }
        }

        /// <summary>
        /// 调用指定的WCF服务客户端，附带返回值。
        /// </summary>
        /// <typeparam name="TChannel">通道类型。</typeparam>
        /// <typeparam name="TResult">函数返回值类型。</typeparam>
        /// <param name="function">WCF服务客户端调用委托。</param>
        /// <param name="proxy">WCF服务的客户端代理类。</param>
        /// <returns>返回函数操作的结果。</returns>
        public static TResult Invoke<TChannel, TResult>(Func<TChannel, TResult> function, TChannel proxy)
        {
            // Handles errors the same way as the void overload. The delegate's result is returned
            // only after Close in the finally block has run.
            ICommunicationObject co = proxy as ICommunicationObject;
            if (co == null)
            {
                throw new ArgumentException("参数类型错误:<proxy>不是合法的客户端通道类。", "proxy");
            }

            try
            {
                return function(proxy);
            }
            catch (TimeoutException)
            {
                co.Abort();
                throw;
            }
            catch (CommunicationException)
            {
                co.Abort();
                throw;
            }
            finally
            {
                co.Close();
            }
        }

        /// <summary>
        /// 调用指定的WCF服务客户端，无返回值。
        /// </summary>
        /// <typeparam name="TChannel">通道类型。</typeparam>
        /// <param name="action">WCF服务客户端调用委托。</param>
        /// <param name="modelName">模块名称。</param>
        public static void Invoke<TChannel>(Action<TChannel> action, string modelName)
        {
            // A new channel comes from the cached factory on each call. The endpoint is
            // Config.DownloadUrl when ConfigLocal.NetType equals "MobileNet", otherwise
            // Config.UnicomDownloadUrl.
            Invoke<TChannel>(action, GetChannelFactory<TChannel>(modelName).CreateChannel(new EndpointAddress(ConfigLocal.NetType == "MobileNet" ? Config.DownloadUrl : Config.UnicomDownloadUrl)));
        }

        /// <summary>
        /// 调用指定的WCF服务客户端，附带返回值。
        /// </summary>
        /// <typeparam name="TChannel">通道类型。</typeparam>
        /// <typeparam name="TResult">函数返回值类型。</typeparam>
        /// <param name="function">WCF服务客户端调用委托。</param>
        /// <param name="modelName">模块名称。</param>
        /// <returns>返回函数操作的结果。</returns>
        public static TResult Invoke<TChannel, TResult>(Func<TChannel, TResult> function, string modelName)
        {
            return Invoke<TChannel, TResult>(function, GetChannelFactory<TChannel>(modelName).CreateChannel(new EndpointAddress(ConfigLocal.NetType == "MobileNet" ? Config.DownloadUrl : Config.UnicomDownloadUrl)));
        }
    }
}
