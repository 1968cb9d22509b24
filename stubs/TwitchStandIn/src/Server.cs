// Stand-in for Twitch used to run the project on this machine: one HttpServer on 127.0.0.1:8080
// that serves the login page, token validation, Helix, the EventSub subscription list, the web
// page and GQL over HTTP, and EventSub (/ws), IRC chat (/irc) and PubSub (/pubsub) over WebSocket.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using WebSocketSharp.Server;

namespace TwitchStandIn
{
    /// <summary>
    /// An HTTP error answered in Twitch's shape: {"error","status","message"}.
    /// </summary>
    public class HelixException : Exception
    {
        public int Status;
        public HelixException(int status, string message) : base(message) { Status = status; }
    }

    /// <summary>
    /// One HTTP request as the handlers see it.
    /// </summary>
    public class Request
    {
        public string Method;
        public string Path;
        public string RawUrl;
        public Dictionary<string, List<string>> Query = new Dictionary<string, List<string>>();
        public string Body = "";
        public System.Collections.Specialized.NameValueCollection Headers;
        public Token Token;

        public string Q(string key)
        {
            return Query.TryGetValue(key, out var v) && v.Count > 0 ? v[0] : null;
        }

        public List<string> QAll(string key)
        {
            return Query.TryGetValue(key, out var v) ? v : new List<string>();
        }

        public JsonNode Json()
        {
            try
            {
                return string.IsNullOrWhiteSpace(Body) ? null : JsonNode.Parse(Body);
            }
            catch (JsonException)
            {
                throw new HelixException(400, "The request body is not valid JSON");
            }
        }
    }

    /// <summary>
    /// An answer: a status code and a JSON body (none for 204), or a redirect, or raw bytes.
    /// </summary>
    public class Reply
    {
        public int Status = 200;
        public JsonNode Body;
        public string Location;
        public byte[] Raw;
        public string ContentType = "application/json";
        public string Note = "";
    }

    public partial class Server : IDisposable
    {
        public const int DefaultPort = 8080;

        /// <summary>
        /// Everything the stand-in answers from. Lock Sync while reading or changing it.
        /// </summary>
        public readonly State State = new State();
        public readonly object Sync = new object();

        /// <summary>
        /// Every line the stand-in printed: requests it got, chat lines and frames from clients,
        /// events it sent.
        /// </summary>
        public readonly List<string> Received = new List<string>();
        public event Action<string> OnLine;

        public string Host { get; }
        public int Port { get; }
        /// <summary>
        /// Every service is served over plain HTTP and WS on one host and port. Twitch instead uses
        /// HTTPS and WSS on separate hosts for OAuth, Helix, EventSub and chat.
        /// </summary>
        public string BaseUrl => "http://" + Host + ":" + Port + "/";
        public string WsBaseUrl => "ws://" + Host + ":" + Port + "/";

        /// <summary>
        /// The account the login page signs in as (a login of State.Users).
        /// </summary>
        public string LoginUser { get; set; }
        public string StreamerLogin { get; }
        public string BotLogin { get; }

        /// <summary>
        /// Client id of the tokens issued at start, and the one the web page shows for GQL.
        /// </summary>
        public string DefaultClientId { get; set; } = "standinclientid000000000000000";
        public string WebClientId { get; set; } = "standinwebclientid000000000000";
        public int KeepaliveSeconds { get; set; } = 10;
        public bool Quiet { get; set; }

        private HttpServer http;
        private Timer ticker;

        public Server(int port = DefaultPort, string streamerLogin = "streamer", string streamerId = "1000", string botLogin = "bot", string botId = "1001", string host = "127.0.0.1")
        {
            Host = host;
            Port = port;
            StreamerLogin = streamerLogin.ToLowerInvariant();
            BotLogin = botLogin.ToLowerInvariant();
            LoginUser = StreamerLogin;
            State.Seed(StreamerLogin, streamerId, BotLogin, botId);
        }

        public User Streamer { get { lock (Sync) { return State.FindUser(StreamerLogin); } } }

        public void Start()
        {
            http = new HttpServer(IPAddress.Parse(Host), Port) { ReuseAddress = true };
            http.Log.Output = (data, path) => { };
            http.OnGet += (s, e) => Handle(e);
            http.OnPost += (s, e) => Handle(e);
            http.OnPatch += (s, e) => Handle(e);
            http.OnPut += (s, e) => Handle(e);
            http.OnDelete += (s, e) => Handle(e);
            http.AddWebSocketService<EventSubSocket>("/ws", () => new EventSubSocket(this));
            http.AddWebSocketService<IrcSocket>("/irc", () => new IrcSocket(this));
            http.AddWebSocketService<PubSubSocket>("/pubsub", () => new PubSubSocket(this));
            http.Start();
            ticker = new Timer(_ => Tick(), null, 1000, 1000);
            Print("Twitch stand-in listening on " + BaseUrl + " (Helix " + BaseUrl + "helix/, EventSub " + WsBaseUrl + "ws, IRC " + WsBaseUrl + "irc, PubSub " + WsBaseUrl + "pubsub)");
        }

        public void Stop()
        {
            ticker?.Dispose();
            ticker = null;
            if (http != null && http.IsListening)
            {
                http.Stop();
            }
            http = null;
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Prints one line and keeps it in Received.
        /// </summary>
        public void Print(string line)
        {
            lock (Received)
            {
                Received.Add(line);
            }
            if (!Quiet)
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + line);
            }
            OnLine?.Invoke(line);
        }

        /// <summary>
        /// Waits until a line of Received (including those already there) matches; false on timeout.
        /// </summary>
        public bool WaitFor(Func<string, bool> match, int timeoutMs = 5000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            int seen = 0;
            while (true)
            {
                lock (Received)
                {
                    for (; seen < Received.Count; seen++)
                    {
                        if (match(Received[seen])) { return true; }
                    }
                }
                if (DateTime.UtcNow > end) { return false; }
                Thread.Sleep(20);
            }
        }

        public static string Time(DateTime t)
        {
            return t.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'");
        }

        public static string TimeFine(DateTime t)
        {
            return t.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss.fffffff'Z'");
        }

        public static readonly JsonSerializerOptions JsonOut = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public static string ToText(JsonNode node)
        {
            return node.ToJsonString(JsonOut);
        }

        private static readonly Random random = new Random();

        public static string RandomToken(int length = 30)
        {
            const string chars = "abcdefghijklmnopqrstuvwxyz0123456789";
            lock (random)
            {
                return new string(Enumerable.Range(0, length).Select(_ => chars[random.Next(chars.Length)]).ToArray());
            }
        }

        public static int RandomNumber(int min, int max)
        {
            lock (random) { return random.Next(min, max); }
        }

        /// <summary>
        /// Issues a new access token for a user, as the login page does.
        /// </summary>
        public string IssueToken(string login, string clientId = null, IEnumerable<string> scopes = null)
        {
            lock (Sync)
            {
                var user = State.FindUser(login) ?? throw new ArgumentException("no such user: " + login);
                var token = new Token
                {
                    AccessToken = RandomToken(),
                    UserId = user.Id,
                    ClientId = clientId ?? DefaultClientId,
                    ExpiresAt = DateTime.UtcNow.AddDays(60),
                };
                if (scopes != null) { token.Scopes.AddRange(scopes.Where(x => x.Length > 0)); }
                State.Tokens[token.AccessToken] = token;
                return token.AccessToken;
            }
        }

        /// <summary>
        /// The valid token behind a header value "Bearer x", "OAuth x", "oauth:x" or a bare token.
        /// </summary>
        public Token FindToken(string value)
        {
            if (string.IsNullOrEmpty(value)) { return null; }
            var t = value.Trim();
            foreach (var prefix in new[] { "Bearer ", "OAuth ", "oauth:" })
            {
                if (t.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) { t = t.Substring(prefix.Length).Trim(); }
            }
            lock (Sync)
            {
                return State.Tokens.TryGetValue(t, out var token) && token.ExpiresAt > DateTime.UtcNow ? token : null;
            }
        }

        private void Handle(HttpRequestEventArgs e)
        {
            var req = new Request
            {
                Method = e.Request.HttpMethod.ToUpperInvariant(),
                Path = e.Request.Url.AbsolutePath,
                RawUrl = e.Request.RawUrl,
                Headers = e.Request.Headers,
            };
            var query = e.Request.Url.Query.TrimStart('?');
            foreach (var part in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = part.Split(new[] { '=' }, 2);
                var key = Uri.UnescapeDataString(kv[0].Replace('+', ' '));
                var val = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
                if (!req.Query.TryGetValue(key, out var list)) { list = new List<string>(); req.Query[key] = list; }
                list.Add(val);
            }
            if (e.Request.HasEntityBody)
            {
                // The request stream stays open: the server reads it again after the reply to keep the
                // connection alive, and drops the connection when that read fails.
                using (var reader = new StreamReader(e.Request.InputStream, Encoding.UTF8, false, 1024, true))
                {
                    req.Body = reader.ReadToEnd();
                }
            }

            Reply reply;
            try
            {
                reply = Route(req);
            }
            catch (HelixException ex)
            {
                reply = Error(ex.Status, ex.Message);
            }
            catch (Exception ex)
            {
                reply = Error(500, ex.Message);
                Print("! " + ex);
            }

            Print("HTTP " + req.Method + " " + req.RawUrl + (req.Body.Length > 0 ? " " + OneLine(req.Body) : "") + " -> " + reply.Status + (reply.Note.Length > 0 ? " " + reply.Note : ""));

            var res = e.Response;
            res.StatusCode = reply.Status;
            if (reply.Location != null)
            {
                res.Headers.Add("Location", reply.Location);
            }
            byte[] bytes = reply.Raw ?? (reply.Body != null ? Encoding.UTF8.GetBytes(ToText(reply.Body)) : new byte[0]);
            if (bytes.Length > 0)
            {
                res.ContentType = reply.ContentType;
                res.ContentLength64 = bytes.Length;
                res.OutputStream.Write(bytes, 0, bytes.Length);
            }
            res.Close();
        }

        private static string OneLine(string text)
        {
            text = text.Replace("\r", "").Replace("\n", " ");
            return text.Length > 300 ? text.Substring(0, 300) + "..." : text;
        }

        private static readonly Dictionary<int, string> reasons = new Dictionary<int, string>
        {
            [400] = "Bad Request", [401] = "Unauthorized", [403] = "Forbidden", [404] = "Not Found", [409] = "Conflict",
            [410] = "Gone", [422] = "Unprocessable Entity", [425] = "Too Early", [429] = "Too Many Requests", [500] = "Internal Server Error",
        };

        public static Reply Error(int status, string message)
        {
            return new Reply
            {
                Status = status,
                Body = new JsonObject { ["error"] = reasons.TryGetValue(status, out var r) ? r : "Error", ["status"] = status, ["message"] = message },
                Note = message,
            };
        }

        private Reply Route(Request req)
        {
            var path = req.Path.TrimEnd('/');
            if (path.StartsWith("/helix/"))
            {
                return Helix(req, path.Substring("/helix/".Length));
            }
            if (path == "/eventsub/subscriptions")
            {
                return Helix(req, "eventsub/subscriptions");
            }
            switch (req.Method + " " + path)
            {
                case "GET /oauth2/authorize":
                    return Authorize(req);
                case "GET /oauth2/validate":
                    return Validate(req);
                case "POST /oauth2/revoke":
                    return Revoke(req);
                case "GET ":
                    return WebPage(req);
                case "POST /gql":
                    return Gql(req);
            }
            if (req.Method == "GET" && (path == "/embed" || path.StartsWith("/clip/")))
            {
                return ClipPage(req.Q("clip") ?? path.Substring("/clip/".Length).Split('/')[0]);
            }
            if (req.Method == "GET" && (path.StartsWith("/images/") || path.StartsWith("/emoticons/") || path.StartsWith("/clip-media/")))
            {
                return Media(req, path);
            }
            throw new HelixException(404, "Not Found");
        }

        /// <summary>
        /// Once a second: EventSub keepalives and unused-connection closes, ended polls and
        /// predictions that lock by themselves.
        /// </summary>
        private void Tick()
        {
            try
            {
                EventSubTick();
                PollTick();
                IrcTick();
            }
            catch (Exception ex)
            {
                Print("! tick: " + ex.Message);
            }
        }
    }
}
