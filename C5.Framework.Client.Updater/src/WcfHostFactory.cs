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
                    host.AddServiceEndpoint(serviceType.GetInterfaces()[0], binding, uri);
                }
                else if (uri.Scheme == "http")
                {
                    Binding binding2 = new WSHttpBinding(SecurityMode.None)
                    {
                        MaxReceivedMessageSize = 0x3b9aca00L,
                        SendTimeout = new TimeSpan(0, 0, 300)
                    };
                    binding2.Name = serviceType.Name;
                    host.AddServiceEndpoint(serviceType.GetInterfaces()[0], binding2, uri);
                }
            }
            ServiceMetadataBehavior item = new ServiceMetadataBehavior
            {
                HttpGetEnabled = true
            };
            host.Description.Behaviors.Add(item);
            ServiceDebugBehavior behavior2 = host.Description.Behaviors.Find<ServiceDebugBehavior>();
            if (behavior2 == null)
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
