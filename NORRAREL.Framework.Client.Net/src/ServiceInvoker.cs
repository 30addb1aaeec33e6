/*
 * Runs a caller's delegate against a WCF channel for a service interface and then shuts that
 * channel down. Channel factories are cached in a static dictionary keyed by module name and
 * interface full name, and each is built once under syncHelper with a binding from ConfigBulider.
 * The module-name overloads fetch the cached factory, create a fresh channel to the address
 * ConfigBulider returns, and hand it to the proxy overloads. The proxy overloads clear the
 * synchronization context, invoke the delegate, abort the channel on timeout or communication
 * errors and close it in every case.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Remoting.Proxies;

namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// 服务调用器
    /// </summary>
    public class ServiceInvoker
    {
        private static readonly Dictionary<string, ChannelFactory> channelFactories = new Dictionary<string, ChannelFactory>();
        private static object syncHelper = new object();
        /// <summary>
        /// The key joins module and interface name, so module "A" with interface N.IFoo gives
        /// "A_N.IFoo"; the endpoint address is not part of the key and is supplied per channel
        /// instead.
        /// </summary>
        private static ChannelFactory<TChannel> GetChannelFactory<TChannel>(string modelName)
        {
            string serviceInterfaceTypeName = typeof(TChannel).FullName;
            string key = modelName + "_" + serviceInterfaceTypeName;

            ChannelFactory<TChannel> channelFactory = null;
            lock (syncHelper)
            {
            if (channelFactories.ContainsKey(key))
            {
                // The as cast yields null when the stored factory is for a different channel type,
                // in which case a new factory is built and replaces it under the same key.
                channelFactory = channelFactories[key] as ChannelFactory<TChannel>;
            }
            if (channelFactory == null)
            {
                channelFactory = new ChannelFactory<TChannel>(ConfigBulider.GetClientBinding(serviceInterfaceTypeName, modelName));
                //不是升级服务添加服务器认证
                if (serviceInterfaceTypeName != "C5.Framework.Service.Updater.IUpdateService")
                {
                    // Every interface except the updater service named in the check gets
                    // SecurityEndpointBehavior and the raised graph limit; the updater factory
                    // keeps the plain binding.
                    channelFactory.Endpoint.Behaviors.Add(new SecurityEndpointBehavior());
                    //暂时生成的WCF不使用序列化方式，所以会出现数据结构比较大，无法序列化的情况，新设置一个最大的序列化大小
                    foreach (var item in channelFactory.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior =
                            item.Behaviors.Find<DataContractSerializerOperationBehavior>();
                        if (dataContractBehavior != null)
                        {
                            // Raising the limit to int.MaxValue lets large responses with many
                            // objects deserialize; operations without a
                            // DataContractSerializerOperationBehavior are left as they are.
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                // Monitor locks are reentrant, so taking syncHelper again inside the outer lock
                // does not block.
                lock (syncHelper)
                {
                    channelFactories[key] = channelFactory;
                }
            }
            }

            return channelFactory;
        }

        /// <summary>
        /// 调用指定的代理对反(每次调用Wcf服务)
        /// </summary>
        /// <typeparam name="TChannel"></typeparam>
        /// <param name="action"></param>
        /// <param name="proxy"></param>
        public static void Invoke<TChannel>(Action<TChannel> action, TChannel proxy)
        {
            // The using declaration restores the previous context when the method exits, whether
            // it returns or throws.
            using var noContext = new WithoutSynchronizationContext(); // Mono: see WithoutSynchronizationContext
            ICommunicationObject channel = proxy as ICommunicationObject;
            if (channel == null)
            {
                throw new ArgumentException("The proxy is not a valid channel implementing the ICommunicationObject interface", "proxy");
            }
            try
            {
                action.Invoke(proxy);
            }
            catch (TimeoutException)
            {
                // FaultException derives from CommunicationException, so service faults also abort
                // the channel; the original exception is rethrown unchanged.
                channel.Abort();
                throw;
            }
            catch (CommunicationException)
            {
                channel.Abort();
                throw;
            }
            finally
            {
                // Close runs on every path, including after Abort on the two failure paths, so the
                // proxy passed in is closed once this call returns.
                channel.Close();
            }
        }

        /// <summary>
        /// 调用指定的代理对反(每次调用Wcf服务)
        /// </summary>
        /// <typeparam name="TChannel"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="function"></param>
        /// <param name="proxy"></param>
        /// <returns></returns>
        public static TResult Invoke<TChannel, TResult>(Func<TChannel, TResult> function, TChannel proxy)
        {
            using var noContext = new WithoutSynchronizationContext(); // Mono: see WithoutSynchronizationContext
            ICommunicationObject channel = proxy as ICommunicationObject;
            if (channel == null)
            {
                throw new ArgumentException("The proxy is not a valid channel implementing the ICommunicationObject interface", "proxy");
            }
            try
            {
                return function.Invoke(proxy);
            }
            catch (TimeoutException)
            {
                channel.Abort();
                throw;
            }
            catch (CommunicationException)
            {
                channel.Abort();
                throw;
            }
            finally
            {
                channel.Close();
            }
        }
        /// <summary>
        /// 调用指定的代理对反(每次调用Wcf服务)
        /// </summary>
        /// <typeparam name="TChannel"></typeparam>
        /// <param name="action"></param>
        /// <param name="modelName"></param>
        public static void Invoke<TChannel>(Action<TChannel> action, string modelName)
        {
            var channelFactory = GetChannelFactory<TChannel>(modelName);
            // Each call creates a new channel from the cached factory and the proxy overload
            // closes it, so channels are not reused between calls; the address is looked up again
            // on every call.
            Invoke<TChannel>(action, channelFactory.CreateChannel(new System.ServiceModel.EndpointAddress(ConfigBulider.GetClientAddress(typeof(TChannel).FullName, modelName))));
        }

        /// <summary>
        /// 调用指定的代理对反(每次调用Wcf服务)
        /// </summary>
        /// <typeparam name="TChannel"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="function"></param>
        /// <param name="modelName"></param>
        /// <returns></returns>
        public static TResult Invoke<TChannel, TResult>(Func<TChannel, TResult> function, string modelName)
        {
            var channelFactory = GetChannelFactory<TChannel>(modelName);
            return Invoke<TChannel, TResult>(function, channelFactory.CreateChannel(new System.ServiceModel.EndpointAddress(ConfigBulider.GetClientAddress(typeof(TChannel).FullName, modelName))));
        }
    }
}
