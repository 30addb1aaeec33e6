using System;
using System.Net;
using System.Net.Sockets;
using StandIn.Server;

namespace C5Client.Tests.Net
{
    /// <summary>The stand-in server on free ports, for the REST helpers that are handed a URL.</summary>
    public sealed class NetServerFixture : IDisposable
    {
        public readonly StandInServer Server = new StandInServer(FreePort(), FreePort());

        public NetServerFixture()
        {
            Server.Start();
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }
}
