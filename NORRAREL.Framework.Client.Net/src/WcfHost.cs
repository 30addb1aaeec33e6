/*
 * Two ServiceHostFactory types build a ServiceHost for a service type, with one endpoint per base
 * address and bindings taken from ConfigBulider. WcfHostFactory also attaches
 * SecurityOperationBehavior, which checks authentication on each request, unless the type is the
 * update service. WcfHostNoContractFactory never attaches it. Both enable metadata over HTTP GET,
 * raise MaxItemsInObjectGraph to int.MaxValue, set fixed throttling limits and turn off exception
 * details in faults.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// Wcf工厂类
    /// </summary>
    public class WcfHostFactory : System.ServiceModel.Activation.ServiceHostFactory
    {
        protected override System.ServiceModel.ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            ServiceHost host = new ServiceHost(serviceType, baseAddresses);

            foreach (var item in baseAddresses)
            {
                // net.tcp addresses use ConfigBulider's TCP lookup, and every other scheme uses
                // the HTTP lookup.
                if (item.Scheme == "net.tcp")
                {
                    // The address is compared with the configured Address as a plain string. The
                    // config must spell it exactly as Uri.ToString() prints it, otherwise the
                    // Default binding applies.
                    var binding = ConfigBulider.GetServiceBinding(serviceType.FullName, item.ToString());
                    binding.Name = serviceType.Name;
                    // The contract is element 0 of GetInterfaces(). A service type with no
                    // interfaces throws IndexOutOfRangeException here.
                    host.AddServiceEndpoint(serviceType.GetInterfaces()[0], binding, item);
                }
                else
                {
                    var binding = ConfigBulider.GetServiceHttpBinding(serviceType.FullName, item.ToString());
                    binding.Name = serviceType.Name;
                    host.AddServiceEndpoint(serviceType.GetInterfaces()[0], binding, item);
                }

            }

            // Metadata over HTTP GET needs an http base address or an HttpGetUrl, otherwise
            // opening the host fails.
            ServiceMetadataBehavior behavior = new ServiceMetadataBehavior { HttpGetEnabled = true };
            host.Description.Behaviors.Add(behavior);

            //升级服务不需要认证
            if (serviceType.FullName != "C5.Framework.Service.Updater.UpdateService")
            {
                // The comparison uses the exact full name, so only that type skips the inspector.
                // ChannelFactoryCreator likewise skips the client behavior for the matching
                // interface.
                host.Description.Behaviors.Add(new SecurityOperationBehavior());
            }

            // If a ServiceBehaviorAttribute is already present, it is reused, keeping its other
            // settings while only the object-graph limit is raised.
            ServiceBehaviorAttribute serviceBehavior = host.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            if (serviceBehavior == null)
            {
                host.Description.Behaviors.Add(new ServiceBehaviorAttribute { MaxItemsInObjectGraph = int.MaxValue });
            }
            else
            {
                serviceBehavior.MaxItemsInObjectGraph = int.MaxValue;
            }

            //添加服务器限流配置，具体配置集中处理
            ServiceThrottlingBehavior throttlingBehavior
                = host.Description.Behaviors.Find<ServiceThrottlingBehavior>();
            if (throttlingBehavior == null)
            {
                throttlingBehavior = new ServiceThrottlingBehavior();
                host.Description.Behaviors.Add(throttlingBehavior);
            }
            // These fixed limits overwrite any throttling values the behavior had from
            // configuration.
            throttlingBehavior.MaxConcurrentCalls = 300;
            throttlingBehavior.MaxConcurrentInstances = 500;
            throttlingBehavior.MaxConcurrentSessions = 200;

            //不返回详细的错误信息
            ServiceDebugBehavior debugBehavior = host.Description.Behaviors.Find<ServiceDebugBehavior>();
            if (debugBehavior == null)
            {
                // Either way IncludeExceptionDetailInFaults ends up false, so unhandled service
                // exceptions reach clients as generic faults without their message or stack.
                host.Description.Behaviors.Add(new ServiceDebugBehavior { IncludeExceptionDetailInFaults = false });
            }
            else
            {
                if (debugBehavior.IncludeExceptionDetailInFaults)
                {
                    debugBehavior.IncludeExceptionDetailInFaults = false;
                }
            }
            return host;
        }
    }
    
    /// <summary>
    /// Wcf无契约的服务提供工厂
    /// </summary>
    public class WcfHostNoContractFactory : System.ServiceModel.Activation.ServiceHostFactory
    {
        /// <summary>
        /// This differs from WcfHostFactory only in never adding SecurityOperationBehavior, so
        /// requests reach the service without the DispatchMessageInspector check.
        /// </summary>
        protected override System.ServiceModel.ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            ServiceHost host = new ServiceHost(serviceType, baseAddresses);

            foreach (var item in baseAddresses)
            {
                if (item.Scheme == "net.tcp")
                {
                    var binding = ConfigBulider.GetServiceBinding(serviceType.FullName, item.ToString());
                    binding.Name = serviceType.Name;
                    host.AddServiceEndpoint(serviceType.GetInterfaces()[0], binding, item);
                }
                else
                {
                    var binding = ConfigBulider.GetServiceHttpBinding(serviceType.FullName, item.ToString());
                    binding.Name = serviceType.Name;
                    host.AddServiceEndpoint(serviceType.GetInterfaces()[0], binding, item);
                }

            }

            ServiceMetadataBehavior behavior = new ServiceMetadataBehavior { HttpGetEnabled = true };
            host.Description.Behaviors.Add(behavior);

            ServiceBehaviorAttribute serviceBehavior = host.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            if (serviceBehavior == null)
            {
                host.Description.Behaviors.Add(new ServiceBehaviorAttribute { MaxItemsInObjectGraph = int.MaxValue });
            }
            else
            {
                serviceBehavior.MaxItemsInObjectGraph = int.MaxValue;
            }

            //添加服务器限流配置，具体配置集中处理
            ServiceThrottlingBehavior throttlingBehavior
                = host.Description.Behaviors.Find<ServiceThrottlingBehavior>();
            if (throttlingBehavior == null)
            {
                throttlingBehavior = new ServiceThrottlingBehavior();
                host.Description.Behaviors.Add(throttlingBehavior);
            }
            // These are the same fixed limits as in WcfHostFactory. Both factories must be edited
            // together for hosts to throttle alike.
            throttlingBehavior.MaxConcurrentCalls = 300;
            throttlingBehavior.MaxConcurrentInstances = 500;
            throttlingBehavior.MaxConcurrentSessions = 200;

            //不返回详细的错误信息
            ServiceDebugBehavior debugBehavior = host.Description.Behaviors.Find<ServiceDebugBehavior>();
            if (debugBehavior == null)
            {
                host.Description.Behaviors.Add(new ServiceDebugBehavior { IncludeExceptionDetailInFaults = false });
            }
            else
            {
                if (debugBehavior.IncludeExceptionDetailInFaults)
                {
                    debugBehavior.IncludeExceptionDetailInFaults = false;
                }
            }
            return host;
        }
    }
}
