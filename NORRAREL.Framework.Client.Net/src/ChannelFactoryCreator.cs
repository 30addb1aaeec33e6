/*
 * Builds one WCF ChannelFactory per model name and service contract, and caches it. The binding
 * and address come from the WcfConfig.xml entries that ConfigBulider has parsed. The cache is a
 * static Hashtable shared by all callers, so later calls for the same pair reuse the first factory
 * and the address it was built with. Every factory except the one for the update-service contract
 * named in the code gets SecurityEndpointBehavior and a raised object-graph limit on each
 * operation.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace NORRAREL.Framework.Client.Net
{
    internal static class ChannelFactoryCreator
    {
        /// <summary>
        /// Keys have the form "modelName_FullName of T", and values are ChannelFactory&lt;T&gt; for
        /// that T. Entries are only ever added or replaced here.
        /// </summary>
        private static Hashtable channelFactories = new Hashtable();

        public static ChannelFactory<T> Create<T>(string modelName)
        {
            string serviceInterfaceTypeName = typeof(T).FullName;

            // For example, modelName "Orders" with contract Shop.IOrderService gives the key
            // "Orders_Shop.IOrderService".
            string key = modelName + "_" + serviceInterfaceTypeName;

            ChannelFactory<T> channelFactory = null;

            if (channelFactories.ContainsKey(key))
            {
                channelFactory = channelFactories[key] as ChannelFactory<T>;
            }

            if (channelFactory == null)
            {
                // GetClientAddress throws when no config entry matches both names, so an
                // unconfigured contract fails at this point and nothing is cached.
                var binding = ConfigBulider.GetClientBinding(serviceInterfaceTypeName, modelName);
                System.ServiceModel.EndpointAddress serviceAddress = new System.ServiceModel.EndpointAddress(ConfigBulider.GetClientAddress(serviceInterfaceTypeName, modelName));
                channelFactory = new ChannelFactory<T>(binding,serviceAddress);
                //不是升级服务添加服务器认证
                if (serviceInterfaceTypeName != "C5.Framework.Service.Updater.IUpdateService")
                {
                    // Behaviors must be added before the first CreateChannel, because that call
                    // opens the factory and fixes its description.
                    channelFactory.Endpoint.Behaviors.Add(new SecurityEndpointBehavior());
                    //暂时生成的WCF不使用序列化方式，所以会出现数据结构比较大，无法序列化的情况，新设置一个最大的序列化大小
                    foreach (var item in channelFactory.Endpoint.Contract.Operations)
                    {
                        // Operations that have no DataContractSerializerOperationBehavior are left
                        // unchanged.
                        DataContractSerializerOperationBehavior dataContractBehavior = 
                            item.Behaviors.Find<DataContractSerializerOperationBehavior>();
                        if (dataContractBehavior != null)
                        {
                            // Int32.MaxValue lets replies with very large object graphs
                            // deserialize instead of failing the item-count limit.
                            dataContractBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
                        }
                    }
                }
                lock (channelFactories.SyncRoot)
                {
                    // Later Create calls for the same key read this entry, so the setup above is
                    // shared by every proxy for this model and contract.
                    channelFactories[key] = channelFactory;
                }
            }

            return channelFactory;
        }
    }
}
