using System.Net;
using System.Net.Sockets;

namespace Security.Tests
{
    internal static class Ports
    {
        /// <summary>
        /// A port on this machine that nothing listens on.
        /// </summary>
        public static int Free()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
