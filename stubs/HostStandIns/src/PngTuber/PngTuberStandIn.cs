// Stand-in for PNGTuber Plus's TCP command port (127.0.0.1:8766) used to run the project's client
// on this machine. One connection a command: it reads one UTF-8 JSON object ({"type": "zoom" |
// "model" | "costume" | "camera_move" | "camera_rotate" | "avatar_move", ...}), applies it to its
// own avatar state, writes {"ok","code","message"} and closes the connection (the client reads to
// the end).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace HostStandIns
{
    /// <summary>The avatar as the stand-in holds it. Lock the instance to read or change it.</summary>
    public class PngTuberState
    {
        public decimal Zoom { get; set; } = 1m;
        public string ModelPath { get; set; }
        /// <summary>1 to 10, as the app's costume slots.</summary>
        public int Costume { get; set; } = 1;
        public decimal CameraX { get; set; }
        public decimal CameraY { get; set; }
        public decimal CameraAngle { get; set; }
        public decimal AvatarX { get; set; }
        public decimal AvatarY { get; set; }
    }

    public class PngTuberStandIn : StandIn
    {
        public const int DefaultPort = 8766;

        public int Port { get; }
        public PngTuberState State { get; }

        private TcpListener listener;
        private Thread acceptThread;

        public PngTuberStandIn(int port = DefaultPort, PngTuberState state = null) : base("pngtuber")
        {
            Port = port;
            State = state ?? new PngTuberState();
        }

        public override void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "pngtuber stand-in" };
            acceptThread.Start();
            Console.WriteLine("[pngtuber] listening on 127.0.0.1:" + Port);
        }

        public override void Stop()
        {
            listener?.Stop();
            acceptThread?.Join(3000);
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        private class CommandError : Exception
        {
            public string Code { get; }
            public CommandError(string code, string message) : base(message) { Code = code; }
        }

        /// <summary>
        /// The client keeps its side open while it waits, so the command ends where its JSON
        /// object ends; a peer that stops sending mid-object gets BAD_JSON after a few seconds.
        /// </summary>
        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                stream.ReadTimeout = 3000;
                var received = new MemoryStream();
                var buffer = new byte[4096];
                JsonObject command = null;
                string code = "OK", message;
                try
                {
                    while (true)
                    {
                        int n;
                        try { n = stream.Read(buffer, 0, buffer.Length); }
                        catch (IOException) { n = 0; }
                        if (n > 0) { received.Write(buffer, 0, n); }
                        var complete = Complete(received.ToArray());
                        if (complete == null || (complete == false && n == 0)) { throw new CommandError("BAD_JSON", "the command is not valid JSON"); }
                        if (complete == true) { break; }
                    }
                    command = JsonNode.Parse(received.ToArray()) as JsonObject;
                    if (command == null) { throw new CommandError("BAD_JSON", "the command is not a JSON object"); }
                    Log(Encoding.UTF8.GetString(received.ToArray()));
                    lock (State)
                    {
                        message = Apply(command);
                    }
                }
                catch (CommandError err)
                {
                    if (command == null) { Log("unreadable: " + Encoding.UTF8.GetString(received.ToArray())); }
                    code = err.Code;
                    message = err.Message;
                }
                Log("  -> " + code + " " + message);
                var reply = Encoding.UTF8.GetBytes(new JsonObject { ["ok"] = code == "OK", ["code"] = code, ["message"] = message }.ToJsonString(Wire));
                try
                {
                    stream.Write(reply, 0, reply.Length);
                    stream.Flush();
                }
                catch (IOException) { }
            }
        }

        /// <summary>True when the bytes hold one whole JSON value, false when more must come, null when invalid.</summary>
        private static bool? Complete(byte[] data)
        {
            var reader = new Utf8JsonReader(data, false, default);
            try
            {
                while (reader.Read())
                {
                    if (reader.CurrentDepth == 0 && reader.TokenType != JsonTokenType.StartObject && reader.TokenType != JsonTokenType.StartArray) { return true; }
                }
                return false;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static decimal Number(JsonObject command, string name, decimal? fallback = null)
        {
            var node = command[name];
            if (node == null && fallback.HasValue) { return fallback.Value; }
            if (node?.GetValueKind() != JsonValueKind.Number) { throw new CommandError("BAD_VALUE", "`" + name + "` must be a number"); }
            return node.GetValue<decimal>();
        }

        /// <summary>"relative" (also when left out) adds to the current value, "absolute" sets it.</summary>
        private static bool Relative(JsonObject command)
        {
            var node = command["mode"];
            if (node == null) { return true; }
            var mode = node.GetValueKind() == JsonValueKind.String ? ((string)node).ToLowerInvariant() : null;
            if (mode != "relative" && mode != "absolute") { throw new CommandError("BAD_VALUE", "`mode` must be \"relative\" or \"absolute\""); }
            return mode == "relative";
        }

        private static decimal Duration(JsonObject command)
        {
            var duration = Number(command, "duration", 0m);
            if (duration < 0) { throw new CommandError("BAD_VALUE", "`duration` must not be negative"); }
            return duration;
        }

        /// <summary>Applies one command to State (locked by the caller) and tells the result.</summary>
        private string Apply(JsonObject command)
        {
            var type = command["type"]?.GetValueKind() == JsonValueKind.String ? (string)command["type"] : null;
            switch (type)
            {
                case "zoom":
                    {
                        var value = Number(command, "value");
                        if (value <= 0) { throw new CommandError("BAD_VALUE", "`value` must be above 0"); }
                        State.Zoom = value;
                        return "zoom " + State.Zoom;
                    }
                case "model":
                    {
                        var path = command["path"]?.GetValueKind() == JsonValueKind.String ? (string)command["path"] : null;
                        if (string.IsNullOrEmpty(path)) { throw new CommandError("BAD_VALUE", "`path` must name a model file"); }
                        if (!File.Exists(path)) { throw new CommandError("NOT_FOUND", "no model file at " + path); }
                        State.ModelPath = path;
                        return "model " + path;
                    }
                case "costume":
                    {
                        var value = Number(command, "costume");
                        if (value != decimal.Truncate(value) || value < 1 || value > 10) { throw new CommandError("BAD_VALUE", "`costume` must be a whole number from 1 to 10"); }
                        State.Costume = (int)value;
                        return "costume " + State.Costume;
                    }
                case "camera_move":
                    {
                        decimal x = Number(command, "x"), y = Number(command, "y"), duration = Duration(command);
                        var relative = Relative(command);
                        State.CameraX = relative ? State.CameraX + x : x;
                        State.CameraY = relative ? State.CameraY + y : y;
                        return "camera at " + State.CameraX + "," + State.CameraY + " over " + duration + "s";
                    }
                case "camera_rotate":
                    {
                        decimal angle = Number(command, "angle"), duration = Duration(command);
                        State.CameraAngle = Relative(command) ? State.CameraAngle + angle : angle;
                        return "camera angle " + State.CameraAngle + " over " + duration + "s";
                    }
                case "avatar_move":
                    {
                        decimal x = Number(command, "x"), y = Number(command, "y"), duration = Duration(command);
                        var relative = Relative(command);
                        State.AvatarX = relative ? State.AvatarX + x : x;
                        State.AvatarY = relative ? State.AvatarY + y : y;
                        return "avatar at " + State.AvatarX + "," + State.AvatarY + " over " + duration + "s";
                    }
                case null:
                    throw new CommandError("BAD_VALUE", "the command has no `type`");
                default:
                    throw new CommandError("UNKNOWN_TYPE", "unknown command type " + type);
            }
        }
    }
}
