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

        private static readonly System.Collections.Generic.HashSet<int> handedOut = new System.Collections.Generic.HashSet<int>();

        /// <summary>A free port that this test run has not handed out before (Mono keeps a closed listener's prefix).</summary>
        public static int FreePort()
        {
            lock (handedOut)
            {
                while (true)
                {
                    var listener = new TcpListener(IPAddress.Loopback, 0);
                    listener.Start();
                    int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                    listener.Stop();
                    if (handedOut.Add(port)) return port;
                }
            }
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }
}
