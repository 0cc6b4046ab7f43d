// Stand-in for a network device: DeviceStandIn PORT [PASSWORD] serves the device's endpoints on
// 127.0.0.1:PORT until the process is stopped.
using System;
using System.Threading;

namespace DeviceStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: DeviceStandIn PORT [PASSWORD]");
                return 2;
            }
            using (new DeviceServer(port, args.Length > 1 ? args[1] : null))
            {
                Console.WriteLine("Device stand-in on http://127.0.0.1:{0}/ (Ctrl+C stops it)", port);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
