/*
 * Builds a WCF ServiceHost in code, adding one endpoint per base address according to its scheme,
 * plus metadata and debug behaviors.
 */
namespace C5.Framework.Client.Updater
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;

    public class WcfHostFactory : ServiceHostFactory
    {
        protected override ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            ServiceHost host = new ServiceHost(serviceType, baseAddresses);
            // Only net.tcp and http addresses get an endpoint, and any other scheme, https
            // included, is skipped without error. Both bindings switch security off and share the
            // same receive size limit and a 300-second send timeout.
            foreach (Uri uri in baseAddresses)
            {
                if (uri.Scheme == "net.tcp")
                {
                    Binding binding = new NetTcpBinding(SecurityMode.None)
                    {
                        MaxReceivedMessageSize = 0x3b9aca00L,
                        SendTimeout = new TimeSpan(0, 0, 300)
                    };
                    binding.Name = serviceType.Name;
                    // The contract is the first interface returned by GetInterfaces, so a service
                    // type that implements no interface throws IndexOutOfRangeException.
                    host.AddServiceEndpoint(serviceType.GetInterfaces()[0], binding, uri);
                }
                else if (uri.Scheme == "http")
                {
                    Binding binding = new WSHttpBinding(SecurityMode.None)
                    {
                        MaxReceivedMessageSize = 0x3b9aca00L,
                        SendTimeout = new TimeSpan(0, 0, 300)
                    };
                    binding.Name = serviceType.Name;
                    host.AddServiceEndpoint(serviceType.GetInterfaces()[0], binding, uri);
                }
            }
            ServiceMetadataBehavior metadataBehavior = new ServiceMetadataBehavior
            {
                HttpGetEnabled = true
            };
            host.Description.Behaviors.Add(metadataBehavior);
            // An existing debug behavior is kept unchanged; only when none exists is one added
            // that keeps exception details out of faults.
            ServiceDebugBehavior debugBehavior = host.Description.Behaviors.Find<ServiceDebugBehavior>();
            if (debugBehavior == null)
            {
                host.Description.Behaviors.Add(new ServiceDebugBehavior
                {
                    IncludeExceptionDetailInFaults = false
                });
                return host;
            }
            return host;
        }
    }
}
