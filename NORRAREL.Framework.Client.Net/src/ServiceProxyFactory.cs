/*
 * Returns a transparent proxy typed as T; each call on it goes to ServiceRealProxy.Invoke for the
 * given model name.
 */
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Messaging;

namespace NORRAREL.Framework.Client.Net
{
    public static class ServiceProxyFactory
    {
        public static T Create<T>(string modelName)
        {
            return (T)new ServiceRealProxy<T>(modelName).GetTransparentProxy();
        }
    }
}
