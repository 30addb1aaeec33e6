using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// 服务地址中域名与 IP 的互换：ProccessAddress 把域名换成解析出的 IP，ProccessIPAddress 把 IP 换回域名
    /// </summary>
    public static class IPManageHelper
    {
        public static string ProccessAddress(string address)
        {
            return ReplaceHost(address, host =>
            {
                IPAddress ip;
                if (IPAddress.TryParse(host, out ip)) return host;
                var v4 = Dns.GetHostAddresses(host).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                return v4 == null ? host : v4.ToString();
            });
        }

        public static string ProccessIPAddress(string address)
        {
            return ReplaceHost(address, host =>
            {
                IPAddress ip;
                return IPAddress.TryParse(host, out ip) ? Dns.GetHostEntry(ip).HostName : host;
            });
        }

        private static string ReplaceHost(string address, Func<string, string> map)
        {
            Uri uri;
            if (!Uri.TryCreate(address, UriKind.Absolute, out uri)) return address;
            var builder = new UriBuilder(uri) { Host = map(uri.Host) };
            return builder.Uri.ToString();
        }
    }
}
