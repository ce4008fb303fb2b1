// Stand-in of the game's leaderboard and bonus servers (not the real ones): the console entry point.
// Usage: GameServer [port] [data-file]; else the settings GAME_SERVER_PORT (default 8085) and
// GAME_SERVER_DATA (no file: memory only). Runs until standard input closes, Ctrl+C or SIGTERM.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public const int DefaultPort = 8085;

        public static int Main(string[] args)
        {
            string portText = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
            int port = DefaultPort;
            if (!string.IsNullOrEmpty(portText) && (!int.TryParse(portText, out port) || port < 0 || port > 65535))
            {
                Console.Error.WriteLine("usage: GameServer [port] [data-file]   (bad port: " + portText + ")");
                return 2;
            }
            string dataFile = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("GAME_SERVER_DATA");
            if (string.IsNullOrEmpty(dataFile)) dataFile = null;

            var done = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; done.Set(); });

            using (Server server = Server.Start(port, dataFile))
            {
                Console.WriteLine("game server stand-in listening on " + server.Url
                    + (dataFile == null ? " (data in memory only)" : " (data file " + dataFile + ")"));
                var stdin = new Thread(() =>
                {
                    try { while (Console.In.ReadLine() != null) { } } catch (Exception) { }
                    done.Set();
                }) { IsBackground = true };
                stdin.Start();
                done.Wait();
            }
            Console.WriteLine("game server stand-in stopped");
            return 0;
        }
    }
}
