// Stand-in for the product's servers: starts BackendServer and keeps it running until Enter (or for
// ever when there is no standard input).
using System;
using System.Threading;

namespace Backend
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono Backend.exe <packagesFolder> [baseUrl]");
                return 2;
            }
            var baseUrl = args.Length > 1 ? args[1] : "http://localhost:8731/";
            using (var server = new BackendServer(args[0], baseUrl))
            {
                server.Start();
                Console.WriteLine("Backend serving {0} on {1}", args[0], baseUrl);
                if (Console.ReadLine() == null)
                {
                    Thread.Sleep(Timeout.Infinite);
                }
            }
            return 0;
        }
    }
}
