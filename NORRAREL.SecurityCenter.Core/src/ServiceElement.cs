/*
 * Holds one service's settings read from the attributes of an XML node. Both timeouts default to
 * 1000000 when their attributes are absent.
 */
namespace NORRAREL.SecurityCenter.Core
{
    using System.Xml;
    using System.Runtime.CompilerServices;

    public class ServiceElement
    {
        public string ServiceName;
        public bool IsSecret;
        public string ServiceAddress;
        public int KeepAliveTimeout;
        public int Timeout;

        public ServiceElement()
        {
            // Uses the same defaults as the XML constructor, so an element built in code matches
            // one read from a node with no timeout attributes.
            KeepAliveTimeout = 1000000;
            Timeout = 1000000;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceElement(XmlNode node)
        {
            KeepAliveTimeout = 1000000;
            Timeout = 1000000;
            ServiceName = ServiceSettings.GetAttribute(node, "serviceName", "");
            IsSecret = ServiceSettings.GetAttribute(node, "isSecret", false);
            // IsSecret must be read before this line, because its value is passed when reading the
            // address.
            ServiceAddress = ServiceSettings.GetAttribute(node, "serviceAddress", "", IsSecret);
            KeepAliveTimeout = ServiceSettings.GetAttribute(node, "timeoutInMinutes", 1000000);
            Timeout = ServiceSettings.GetAttribute(node, "timeout", 1000000);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return this.ServiceName;
        }
    }
}
