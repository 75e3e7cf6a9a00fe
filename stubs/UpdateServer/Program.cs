// Starts the stand-in update server: UpdateServer.exe <port> <productId> <latestVersion> <name> <downloadUrl>
using System;
using System.Threading;

namespace UpdateServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            using (new CheckForUpdatesServer(int.Parse(args[0]), args[1], Version.Parse(args[2]), args[3], args[4]))
            {
                Console.WriteLine("Listening on http://localhost:{0}/ for {1} {2}; Ctrl+C stops.", args[0], args[1], args[2]);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
