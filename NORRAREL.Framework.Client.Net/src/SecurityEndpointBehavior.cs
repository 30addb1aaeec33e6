/*
 * Client-side endpoint behavior that ChannelFactoryCreator adds to every channel factory except
 * the update-service one. When the client runtime is built, it appends a ClientMessageInspector,
 * so requests on that endpoint pass through the inspector. It is also a configuration extension
 * element whose CreateBehavior returns a fresh instance. The other IEndpointBehavior members do
 * nothing.
 */
using System;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

using System.ServiceModel.Channels;
using System.ServiceModel;

namespace NORRAREL.Framework.Client.Net
{
    public class SecurityEndpointBehavior : BehaviorExtensionElement, IEndpointBehavior
    {
        #region IEndpointBehavior 成员

        public void AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {

        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new ClientMessageInspector());
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {

        }

        public void Validate(ServiceEndpoint endpoint)
        {

        }

        #endregion

        #region IExtensionElement 成员

        public override Type BehaviorType
        {
            get { return typeof(SecurityEndpointBehavior); }
        }

        protected override object CreateBehavior()
        {
            return new SecurityEndpointBehavior();
        }

        #endregion
    }
}
