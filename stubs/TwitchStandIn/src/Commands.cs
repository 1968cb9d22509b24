// Stand-in for Twitch used to run the project on this machine: the typed commands (standard input,
// or Server.Execute) that inject what viewers and Twitch cause, and show the stand-in's state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TwitchStandIn
{
    public partial class Server
    {
        public const string Help = @"Commands (""quote"" arguments with spaces; <login> is a viewer, new logins become viewers):
  help                                  this list
  state                                 users, tokens, rewards, power-ups, EventSub sessions and subscriptions, connections
  login <login>                         the account the login page signs in as (now: the streamer)
  token <login> [client_id]             issue a new token for a user
  expire <login>                        the user's tokens stop being valid (their EventSub subscriptions are revoked)
  user <login> [display name]           add a viewer
  chat <login> <text...>                a chat line or command (""!cmd args"") -> PRIVMSG + channel.chat.message
  redeem <login> <reward> [input...]    custom reward by title or id -> channel_points_custom_reward_redemption.add (+PubSub)
  auto <login> <type> [text...]         automatic reward: celebration, single_message_bypass_sub_mode, send_highlighted_message,
                                        random_sub_emote_unlock, chosen_sub_emote_unlock, chosen_modified_sub_emote_unlock,
                                        message_effect, gigantify_an_emote
  effect <login> <animation> <text...>  message_effect with animation simmer | rainbow-eclipse | cosmic-abyss
  powerup <login> <power-up> [input...] custom power-up by title or id -> custom_power_up_redemption.add + bits.use
  cheer <login> <bits> [text...]        PRIVMSG with bits + channel.cheer + channel.bits.use (+PubSub)
  combo <login> <bits>                  channel.bits.use type combo
  raid <from> [viewers]                 USERNOTICE raid + channel.raid
  follow <login>                        channel.follow
  sub <login> [tier]                    tier 1000|2000|3000|Prime -> USERNOTICE sub + channel.subscribe
  resub <login> <months> [tier] [message...]   USERNOTICE resub + channel.subscription.message
  gift <gifter|anonymous> <count> [tier] [recipients...]   submysterygift/subgift + channel.subscription.gift + channel.subscribe
  streak <login> <streams> [message...] USERNOTICE viewermilestone (watch streak)
  join <login> | part <login>           JOIN/PART of a viewer (membership)
  ban <login> [reason...]               the bot (a moderator) bans -> CLEARCHAT + channel.ban
  timeout <login> <seconds> [reason...] the bot times out -> CLEARCHAT ban-duration + channel.ban
  poll begin ""title"" <choice> <choice>... [-d seconds]  |  poll vote <n> [votes] [cp]  |  poll end|terminate|archive
  prediction begin ""title"" <outcome> <outcome>... [-w seconds]  |  prediction bet <n> <points> [login]
  prediction lock  |  prediction resolve <n>  |  prediction cancel
  hype begin|progress|end [points] [login]      channel.hype_train.* (v2 shape)
  goal begin <type> <target> [description...]  |  goal progress <current>  |  goal end
  ad [seconds] [manual]                 channel.ad_break.begin
  shoutout <to>                         the streamer gives a shoutout -> channel.shoutout.create (+ .receive for <to>)
  shoutout-received <from> [viewers]    channel.shoutout.receive
  online | offline                      stream.online / stream.offline (Helix streams follows)
  clip [title...]                       a new clip in the streamer's channel
  reconnect [eventsub|irc|pubsub|all]   session_reconnect / RECONNECT
  revoke <subscription type>            revocation (authorization_revoked) of that type's subscriptions
  pubsub <topic> <json...>              push a PubSub MESSAGE with that message on a listened topic
  quit";

        public static List<string> Split(string line)
        {
            var list = new List<string>();
            var sb = new StringBuilder();
            bool quoted = false, any = false;
            foreach (var ch in line)
            {
                if (ch == '"') { quoted = !quoted; any = true; continue; }
                if (char.IsWhiteSpace(ch) && !quoted)
                {
                    if (sb.Length > 0 || any) { list.Add(sb.ToString()); sb.Clear(); any = false; }
                    continue;
                }
                sb.Append(ch);
            }
            if (sb.Length > 0 || any) { list.Add(sb.ToString()); }
            return list;
        }

        private static string Rest(List<string> a, int from)
        {
            return string.Join(" ", a.Skip(from));
        }

        private static int Int(List<string> a, int i, int fallback)
        {
            if (a.Count <= i) { return fallback; }
            if (!int.TryParse(a[i], out var v)) { throw new ArgumentException("\"" + a[i] + "\" is not a number"); }
            return v;
        }

        private static string Arg(List<string> a, int i, string what)
        {
            if (a.Count <= i) { throw new ArgumentException("missing " + what); }
            return a[i];
        }

        /// <summary>
        /// Takes "-d 60" style options out of the arguments.
        /// </summary>
        private static int Option(List<string> a, string flag, int fallback)
        {
            var i = a.IndexOf(flag);
            if (i < 0) { return fallback; }
            var v = Int(a, i + 1, fallback);
            a.RemoveRange(i, Math.Min(2, a.Count - i));
            return v;
        }

        /// <summary>
        /// Runs one command line; false for quit. Errors are printed, not thrown.
        /// </summary>
        public bool Execute(string line)
        {
            var a = Split(line ?? "");
            if (a.Count == 0) { return true; }
            var cmd = a[0].ToLowerInvariant();
            try
            {
                switch (cmd)
                {
                    case "help": case "?": Console.WriteLine(Help); break;
                    case "quit": case "exit": return false;
                    case "state": Console.WriteLine(Describe()); break;
                    case "login":
                        lock (Sync)
                        {
                            var u = State.FindUser(Arg(a, 1, "login")) ?? throw new ArgumentException("no such user");
                            LoginUser = u.Login;
                        }
                        Print("the login page now signs in as " + LoginUser);
                        break;
                    case "token":
                        var t = IssueToken(Arg(a, 1, "login"), a.Count > 2 ? a[2] : null);
                        Print("token for " + a[1] + ": " + t);
                        break;
                    case "expire":
                        Print("expired " + ExpireTokens(Arg(a, 1, "login")) + " token(s)");
                        break;
                    case "user":
                        lock (Sync)
                        {
                            var u = State.AddUser(Arg(a, 1, "login"), a.Count > 2 ? Rest(a, 2) : null);
                            Print("user " + u.Login + " (" + u.DisplayName + ") id " + u.Id);
                        }
                        break;
                    case "chat": InjectChat(Arg(a, 1, "login"), Rest(a, 2)); break;
                    case "redeem": Print("redemption id " + InjectRedemption(Arg(a, 1, "login"), Arg(a, 2, "reward"), Rest(a, 3))); break;
                    case "auto": InjectAutomaticReward(Arg(a, 1, "login"), Arg(a, 2, "type"), Rest(a, 3)); break;
                    case "effect": InjectAutomaticReward(Arg(a, 1, "login"), "message_effect", Rest(a, 3), Arg(a, 2, "animation")); break;
                    case "powerup": InjectPowerUp(Arg(a, 1, "login"), Arg(a, 2, "power-up"), Rest(a, 3)); break;
                    case "cheer": InjectCheer(Arg(a, 1, "login"), Int(a, 2, 100), Rest(a, 3)); break;
                    case "combo": InjectBitsCombo(Arg(a, 1, "login"), Int(a, 2, 10)); break;
                    case "raid": InjectRaid(Arg(a, 1, "raiding channel"), Int(a, 2, 25)); break;
                    case "follow": InjectFollow(Arg(a, 1, "login")); break;
                    case "sub": InjectSub(Arg(a, 1, "login"), a.Count > 2 ? a[2] : "1000"); break;
                    case "resub": InjectResub(Arg(a, 1, "login"), Int(a, 2, 2), a.Count > 3 ? a[3] : "1000", Rest(a, 4)); break;
                    case "gift":
                        var got = InjectGift(Arg(a, 1, "gifter"), Int(a, 2, 1), a.Count > 3 ? a[3] : "1000", a.Skip(4).ToArray());
                        Print("gifted to " + string.Join(", ", got));
                        break;
                    case "streak": InjectWatchStreak(Arg(a, 1, "login"), Int(a, 2, 3), Rest(a, 3)); break;
                    case "join": InjectMembership(Arg(a, 1, "login"), true); break;
                    case "part": InjectMembership(Arg(a, 1, "login"), false); break;
                    case "ban": InjectBan(Arg(a, 1, "login"), null, Rest(a, 2)); break;
                    case "timeout": InjectBan(Arg(a, 1, "login"), Int(a, 2, 600), Rest(a, 3)); break;
                    case "poll":
                        switch (Arg(a, 1, "begin|vote|end|terminate|archive"))
                        {
                            case "begin":
                                var d = Option(a, "-d", 60);
                                Print("poll " + PollBegin(Arg(a, 2, "title"), a.Skip(3).ToList(), d));
                                break;
                            case "vote": PollVote(Int(a, 2, 1), Int(a, 3, 1), a.Count > 4 && a[4] == "cp"); break;
                            case "end": PollEnd("completed"); break;
                            case "terminate": PollEnd("terminated"); break;
                            case "archive": PollEnd("archived"); break;
                            default: throw new ArgumentException("poll begin|vote|end|terminate|archive");
                        }
                        break;
                    case "prediction":
                        switch (Arg(a, 1, "begin|bet|lock|resolve|cancel"))
                        {
                            case "begin":
                                var w = Option(a, "-w", 120);
                                Print("prediction " + PredictionBegin(Arg(a, 2, "title"), a.Skip(3).ToList(), w));
                                break;
                            case "bet": PredictionBet(Int(a, 2, 1), Int(a, 3, 100), a.Count > 4 ? a[4] : "alice"); break;
                            case "lock": PredictionLock(); break;
                            case "resolve": PredictionEnd(Int(a, 2, 1)); break;
                            case "cancel": PredictionEnd(0); break;
                            default: throw new ArgumentException("prediction begin|bet|lock|resolve|cancel");
                        }
                        break;
                    case "hype": InjectHypeTrain(Arg(a, 1, "begin|progress|end"), Int(a, 2, 500), a.Count > 3 ? a[3] : "alice"); break;
                    case "goal":
                        switch (Arg(a, 1, "begin|progress|end"))
                        {
                            case "begin": InjectGoal("begin", Int(a, 3, 100), Arg(a, 2, "type"), Rest(a, 4)); break;
                            case "progress": InjectGoal("progress", Int(a, 2, 0)); break;
                            default: InjectGoal(a[1]); break;
                        }
                        break;
                    case "ad": InjectAdBreak(Int(a, 1, 90), !(a.Count > 2 && a[2] == "manual")); break;
                    case "shoutout": InjectShoutoutCreate(Arg(a, 1, "channel")); break;
                    case "shoutout-received": InjectShoutoutReceive(Arg(a, 1, "channel"), Int(a, 2, 10)); break;
                    case "online": InjectStream(true); break;
                    case "offline": InjectStream(false); break;
                    case "clip":
                        lock (Sync)
                        {
                            var owner = State.FindUser(StreamerLogin);
                            var c = AddClip(owner, State.FindUser("alice"), a.Count > 1 ? Rest(a, 1) : State.ChannelOf(owner.Id).Title);
                            Print("clip " + c.Id + " \"" + c.Title + "\"");
                        }
                        break;
                    case "reconnect": Reconnect(a.Count > 1 ? a[1] : "all"); break;
                    case "pubsub":
                        var topic = Arg(a, 1, "topic");
                        var json = line.Substring(line.IndexOf(topic, line.IndexOf("pubsub", StringComparison.OrdinalIgnoreCase) + 6) + topic.Length).Trim();
                        System.Text.Json.Nodes.JsonObject msg;
                        try { msg = System.Text.Json.Nodes.JsonNode.Parse(json) as System.Text.Json.Nodes.JsonObject; }
                        catch (System.Text.Json.JsonException) { msg = null; }
                        if (msg == null) { throw new ArgumentException("the message must be a JSON object"); }
                        Print("pushed to " + PubSubPush(topic, msg) + " connection(s)");
                        break;
                    case "revoke": Print("revoked " + RevokeSubscriptions(Arg(a, 1, "subscription type")) + " subscription(s)"); break;
                    default:
                        Console.WriteLine("unknown command \"" + cmd + "\"; type help");
                        break;
                }
            }
            catch (ArgumentException e)
            {
                Console.WriteLine("! " + e.Message);
            }
            return true;
        }

        /// <summary>
        /// A readable dump of the state.
        /// </summary>
        public string Describe()
        {
            lock (Sync)
            {
                var sb = new StringBuilder();
                sb.AppendLine("Login page signs in as: " + LoginUser);
                sb.AppendLine("Users:");
                foreach (var u in State.Users)
                {
                    var ch = State.ChannelOf(u.Id);
                    sb.AppendLine("  " + u.Id + " " + u.Login + " (" + u.DisplayName + ")" + (ch.Live ? " LIVE" : "") + (u.BroadcasterType.Length > 0 ? " " + u.BroadcasterType : ""));
                }
                sb.AppendLine("Tokens:");
                foreach (var t in State.Tokens.Values)
                {
                    sb.AppendLine("  " + t.AccessToken + " " + State.FindUser(t.UserId).Login + " client " + t.ClientId + (t.Scopes.Count > 0 ? " scopes " + string.Join(" ", t.Scopes) : ""));
                }
                sb.AppendLine("Rewards:");
                foreach (var r in State.Rewards)
                {
                    sb.AppendLine("  " + r.Id + " \"" + r.Title + "\" cost " + r.Cost + (r.IsUserInputRequired ? " input" : "") + (r.IsEnabled ? "" : " disabled") + (r.IsPaused ? " paused" : "")
                        + (r.CreatorClientId == null ? " (dashboard)" : " (client " + r.CreatorClientId + ")") + ", " + State.Redemptions.Count(x => x.Reward == r && x.Status == "UNFULFILLED") + " unfulfilled");
                }
                sb.AppendLine("Power-ups: " + string.Join(", ", State.PowerUps.Select(p => "\"" + p.Title + "\" " + p.Bits + " bits")));
                sb.AppendLine("EventSub sessions:");
                foreach (var s in EventSubSessions.Values)
                {
                    sb.AppendLine("  " + s.Id + " " + s.Status + ", " + State.EventSubs.Count(x => x.SessionId == s.Id && x.Status == "enabled") + " subscriptions");
                }
                sb.AppendLine("EventSub subscriptions (enabled): " + string.Join(", ", State.EventSubs.Where(x => x.Status == "enabled").Select(x => x.Type).Distinct()));
                sb.AppendLine("IRC connections: " + string.Join(", ", IrcConnections.Select(c => (c.Nick ?? "?") + (c.Joined.Count > 0 ? " in #" + string.Join(",#", c.Joined) : ""))));
                sb.AppendLine("PubSub connections: " + string.Join(", ", PubSubConnections.Select(c => string.Join(",", c.Topics))));
                return sb.ToString().TrimEnd();
            }
        }
    }
}
