/*
 * Service-level behavior that WcfHostFactory adds to every host except the update service. During
 * dispatch setup it walks each channel dispatcher and each of its endpoints, adding a new
 * DispatchMessageInspector to each. Every endpoint therefore runs the authentication check on
 * incoming requests. As a configuration extension element it creates fresh instances, and its
 * other members do nothing.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Configuration;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Collections.ObjectModel;

namespace NORRAREL.Framework.Client.Net
{
    public class SecurityOperationBehavior : BehaviorExtensionElement, IServiceBehavior
    {
        public override Type BehaviorType
        {
            get
            {
                return typeof(SecurityOperationBehavior);
            }
        }

        protected override object CreateBehavior()
        {
            return new SecurityOperationBehavior();
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {

        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // ChannelDispatchers exist once the host builds its runtime while opening. This loop
            // therefore covers the endpoints that the factories in WcfHost.cs added.
            foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
            {
                foreach (EndpointDispatcher endpointDispatcher in channelDispatcher.Endpoints)
                {
                    endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new DispatchMessageInspector());
                }
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
         
        }
    }
}
