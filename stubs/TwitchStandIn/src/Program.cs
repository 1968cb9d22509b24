// Stand-in for Twitch used to run the project on this machine: the console program. Starts the
// stand-in on 127.0.0.1:8080 and reads typed commands from standard input (see "help").
using System;
using System.Threading;

namespace TwitchStandIn
{
    public static class Program
    {
        private const string Usage = "TwitchStandIn [--port 8080] [--streamer login[:id]] [--bot login[:id]] [--keepalive seconds] [--irc-ping seconds] [--client-id id] [--quiet] [--exit-on-eof]";

        public static int Main(string[] args)
        {
            int port = Server.DefaultPort, keepalive = 10, ircPing = 300;
            string streamer = "streamer", streamerId = "1000", bot = "bot", botId = "1001", clientId = null;
            bool quiet = false, exitOnEof = false;
            for (int i = 0; i < args.Length; i++)
            {
                string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException(args[i] + " needs a value");
                switch (args[i])
                {
                    case "--port": port = int.Parse(Next()); break;
                    case "--streamer": (streamer, streamerId) = LoginAndId(Next(), streamerId); break;
                    case "--bot": (bot, botId) = LoginAndId(Next(), botId); break;
                    case "--keepalive": keepalive = int.Parse(Next()); break;
                    case "--irc-ping": ircPing = int.Parse(Next()); break;
                    case "--client-id": clientId = Next(); break;
                    case "--quiet": quiet = true; break;
                    case "--exit-on-eof": exitOnEof = true; break;
                    default:
                        Console.WriteLine(Usage);
                        return args[i] == "--help" ? 0 : 2;
                }
            }
            var server = new Server(port, streamer, streamerId, bot, botId) { KeepaliveSeconds = keepalive, IrcPingSeconds = ircPing, Quiet = quiet };
            if (clientId != null) { server.DefaultClientId = clientId; }
            server.Start();
            // Unlike Twitch, this stub hands out the streamer and bot tokens at startup and prints
            // them to the console, so the login flow is not needed.
            Console.WriteLine("Streamer " + server.StreamerLogin + " (id " + streamerId + "), token " + server.IssueToken(server.StreamerLogin));
            Console.WriteLine("Bot " + server.BotLogin + " (id " + botId + "), token " + server.IssueToken(server.BotLogin));
            Console.WriteLine("Client id of these tokens: " + server.DefaultClientId + "; the login page signs in as " + server.LoginUser + ". Type help for the commands.");
            while (true)
            {
                var line = Console.ReadLine();
                if (line == null)
                {
                    if (exitOnEof) { break; }
                    Thread.Sleep(Timeout.Infinite);
                }
                if (!server.Execute(line)) { break; }
            }
            server.Stop();
            return 0;
        }

        private static (string, string) LoginAndId(string value, string id)
        {
            var parts = value.Split(':');
            return (parts[0], parts.Length > 1 ? parts[1] : id);
        }
    }
}
