/*
 * Builds unsecured TCP and HTTP bindings with message, buffer and reader quotas of 10240000 bytes,
 * about 9.8 MB, and ten-minute send and receive timeouts.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace NORRAREL.Framework.WcfExtensions
{
    /// <summary>
    /// 客户端与服务端共用的 WCF 绑定（netTcpBinding_10240000 / httpBinding_10240000）：
    /// 不加安全，消息与读取配额放大到 10240000 字节
    /// </summary>
    public static class CustomerBindingFactory
    {
        private const int MaxSize = 10240000;

        public static Binding CreateCustomerTcpBinding()
        {
            // In buffered mode WCF requires MaxBufferSize to equal MaxReceivedMessageSize, so both
            // take MaxSize.
            var binding = new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = MaxSize,
                MaxBufferSize = MaxSize,
                MaxBufferPoolSize = MaxSize,
                SendTimeout = TimeSpan.FromMinutes(10),
                ReceiveTimeout = TimeSpan.FromMinutes(10)
            };
            SetQuotas(binding.ReaderQuotas);
            return binding;
        }

        public static Binding CreateBasicHttpBinding()
        {
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = MaxSize,
                MaxBufferSize = MaxSize,
                MaxBufferPoolSize = MaxSize,
                SendTimeout = TimeSpan.FromMinutes(10),
                ReceiveTimeout = TimeSpan.FromMinutes(10)
            };
            SetQuotas(binding.ReaderQuotas);
            // 每次调用新建连接，不复用服务端可能已关闭的长连接
            var custom = new CustomBinding(binding);
            custom.Elements.Find<HttpTransportBindingElement>().KeepAliveEnabled = false;
            return custom;
        }

        private static void SetQuotas(System.Xml.XmlDictionaryReaderQuotas quotas)
        {
            quotas.MaxStringContentLength = MaxSize;
            quotas.MaxArrayLength = MaxSize;
            quotas.MaxBytesPerRead = MaxSize;
            // MaxDepth limits the nesting of XML elements, not bytes, so it stays at 64 while the
            // size quotas use MaxSize.
            quotas.MaxDepth = 64;
            quotas.MaxNameTableCharCount = MaxSize;
        }
    }
}
