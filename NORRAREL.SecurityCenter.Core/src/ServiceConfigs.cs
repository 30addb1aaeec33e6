/*
 * Gives access to the service endpoints held by ServiceSettings and describes one endpoint.
 * ServiceConfigs reads from and writes to the SavedSettings table, then asks ServiceSettings to
 * persist it. ServiceElement is built from a serviceConnection XML node, decrypting the addresses
 * when isSecret is set. UseIpStatus lets an element switch its ServiceAddress to the IP address
 * for a limited time, after which a timer switches it back.
 */
using System;
using System.Security.Cryptography;
using System.Xml;

namespace NORRAREL.SecurityCenter.Core
{
    public static class ServiceConfigs
    {
        /// <summary>
        /// ServiceSettings实例的缩写
        /// </summary>
        private static readonly ServiceSettings ServiceSetting = ServiceSettings.Instance;

        public static ServiceElement GetServiceElement(string serviceName)
        {
            // Returns null for an unknown name, since the Hashtable indexer yields null and the as
            // cast keeps it null.
            return ServiceSetting.SavedSettings[serviceName] as ServiceElement;
        }

        /// <summary>
        /// Replaces an existing entry by name or adds a new one. Hashtable.Add throws on a
        /// duplicate key, which is why the two cases are split. Any exception, such as a null
        /// ServiceName or a failed file write in ServiceSetting.Save, is reported as false.
        /// </summary>
        public static bool Save(ServiceElement element)
        {
            try
            {
                if (!(ServiceSetting.SavedSettings[element.ServiceName] is ServiceElement))
                {
                    ServiceSetting.SavedSettings.Add(element.ServiceName, element);
                }
                else
                {
                    ServiceSetting.SavedSettings[element.ServiceName] = element;
                }
                return ServiceSetting.Save();
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public class ServiceElement
    {
        public string ServiceName;
        public bool IsSecret;
        private string serviceAddress;
        /// <summary>
        /// These are the same defaults the XML constructor uses when the attribute is missing or is
        /// not an integer.
        /// </summary>
        public int KeepAliveTimeout = 1000000;
        public int Timeout = 1000000;

        /// <summary>
        /// Elements created this way have no IpAddress or UseIpStatus, so ServiceAddress always
        /// returns the stored address.
        /// </summary>
        public ServiceElement() { }

        /// <summary>
        /// isSecret is read before the address attributes because it decides whether they are
        /// decrypted. UseIpStatus gets HasIp only when ipAddress is not blank.
        /// </summary>
        public ServiceElement(XmlNode node)
        {
            ServiceName = ServiceSettings.GetAttribute(node, "serviceName", "default");
            IsSecret = ServiceSettings.GetAttribute(node, "isSecret", false);
            ServiceAddress = ServiceSettings.GetAttribute(node, "serviceAddress", "", IsSecret);
            KeepAliveTimeout = ServiceSettings.GetAttribute(node, "keepAliveTimeout", 1000000);
            Timeout = ServiceSettings.GetAttribute(node, "timeout", 1000000);
            IpAddress = ServiceSettings.GetAttribute(node, "ipAddress", "", IsSecret);
            UseIpStatus = new UseIpStatus(!string.IsNullOrWhiteSpace(IpAddress));
        }

        #region ServiceAddress

        public string ServiceAddress
        {
            get
            {
                // While UseIp is on, the getter returns IpAddress. The setter only changes the
                // stored address.
                return UseIpStatus != null && UseIpStatus.UseIp ? IpAddress : serviceAddress;
            }
            set
            {
                serviceAddress = value;
            }
        }

        #endregion

        public string IpAddress { get; }

        public UseIpStatus UseIpStatus { get; }

        public override string ToString()
        {
            return ServiceName;
        }
    }

    public class UseIpStatus
    {
        public UseIpStatus(bool hasip)
        {
            HasIp = hasip;
        }
        public bool HasIp { get; }
        private bool _useip;
        /// <summary>
        /// Turning the flag on, when an IP exists, starts a 60-second countdown that turns it off
        /// again. Setting it on again disposes the old timer and restarts the count. Setting it off
        /// only clears the flag.
        /// </summary>
        public bool UseIp
        {
            get { return _useip; }
            set
            {
                if (HasIp && value)
                {
                    // The countdown is held in the closure, and the timer ticks at once and then
                    // every 1000 ms. Starting at 60, tick n leaves 60-n, so the 60th tick, about
                    // 59 s in, clears the flag.
                    var delay = useIpSeconds;
                    timer?.Dispose();
                    // Declared before the timer is created so the callback can dispose the very
                    // timer it belongs to.
                    System.Threading.Timer current = null;
                    current = new System.Threading.Timer(state =>
                    {
                        if (--delay < 1)
                        {
                            _useip = false;
                            current.Dispose();
                            // The field is cleared only if no newer timer has replaced this one in
                            // the meantime.
                            if (timer == current) timer = null;
                        }
                    }, delay, 0, 1000);
                    timer = current;
                }
                // Without an IP address the flag always ends up false, whatever value is assigned.
                _useip = HasIp && value;
            }
        }

        System.Threading.Timer timer;

        const int useIpSeconds = 60;
    }
}
