/*
 * Remoting proxy that turns each call on a T-typed transparent proxy into one WCF call. Invoke
 * gets the cached factory from ChannelFactoryCreator, creates a new channel, invokes the called
 * method on it by reflection, then closes the channel. A failed call aborts the channel and is
 * returned to the caller as the exception the service call raised.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace NORRAREL.Framework.Client.Net
{
    internal class ServiceRealProxy<T> : RealProxy
    {
        /// <summary>
        /// Combined with T's full name, this selects the WcfConfig entry used for this proxy's
        /// factory.
        /// </summary>
        private string _modelName;
        public ServiceRealProxy(string modelName)
            : base(typeof(T))
        {
            _modelName = modelName;
        }

        public override IMessage Invoke(IMessage msg)
        {
            // A new channel is created for every call, and only the factory is shared. Errors from
            // ChannelFactoryCreator, such as a missing address, happen before the try and
            // propagate out of Invoke.
            T channel = ChannelFactoryCreator.Create<T>(_modelName).CreateChannel();
            IMethodCallMessage methodCallMessage = (IMethodCallMessage)msg;
            IMethodReturnMessage methodReturnMessage = null;

            // The arguments are copied into a fresh array, so ref and out values written by the
            // call are what ReturnMessage reports back.
            Object[] args = Array.CreateInstance(typeof(Object), methodCallMessage.Args.Length) as Object[];
            methodCallMessage.Args.CopyTo(args, 0);

            try
            {
                object retVal;
                // MethodBase.Invoke wraps exceptions from the channel in
                // TargetInvocationException, which is why the catch examines InnerException.
                using (new WithoutSynchronizationContext()) retVal = methodCallMessage.MethodBase.Invoke(channel, args);
                // The Close that follows is inside the try. An exception while closing replaces
                // this result with an exception return.
                methodReturnMessage = new ReturnMessage(retVal, args, args.Length, methodCallMessage.LogicalCallContext, methodCallMessage);
                (channel as System.ServiceModel.ICommunicationObject).Close();
            }
            catch (Exception ex)
            {
                // Both branches abort, so a faulted or timed-out channel is torn down without a
                // graceful close.
                if (ex.InnerException is System.ServiceModel.CommunicationException || ex.InnerException is TimeoutException)
                {
                    (channel as System.ServiceModel.ICommunicationObject).Abort();
                }
                else
                {
                    (channel as System.ServiceModel.ICommunicationObject).Abort();
                }
                // Unwrapping lets the caller see the service's own exception, such as a
                // FaultException, rather than TargetInvocationException. An exception with no
                // inner exception is returned as is.
                if (ex.InnerException != null)
                {
                    methodReturnMessage = new ReturnMessage(ex.InnerException, methodCallMessage);
                }
                else
                {
                    methodReturnMessage = new ReturnMessage(ex, methodCallMessage);
                }
            }
            return methodReturnMessage;
        }
    }
}
