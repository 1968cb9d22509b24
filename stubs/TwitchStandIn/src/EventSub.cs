// Stand-in for Twitch used to run the project on this machine: the EventSub WebSocket (/ws) with
// session_welcome, session_keepalive, session_reconnect, revocation and notification messages,
// and the EventSub subscription list (POST/GET/DELETE eventsub/subscriptions) they are sent by.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace TwitchStandIn
{
    /// <summary>
    /// One connection to /ws. A session (EventSubSession) outlives it when the client follows a
    /// session_reconnect to the new URL.
    /// </summary>
    public class EventSubSocket : WebSocketBehavior
    {
        private readonly Server server;

        public EventSubSocket(Server server)
        {
            this.server = server;
        }

        protected override void OnOpen()
        {
            server.EventSubOpened(this, Context.QueryString["reconnect"]);
        }

        protected override void OnMessage(MessageEventArgs e)
        {
            server.EventSubInbound(this, e.Data);
        }

        protected override void OnClose(CloseEventArgs e)
        {
            server.EventSubClosed(this, e.Code);
        }

        public bool SendText(string text)
        {
            try
            {
                if (State != WebSocketState.Open) { return false; }
                Send(text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void CloseWith(ushort code, string reason)
        {
            try
            {
                Context.WebSocket.CloseAsync(code, reason);
            }
            catch (Exception)
            {
            }
        }
    }

    public class EventSubSession
    {
        public string Id;
        public EventSubSocket Socket;
        public string Status = "connected";
        public DateTime ConnectedAt;
        public DateTime LastSent;
        public DateTime? ReconnectDeadline;
        public DateTime UnusedDeadline;
        public bool HadSubscription;
    }

    public partial class Server
    {
        /// <summary>
        /// EventSub sessions by id, connected or waiting for a reconnect.
        /// </summary>
        public readonly Dictionary<string, EventSubSession> EventSubSessions = new Dictionary<string, EventSubSession>();

        /// <summary>
        /// Types and versions served, with the condition fields each needs.
        /// </summary>
        private static readonly Dictionary<string, Tuple<string[], string[]>> eventSubTypes = new Dictionary<string, Tuple<string[], string[]>>();

        /// <summary>
        /// Only the types and versions listed here are accepted, and any other pair gets 400.
        /// Twitch serves many more EventSub types, for example channel.chat.clear, which a client
        /// can subscribe to there but not against this stub.
        /// </summary>
        static Server()
        {
            void T(string type, string versions, params string[] cond) { eventSubTypes[type] = Tuple.Create(versions.Split(','), cond); }
            T("channel.follow", "2", "broadcaster_user_id", "moderator_user_id");
            T("channel.ad_break.begin", "1", "broadcaster_user_id");
            foreach (var t in new[] { "channel.poll.begin", "channel.poll.progress", "channel.poll.end", "channel.prediction.begin", "channel.prediction.progress",
                "channel.prediction.lock", "channel.prediction.end", "stream.online", "stream.offline", "channel.goal.begin", "channel.goal.progress", "channel.goal.end",
                "channel.subscribe", "channel.subscription.gift", "channel.subscription.message", "channel.subscription.end", "channel.bits.use", "channel.cheer",
                "channel.ban", "channel.unban", "channel.moderator.add", "channel.moderator.remove", "channel.vip.add", "channel.vip.remove",
                "channel.channel_points_custom_reward_redemption.add", "channel.channel_points_custom_reward_redemption.update" })
            {
                T(t, "1", "broadcaster_user_id");
            }
            T("channel.channel_points_automatic_reward_redemption.add", "1,2", "broadcaster_user_id");
            T("channel.hype_train.begin", "1,2", "broadcaster_user_id");
            T("channel.hype_train.progress", "1,2", "broadcaster_user_id");
            T("channel.hype_train.end", "1,2", "broadcaster_user_id");
            T("channel.custom_power_up_redemption.add", "beta", "broadcaster_user_id");
            T("channel.update", "2", "broadcaster_user_id");
            T("channel.shoutout.create", "1", "broadcaster_user_id", "moderator_user_id");
            T("channel.shoutout.receive", "1", "broadcaster_user_id", "moderator_user_id");
            T("channel.chat.message", "1", "broadcaster_user_id", "user_id");
            T("channel.chat.notification", "1", "broadcaster_user_id", "user_id");
            T("channel.raid", "1");
            T("user.whisper.message", "1", "user_id");
        }

        public static string Cond(JsonObject condition, string key)
        {
            var v = condition?[key];
            return v == null ? null : v.ToString();
        }

        private static JsonObject Metadata(string type, EventSubSubscription sub = null)
        {
            var m = new JsonObject
            {
                ["message_id"] = Guid.NewGuid().ToString(),
                ["message_type"] = type,
                ["message_timestamp"] = TimeFine(DateTime.UtcNow),
            };
            if (sub != null)
            {
                m["subscription_type"] = sub.Type;
                m["subscription_version"] = sub.Version;
            }
            return m;
        }

        private JsonObject SessionJson(EventSubSession s, bool reconnecting)
        {
            return new JsonObject
            {
                ["id"] = s.Id,
                ["status"] = s.Status,
                ["connected_at"] = TimeFine(s.ConnectedAt),
                ["keepalive_timeout_seconds"] = reconnecting ? null : (JsonNode)KeepaliveSeconds,
                ["reconnect_url"] = reconnecting ? (JsonNode)(WsBaseUrl + "ws?reconnect=" + s.Id) : null,
                ["recovery_url"] = null,
            };
        }

        private bool SendTo(EventSubSession s, JsonObject message, string note)
        {
            var ok = s.Socket != null && s.Socket.SendText(ToText(message));
            s.LastSent = DateTime.UtcNow;
            if (note != null)
            {
                Print("EventSub -> " + s.Id + " " + note + (ok ? "" : " (not sent: socket closed)"));
            }
            return ok;
        }

        internal void EventSubOpened(EventSubSocket socket, string reconnectId)
        {
            lock (Sync)
            {
                var now = DateTime.UtcNow;
                if (reconnectId != null && EventSubSessions.TryGetValue(reconnectId, out var old) && old.Status == "reconnecting")
                {
                    var oldSocket = old.Socket;
                    old.Socket = socket;
                    old.Status = "connected";
                    old.ConnectedAt = now;
                    old.ReconnectDeadline = null;
                    SendTo(old, new JsonObject { ["metadata"] = Metadata("session_welcome"), ["payload"] = new JsonObject { ["session"] = SessionJson(old, false) } }, "session_welcome (reconnected; " + State.EventSubs.Count(x => x.SessionId == old.Id && x.Status == "enabled") + " subscriptions moved)");
                    oldSocket?.CloseWith(1000, "reconnected");
                    return;
                }
                var s = new EventSubSession
                {
                    Id = Guid.NewGuid().ToString("N").Substring(0, 8) + "_" + RandomToken(20),
                    Socket = socket,
                    ConnectedAt = now,
                    UnusedDeadline = now.AddSeconds(10),
                };
                EventSubSessions[s.Id] = s;
                SendTo(s, new JsonObject { ["metadata"] = Metadata("session_welcome"), ["payload"] = new JsonObject { ["session"] = SessionJson(s, false) } }, "session_welcome");
            }
        }

        internal void EventSubInbound(EventSubSocket socket, string data)
        {
            lock (Sync)
            {
                Print("EventSub <- " + data + " (clients may not send; closing 4001)");
                var s = EventSubSessions.Values.FirstOrDefault(x => x.Socket == socket);
                if (s != null)
                {
                    DropSession(s, "websocket_received_inbound_traffic");
                }
                socket.CloseWith(4001, "Client sent inbound traffic");
            }
        }

        internal void EventSubClosed(EventSubSocket socket, ushort code)
        {
            lock (Sync)
            {
                var s = EventSubSessions.Values.FirstOrDefault(x => x.Socket == socket);
                if (s == null)
                {
                    return;
                }
                if (s.Status == "reconnecting")
                {
                    // The old connection of a session that is moving; the session waits for the new one.
                    s.Socket = null;
                    Print("EventSub " + s.Id + " old connection closed (" + code + "), waiting for the reconnect");
                    return;
                }
                DropSession(s, "websocket_disconnected");
                Print("EventSub " + s.Id + " closed (" + code + ")");
            }
        }

        private void DropSession(EventSubSession s, string subscriptionStatus)
        {
            EventSubSessions.Remove(s.Id);
            foreach (var sub in State.EventSubs.Where(x => x.SessionId == s.Id && x.Status == "enabled"))
            {
                sub.Status = subscriptionStatus;
            }
        }

        private void EventSubTick()
        {
            lock (Sync)
            {
                var now = DateTime.UtcNow;
                foreach (var s in EventSubSessions.Values.ToList())
                {
                    if (s.Status == "reconnecting")
                    {
                        if (now > s.ReconnectDeadline)
                        {
                            Print("EventSub " + s.Id + " did not reconnect in time; closing 4004");
                            var socket = s.Socket;
                            DropSession(s, "websocket_failed_to_reconnect");
                            socket?.CloseWith(4004, "Reconnect grace time expired");
                        }
                        continue;
                    }
                    if (!s.HadSubscription && now > s.UnusedDeadline)
                    {
                        Print("EventSub " + s.Id + " made no subscription within 10 s; closing 4003");
                        var socket = s.Socket;
                        DropSession(s, "websocket_disconnected");
                        socket?.CloseWith(4003, "Connection unused");
                        continue;
                    }
                    if ((now - s.LastSent).TotalSeconds >= Math.Max(1, KeepaliveSeconds - 1))
                    {
                        SendTo(s, new JsonObject { ["metadata"] = Metadata("session_keepalive"), ["payload"] = new JsonObject() }, null);
                    }
                }
            }
        }

        /// <summary>
        /// Sends session_reconnect to every connected EventSub session; each has 30 seconds to
        /// connect to its reconnect_url, where its subscriptions move with it.
        /// </summary>
        public int EventSubReconnect()
        {
            lock (Sync)
            {
                int n = 0;
                foreach (var s in EventSubSessions.Values.Where(x => x.Status == "connected").ToList())
                {
                    s.Status = "reconnecting";
                    s.ReconnectDeadline = DateTime.UtcNow.AddSeconds(30);
                    SendTo(s, new JsonObject { ["metadata"] = Metadata("session_reconnect"), ["payload"] = new JsonObject { ["session"] = SessionJson(s, true) } }, "session_reconnect");
                    n++;
                }
                return n;
            }
        }

        /// <summary>
        /// Revokes the enabled subscriptions of a type (authorization_revoked) and tells their sessions.
        /// </summary>
        public int RevokeSubscriptions(string type, string status = "authorization_revoked")
        {
            lock (Sync)
            {
                int n = 0;
                foreach (var sub in State.EventSubs.Where(x => x.Type == type && x.Status == "enabled").ToList())
                {
                    sub.Status = status;
                    if (EventSubSessions.TryGetValue(sub.SessionId, out var s))
                    {
                        SendTo(s, new JsonObject { ["metadata"] = Metadata("revocation", sub), ["payload"] = new JsonObject { ["subscription"] = sub.ToJson() } }, "revocation " + type);
                    }
                    n++;
                }
                return n;
            }
        }

        /// <summary>
        /// Ends every token of a user, as a password change or a revoked connection does; the
        /// EventSub subscriptions made with them are revoked (authorization_revoked).
        /// Returns the number of tokens ended.
        /// </summary>
        public int ExpireTokens(string login)
        {
            lock (Sync)
            {
                var user = State.FindUser(login) ?? throw new ArgumentException("no such user: " + login);
                var tokens = State.Tokens.Values.Where(t => t.UserId == user.Id).ToList();
                foreach (var t in tokens) { State.Tokens.Remove(t.AccessToken); }
                foreach (var sub in State.EventSubs.Where(x => x.UserId == user.Id && x.Status == "enabled").ToList())
                {
                    sub.Status = "authorization_revoked";
                    if (EventSubSessions.TryGetValue(sub.SessionId, out var s))
                    {
                        SendTo(s, new JsonObject { ["metadata"] = Metadata("revocation", sub), ["payload"] = new JsonObject { ["subscription"] = sub.ToJson() } }, "revocation " + sub.Type);
                    }
                }
                return tokens.Count;
            }
        }

        /// <summary>
        /// Sends an event to every session with an enabled subscription of the type whose
        /// condition matches. Returns the number of notifications sent.
        /// </summary>
        public int Deliver(string type, Func<JsonObject, bool> match, JsonObject ev)
        {
            lock (Sync)
            {
                int n = 0;
                foreach (var sub in State.EventSubs.Where(x => x.Type == type && x.Status == "enabled" && match(x.Condition)).ToList())
                {
                    if (!EventSubSessions.TryGetValue(sub.SessionId, out var s) || s.Status != "connected")
                    {
                        continue;
                    }
                    var msg = new JsonObject
                    {
                        ["metadata"] = Metadata("notification", sub),
                        ["payload"] = new JsonObject { ["subscription"] = sub.ToJson(), ["event"] = ev.DeepClone() },
                    };
                    if (SendTo(s, msg, "notification " + type + " v" + sub.Version)) { n++; }
                }
                if (n == 0)
                {
                    Print("EventSub " + type + ": no subscribed session");
                }
                return n;
            }
        }

        // ---- subscription list ----

        private Reply CreateEventSub(Request req)
        {
            var body = req.Json() as JsonObject ?? throw new HelixException(400, "The request body is empty.");
            var type = NeedField(body, "type");
            var version = NeedField(body, "version");
            var condition = body["condition"] as JsonObject ?? throw new HelixException(400, "Missing required field \"condition\"");
            var transport = body["transport"] as JsonObject ?? throw new HelixException(400, "Missing required field \"transport\"");
            if (!eventSubTypes.TryGetValue(type, out var def) || !def.Item1.Contains(version))
            {
                throw new HelixException(400, "invalid subscription type and version: " + type + " v" + version);
            }
            foreach (var key in def.Item2)
            {
                if (string.IsNullOrEmpty(Cond(condition, key)))
                {
                    throw new HelixException(400, "The condition of " + type + " needs " + key + ".");
                }
            }
            if (type == "channel.raid" && string.IsNullOrEmpty(Cond(condition, "to_broadcaster_user_id")) == string.IsNullOrEmpty(Cond(condition, "from_broadcaster_user_id")))
            {
                throw new HelixException(400, "The condition of channel.raid needs exactly one of from_broadcaster_user_id and to_broadcaster_user_id.");
            }
            var method = Cond(transport, "method");
            // Only websocket is accepted. Twitch also accepts the webhook and conduit transports,
            // which this stub refuses with 400.
            if (method != "websocket")
            {
                throw new HelixException(400, "The transport method " + method + " is not served here; use websocket.");
            }
            var sessionId = Cond(transport, "session_id");
            if (sessionId == null || !EventSubSessions.TryGetValue(sessionId, out var session) || session.Status != "connected")
            {
                throw new HelixException(400, "websocket transport session does not exist or has already disconnected");
            }
            var me = req.Token.UserId;
            var mod = Cond(condition, "moderator_user_id");
            var bid = Cond(condition, "broadcaster_user_id");
            // Authorization here compares user ids only. The token's scopes are never checked,
            // while Twitch also requires the scope that each subscription type names and answers
            // 403 without it.
            if (mod != null && (mod != me || bid != me && !State.ChannelOf(bid ?? "").Mods.Contains(me)))
            {
                throw new HelixException(403, "subscription missing proper authorization");
            }
            if (mod == null && !new[] { "broadcaster_user_id", "to_broadcaster_user_id", "from_broadcaster_user_id", "user_id" }.Any(k => Cond(condition, k) == me))
            {
                throw new HelixException(403, "subscription missing proper authorization");
            }
            var text = ToText(condition);
            // Only an exact duplicate on the same session is refused. Twitch also caps a WebSocket
            // connection at 300 enabled subscriptions, a limit this stub never enforces.
            if (State.EventSubs.Any(x => x.Status == "enabled" && x.SessionId == sessionId && x.Type == type && x.Version == version && ToText(x.Condition) == text))
            {
                throw new HelixException(409, "subscription already exists");
            }
            var sub = new EventSubSubscription
            {
                Type = type,
                Version = version,
                Condition = (JsonObject)condition.DeepClone(),
                SessionId = sessionId,
                CreatedAt = DateTime.UtcNow,
                ClientId = req.Token.ClientId,
                UserId = me,
            };
            State.EventSubs.Add(sub);
            session.HadSubscription = true;
            var mine = State.EventSubs.Count(x => x.ClientId == req.Token.ClientId && x.UserId == me && x.Status == "enabled");
            return new Reply
            {
                Status = 202,
                Body = new JsonObject { ["data"] = new JsonArray(sub.ToJson()), ["total"] = mine, ["max_total_cost"] = 10, ["total_cost"] = 0 },
                Note = type + " v" + version + " for session " + sessionId,
            };
        }

        private Reply ListEventSubs(Request req)
        {
            var status = req.Q("status");
            var type = req.Q("type");
            var id = req.Q("subscription_id");
            var userId = req.Q("user_id");
            var mine = State.EventSubs.Where(x => x.ClientId == req.Token.ClientId && x.UserId == req.Token.UserId).ToList();
            var list = mine.Where(x => (status == null || x.Status == status) && (type == null || x.Type == type) && (id == null || x.Id == id)
                && (userId == null || x.Condition.Any(kv => kv.Value?.ToString() == userId)));
            var page = Page(req, list, 100, 100, out var cursor);
            return Data(page.Select(x => (JsonNode)x.ToJson()), cursor, o =>
            {
                o["total"] = mine.Count;
                o["total_cost"] = 0;
                o["max_total_cost"] = 10;
            });
        }

        private Reply DeleteEventSub(Request req)
        {
            var id = Need(req, "id");
            var sub = State.EventSubs.FirstOrDefault(x => x.Id == id && x.ClientId == req.Token.ClientId) ?? throw new HelixException(404, "subscription not found");
            State.EventSubs.Remove(sub);
            return NoContent(sub.Type);
        }
    }
}
