// Stand-in for Twitch used to run the project on this machine: IRC chat over WebSocket (/irc) as
// Twitch serves it (PASS/NICK/CAP REQ/JOIN/PART/PING/PRIVMSG, IRCv3 tags, USERNOTICE, CLEARCHAT,
// ROOMSTATE, USERSTATE, WHISPER, RECONNECT).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace TwitchStandIn
{
    public class IrcSocket : WebSocketBehavior
    {
        private readonly Server server;
        public string Pass;
        public string Nick;
        public User User;
        public bool LoggedIn;
        public DateTime LastPing = DateTime.UtcNow;
        public DateTime LastPong = DateTime.UtcNow;
        public readonly HashSet<string> Caps = new HashSet<string>();
        public readonly HashSet<string> Joined = new HashSet<string>();

        public IrcSocket(Server server)
        {
            this.server = server;
        }

        protected override void OnOpen()
        {
            server.IrcOpened(this);
        }

        protected override void OnMessage(MessageEventArgs e)
        {
            foreach (var line in e.Data.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                server.IrcLine(this, line);
            }
        }

        protected override void OnClose(CloseEventArgs e)
        {
            server.IrcClosed(this);
        }

        public void SendLine(string line)
        {
            try
            {
                if (State == WebSocketState.Open) { Send(line + "\r\n"); }
            }
            catch (Exception)
            {
            }
        }

        public void CloseNow()
        {
            try
            {
                Context.WebSocket.CloseAsync();
            }
            catch (Exception)
            {
            }
        }
    }

    public partial class Server
    {
        public readonly List<IrcSocket> IrcConnections = new List<IrcSocket>();

        /// <summary>
        /// What the program said in chat (PRIVMSG it sent), as "login #channel :text".
        /// </summary>
        public readonly List<string> ChatSaid = new List<string>();

        internal void IrcOpened(IrcSocket c)
        {
            lock (Sync) { IrcConnections.Add(c); }
        }

        internal void IrcClosed(IrcSocket c)
        {
            lock (Sync)
            {
                IrcConnections.Remove(c);
                if (c.LoggedIn)
                {
                    foreach (var ch in c.Joined.ToList())
                    {
                        SendChannel(ch, ":" + c.Nick + "!" + c.Nick + "@" + c.Nick + ".tmi.twitch.tv PART #" + ch, c, "membership");
                    }
                }
                Print("IRC " + (c.Nick ?? "?") + " disconnected");
            }
        }

        internal void IrcLine(IrcSocket c, string line)
        {
            lock (Sync)
            {
                var shown = line.StartsWith("PASS ") ? "PASS oauth:***" : line;
                Print("IRC <- " + (c.Nick ?? "?") + ": " + shown);
                var (cmd, args, trailing) = ParseIrc(line);
                switch (cmd)
                {
                    case "CAP":
                        if (args.Count > 0 && args[0] == "REQ")
                        {
                            var wanted = (trailing ?? (args.Count > 1 ? args[1] : "")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            var known = new[] { "twitch.tv/tags", "twitch.tv/commands", "twitch.tv/membership" };
                            if (wanted.All(known.Contains))
                            {
                                foreach (var w in wanted) { c.Caps.Add(w); }
                                c.SendLine(":tmi.twitch.tv CAP * ACK :" + string.Join(" ", wanted));
                            }
                            else
                            {
                                c.SendLine(":tmi.twitch.tv CAP * NAK :" + string.Join(" ", wanted));
                            }
                        }
                        else if (args.Count > 0 && args[0] == "LS")
                        {
                            c.SendLine(":tmi.twitch.tv CAP * LS :twitch.tv/tags twitch.tv/commands twitch.tv/membership");
                        }
                        break;
                    case "PASS":
                        c.Pass = trailing ?? (args.Count > 0 ? args[0] : "");
                        break;
                    case "NICK":
                        c.Nick = (trailing ?? (args.Count > 0 ? args[0] : "")).ToLowerInvariant();
                        IrcLogin(c);
                        break;
                    case "PING":
                        c.SendLine("PONG :" + (trailing ?? (args.Count > 0 ? args[0] : "tmi.twitch.tv")));
                        break;
                    case "PONG":
                        c.LastPong = DateTime.UtcNow;
                        break;
                    case "JOIN":
                        if (!c.LoggedIn) { break; }
                        foreach (var ch in (args.Count > 0 ? args[0] : trailing ?? "").Split(','))
                        {
                            IrcJoin(c, ch.TrimStart('#').ToLowerInvariant());
                        }
                        break;
                    case "PART":
                        if (!c.LoggedIn) { break; }
                        foreach (var ch in (args.Count > 0 ? args[0] : trailing ?? "").Split(','))
                        {
                            var name = ch.TrimStart('#').ToLowerInvariant();
                            if (c.Joined.Remove(name))
                            {
                                var part = ":" + c.Nick + "!" + c.Nick + "@" + c.Nick + ".tmi.twitch.tv PART #" + name;
                                c.SendLine(part);
                                SendChannel(name, part, c, "membership");
                            }
                        }
                        break;
                    case "PRIVMSG":
                        if (!c.LoggedIn || args.Count == 0 || trailing == null) { break; }
                        ProgramSays(c, args[0].TrimStart('#').ToLowerInvariant(), trailing);
                        break;
                    case "QUIT":
                        c.CloseNow();
                        break;
                    default:
                        if (c.LoggedIn)
                        {
                            c.SendLine(":tmi.twitch.tv 421 " + c.Nick + " " + cmd + " :Unknown command");
                        }
                        break;
                }
            }
        }

        private static (string, List<string>, string) ParseIrc(string line)
        {
            var rest = line;
            if (rest.StartsWith("@")) { rest = rest.Substring(rest.IndexOf(' ') + 1); }
            if (rest.StartsWith(":")) { rest = rest.Substring(rest.IndexOf(' ') + 1); }
            string trailing = null;
            var t = rest.IndexOf(" :");
            if (t >= 0)
            {
                trailing = rest.Substring(t + 2);
                rest = rest.Substring(0, t);
            }
            var parts = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            var cmd = parts.Count > 0 ? parts[0].ToUpperInvariant() : "";
            return (cmd, parts.Skip(1).ToList(), trailing);
        }

        private void IrcLogin(IrcSocket c)
        {
            if (c.Nick.StartsWith("justinfan"))
            {
                c.User = null;
            }
            else
            {
                var token = FindToken(c.Pass);
                if (token == null || c.Pass == null || !c.Pass.StartsWith("oauth:"))
                {
                    c.SendLine(":tmi.twitch.tv NOTICE * :" + (c.Pass != null && c.Pass.StartsWith("oauth:") ? "Login authentication failed" : "Improperly formatted auth"));
                    Print("IRC login of " + c.Nick + " refused");
                    Task.Delay(200).ContinueWith(_ => c.CloseNow());
                    return;
                }
                c.User = State.FindUser(token.UserId);
                c.Nick = c.User.Login;
            }
            c.LoggedIn = true;
            c.LastPing = c.LastPong = DateTime.UtcNow;
            var n = c.Nick;
            c.SendLine(":tmi.twitch.tv 001 " + n + " :Welcome, GLHF!");
            c.SendLine(":tmi.twitch.tv 002 " + n + " :Your host is tmi.twitch.tv");
            c.SendLine(":tmi.twitch.tv 003 " + n + " :This server is rather new");
            c.SendLine(":tmi.twitch.tv 004 " + n + " :-");
            c.SendLine(":tmi.twitch.tv 375 " + n + " :-");
            c.SendLine(":tmi.twitch.tv 372 " + n + " :You are in a wonderful place!");
            c.SendLine(":tmi.twitch.tv 376 " + n + " :>");
            if (c.User != null && c.Caps.Contains("twitch.tv/commands"))
            {
                var tags = new SortedDictionary<string, string>(StringComparer.Ordinal)
                {
                    ["badge-info"] = "", ["badges"] = "", ["color"] = c.User.Color, ["display-name"] = c.User.DisplayName,
                    ["emote-sets"] = "0", ["user-id"] = c.User.Id, ["user-type"] = "",
                };
                c.SendLine(WithTags(c, tags, ":tmi.twitch.tv GLOBALUSERSTATE"));
            }
            Print("IRC " + n + " logged in");
        }

        private void IrcJoin(IrcSocket c, string name)
        {
            var owner = State.FindUser(name);
            if (owner == null)
            {
                c.SendLine(WithTags(c, new SortedDictionary<string, string> { ["msg-id"] = "msg_channel_suspended" }, ":tmi.twitch.tv NOTICE #" + name + " :This channel does not exist or has been suspended."));
                return;
            }
            c.Joined.Add(name);
            var n = c.Nick;
            var join = ":" + n + "!" + n + "@" + n + ".tmi.twitch.tv JOIN #" + name;
            c.SendLine(join);
            c.SendLine(":" + n + ".tmi.twitch.tv 353 " + n + " = #" + name + " :" + n);
            c.SendLine(":" + n + ".tmi.twitch.tv 366 " + n + " #" + name + " :End of /NAMES list");
            if (c.Caps.Contains("twitch.tv/commands"))
            {
                if (c.User != null)
                {
                    c.SendLine(WithTags(c, UserStateTags(c.User, owner), ":tmi.twitch.tv USERSTATE #" + name));
                }
                c.SendLine(WithTags(c, RoomTags(owner, null), ":tmi.twitch.tv ROOMSTATE #" + name));
            }
            SendChannel(name, join, c, "membership");
            Print("IRC " + n + " joined #" + name);
        }

        private SortedDictionary<string, string> RoomTags(User owner, List<string> only)
        {
            var s = State.ChannelOf(owner.Id).ChatSettings;
            var all = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                ["emote-only"] = (bool)s["emote_mode"] ? "1" : "0",
                ["followers-only"] = (bool)s["follower_mode"] ? ((int?)s["follower_mode_duration"] ?? 0).ToString() : "-1",
                ["r9k"] = (bool)s["unique_chat_mode"] ? "1" : "0",
                ["room-id"] = owner.Id,
                ["slow"] = (bool)s["slow_mode"] ? ((int?)s["slow_mode_wait_time"] ?? 30).ToString() : "0",
                ["subs-only"] = (bool)s["subscriber_mode"] ? "1" : "0",
            };
            if (only == null) { return all; }
            var map = new Dictionary<string, string> { ["emote_mode"] = "emote-only", ["follower_mode"] = "followers-only", ["follower_mode_duration"] = "followers-only", ["unique_chat_mode"] = "r9k", ["slow_mode"] = "slow", ["slow_mode_wait_time"] = "slow", ["subscriber_mode"] = "subs-only" };
            var keep = new HashSet<string>(only.Where(map.ContainsKey).Select(k => map[k])) { "room-id" };
            return new SortedDictionary<string, string>(all.Where(kv => keep.Contains(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value), StringComparer.Ordinal);
        }

        internal void IrcRoomState(User owner, List<string> changed)
        {
            SendChannel(owner.Login, WithTagsRaw(RoomTags(owner, changed), ":tmi.twitch.tv ROOMSTATE #" + owner.Login), null, "commands");
        }

        /// <summary>
        /// The badges a user shows in a channel, as Twitch's "set/version" list.
        /// </summary>
        private List<string> Badges(User u, User owner)
        {
            var ch = State.ChannelOf(owner.Id);
            var list = new List<string>();
            if (u.Id == owner.Id) { list.Add("broadcaster/1"); }
            else if (ch.Mods.Contains(u.Id)) { list.Add("moderator/1"); }
            else if (ch.Vips.Contains(u.Id)) { list.Add("vip/1"); }
            var sub = State.SubsOf(owner.Id).FirstOrDefault(s => s.User == u);
            if (sub != null)
            {
                var tierBase = sub.Tier == "3000" ? 3000 : sub.Tier == "2000" ? 2000 : 0;
                var step = sub.Months >= 12 ? 12 : sub.Months >= 6 ? 6 : sub.Months >= 3 ? 3 : 0;
                list.Add("subscriber/" + (tierBase + step));
            }
            return list;
        }

        private SortedDictionary<string, string> UserStateTags(User u, User owner)
        {
            var ch = State.ChannelOf(owner.Id);
            var sub = State.SubsOf(owner.Id).FirstOrDefault(s => s.User == u);
            var badges = Badges(u, owner);
            return new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                ["badge-info"] = sub != null ? "subscriber/" + sub.Months : "",
                ["badges"] = string.Join(",", badges),
                ["color"] = u.Color,
                ["display-name"] = u.DisplayName,
                ["emote-sets"] = "0",
                ["mod"] = ch.Mods.Contains(u.Id) ? "1" : "0",
                ["subscriber"] = sub != null ? "1" : "0",
                ["user-type"] = ch.Mods.Contains(u.Id) ? "mod" : "",
            };
        }

        /// <summary>
        /// The tags of a PRIVMSG or USERNOTICE sent by a user in a channel.
        /// </summary>
        private SortedDictionary<string, string> MessageTags(User u, User owner, string text)
        {
            var t = UserStateTags(u, owner);
            t.Remove("emote-sets");
            t["emotes"] = EmotesTag(owner, text ?? "");
            t["flags"] = "";
            t["id"] = Guid.NewGuid().ToString();
            t["room-id"] = owner.Id;
            t["tmi-sent-ts"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();
            t["turbo"] = "0";
            t["user-id"] = u.Id;
            t["returning-chatter"] = "0";
            if (State.ChannelOf(owner.Id).Vips.Contains(u.Id)) { t["vip"] = "1"; }
            return t;
        }

        /// <summary>
        /// The emotes tag ("id:start-end,.../id2:...") for the known emote names in a text.
        /// </summary>
        private string EmotesTag(User owner, string text)
        {
            var names = State.GlobalEmotes.Concat(State.ChannelEmotes.TryGetValue(owner.Id, out var ce) ? ce : new List<string>()).ToList();
            var found = new Dictionary<string, List<string>>();
            int pos = 0;
            foreach (var word in text.Split(' '))
            {
                if (names.Contains(word))
                {
                    var id = EmoteId(word);
                    if (!found.TryGetValue(id, out var l)) { l = new List<string>(); found[id] = l; }
                    l.Add(pos + "-" + (pos + word.Length - 1));
                }
                pos += word.Length + 1;
            }
            return string.Join("/", found.Select(kv => kv.Key + ":" + string.Join(",", kv.Value)));
        }

        public static string EscapeTag(string v)
        {
            return (v ?? "").Replace("\\", "\\\\").Replace(";", "\\:").Replace(" ", "\\s").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string WithTagsRaw(IDictionary<string, string> tags, string rest)
        {
            return "@" + string.Join(";", tags.Select(kv => kv.Key + "=" + EscapeTag(kv.Value))) + " " + rest;
        }

        private static string WithTags(IrcSocket c, IDictionary<string, string> tags, string rest)
        {
            return c.Caps.Contains("twitch.tv/tags") ? WithTagsRaw(tags, rest) : rest;
        }

        /// <summary>
        /// Sends a line to every connection joined to a channel that asked for the capability
        /// ("commands", "membership" or null for plain chat); tags are dropped for those without tags.
        /// </summary>
        private int SendChannel(string channel, string line, IrcSocket except, string cap)
        {
            int n = 0;
            foreach (var c in IrcConnections.Where(x => x != except && x.LoggedIn && x.Joined.Contains(channel)).ToList())
            {
                if (cap != null && !c.Caps.Contains("twitch.tv/" + cap)) { continue; }
                c.SendLine(c.Caps.Contains("twitch.tv/tags") || !line.StartsWith("@") ? line : line.Substring(line.IndexOf(' ') + 1));
                n++;
            }
            return n;
        }

        /// <summary>
        /// A chat message from a user to a channel's IRC connections and channel.chat.message.
        /// </summary>
        internal void ChatMessage(User u, User owner, string text, IDictionary<string, string> extraTags, IrcSocket except, JsonChatExtras extras = null)
        {
            var tags = MessageTags(u, owner, text);
            if (extraTags != null) { foreach (var kv in extraTags) { tags[kv.Key] = kv.Value; } }
            var line = WithTagsRaw(tags, ":" + u.Login + "!" + u.Login + "@" + u.Login + ".tmi.twitch.tv PRIVMSG #" + owner.Login + " :" + text);
            var n = SendChannel(owner.Login, line, except, null);
            Print("IRC -> #" + owner.Login + " " + u.Login + ": " + text + " (" + n + " connection" + (n == 1 ? "" : "s") + ")");
            ChatMessageEvent(u, owner, text, tags["id"], extras);
        }

        internal void IrcNotice(User owner, User sender, string msgId, string message, IDictionary<string, string> extraTags, string systemMsg = null)
        {
            var tags = MessageTags(sender, owner, message);
            tags["login"] = sender.Login;
            tags["msg-id"] = msgId;
            tags["system-msg"] = systemMsg ?? "";
            if (extraTags != null) { foreach (var kv in extraTags) { tags[kv.Key] = kv.Value; } }
            var line = WithTagsRaw(tags, ":tmi.twitch.tv USERNOTICE #" + owner.Login + (string.IsNullOrEmpty(message) ? "" : " :" + message));
            var n = SendChannel(owner.Login, line, null, "commands");
            Print("IRC -> #" + owner.Login + " USERNOTICE " + msgId + " " + sender.Login + (string.IsNullOrEmpty(message) ? "" : ": " + message) + " (" + n + " connection" + (n == 1 ? "" : "s") + ")");
        }

        internal void IrcClearChat(User owner, User target, int? duration)
        {
            var tags = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                ["room-id"] = owner.Id, ["target-user-id"] = target.Id, ["tmi-sent-ts"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString(),
            };
            if (duration != null) { tags["ban-duration"] = duration.ToString(); }
            SendChannel(owner.Login, WithTagsRaw(tags, ":tmi.twitch.tv CLEARCHAT #" + owner.Login + " :" + target.Login), null, "commands");
        }

        internal void IrcWhisper(User from, User to, string message)
        {
            foreach (var c in IrcConnections.Where(x => x.LoggedIn && x.User == to).ToList())
            {
                var tags = new SortedDictionary<string, string>(StringComparer.Ordinal)
                {
                    ["badges"] = "", ["color"] = from.Color, ["display-name"] = from.DisplayName, ["emotes"] = "", ["message-id"] = RandomNumber(1, 99999).ToString(),
                    ["thread-id"] = string.Compare(from.Id, to.Id, StringComparison.Ordinal) < 0 ? from.Id + "_" + to.Id : to.Id + "_" + from.Id,
                    ["turbo"] = "0", ["user-id"] = from.Id, ["user-type"] = "",
                };
                if (c.Caps.Contains("twitch.tv/commands"))
                {
                    c.SendLine(WithTags(c, tags, ":" + from.Login + "!" + from.Login + "@" + from.Login + ".tmi.twitch.tv WHISPER " + to.Login + " :" + message));
                }
            }
        }

        /// <summary>
        /// A PRIVMSG the program sent: kept, printed, relayed to the channel's other connections
        /// and to channel.chat.message; the sender gets USERSTATE as from Twitch.
        /// </summary>
        private void ProgramSays(IrcSocket c, string channel, string text)
        {
            var owner = State.FindUser(channel);
            lock (ChatSaid) { ChatSaid.Add((c.Nick ?? "?") + " #" + channel + " :" + text); }
            Print("CHAT " + (c.Nick ?? "?") + " says in #" + channel + ": " + text);
            // No rate limit, message-length cap, ban, timeout or room mode (slow, subs-only,
            // emote-only, followers-only) is checked before the text is relayed, unlike Twitch,
            // which refuses such a message and, for a room mode, answers the sender with a NOTICE
            // whose msg-id is such as msg_slowmode or msg_subsonly.
            if (owner == null || c.User == null)
            {
                return;
            }
            if (c.Caps.Contains("twitch.tv/commands"))
            {
                c.SendLine(WithTags(c, UserStateTags(c.User, owner), ":tmi.twitch.tv USERSTATE #" + channel));
            }
            ChatMessage(c.User, owner, text, null, c);
        }

        /// <summary>
        /// Seconds between the server's PINGs (Twitch sends one about every 5 minutes and drops
        /// a connection that has not answered by the next).
        /// </summary>
        public int IrcPingSeconds { get; set; } = 300;

        private void IrcTick()
        {
            lock (Sync)
            {
                var now = DateTime.UtcNow;
                foreach (var c in IrcConnections.Where(x => x.LoggedIn && (now - x.LastPing).TotalSeconds >= IrcPingSeconds).ToList())
                {
                    if (c.LastPong < c.LastPing)
                    {
                        Print("IRC " + c.Nick + " did not answer PING; closing");
                        c.CloseNow();
                        continue;
                    }
                    c.LastPing = now;
                    c.SendLine("PING :tmi.twitch.tv");
                }
            }
        }

        /// <summary>
        /// Asks every IRC connection to reconnect (RECONNECT, then the server closes it).
        /// </summary>
        public int IrcReconnect()
        {
            lock (Sync)
            {
                var list = IrcConnections.ToList();
                foreach (var c in list)
                {
                    c.SendLine(":tmi.twitch.tv RECONNECT");
                    Task.Delay(1000).ContinueWith(_ => c.CloseNow());
                }
                Print("IRC RECONNECT sent to " + list.Count + " connection(s)");
                return list.Count;
            }
        }
    }
}
