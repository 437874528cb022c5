// Stand-in for the vendor's web API: console entry point. Not the vendor's code.
// Usage: mono WebService.exe [port]   (default 1482, the port garrovio's Config("dev") names)
using System;
using System.Threading;

namespace WebService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 1482;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("Usage: WebService.exe [port]");
                return 2;
            }
            using (var server = new StandInServer(port) { Log = Console.Out })
            {
                server.Start();
                Console.WriteLine($"Web API stand-in on http://localhost:{port}/ with {server.Cases.Count} cases; "
                                  + "sign-in, licence, device and trial calls are refused. Ctrl+C stops it.");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
