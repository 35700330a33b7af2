// Stand-in for the game's server: runs GameServerStandIn until Enter is pressed.
// Usage: dotnet run --project stubs/GameServer [port] [resources folder]; the port defaults to
// the GAME_SERVER_PORT environment variable, else 8085.
using System;
using System.IO;

namespace GameServer
{
    public static class Program
    {
        public static int DefaultPort()
        {
            int port;
            return int.TryParse(Environment.GetEnvironmentVariable("GAME_SERVER_PORT"), out port) ? port : 8085;
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort();
            string resources = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "resources");
            using (var server = new GameServerStandIn(port, resources))
            {
                server.Start();
                Console.WriteLine("Game server stand-in on " + server.Url);
                Console.ReadLine();
            }
        }
    }
}
