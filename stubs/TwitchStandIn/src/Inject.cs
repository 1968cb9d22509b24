// Stand-in for Twitch used to run the project on this machine: events a viewer (or Twitch itself)
// causes, injected through this public API or the typed commands, sent as EventSub notifications
// to subscribed sessions, as IRC lines to joined chat connections and as PubSub messages where
// Twitch sends them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace TwitchStandIn
{
    /// <summary>
    /// What a channel.chat.message carries besides the text.
    /// </summary>
    public class JsonChatExtras
    {
        public string MessageType = "text";
        public int Bits;
        public string RewardId;
        public string AnimationId;
    }

    public class HypeTrain
    {
        public string Id = Guid.NewGuid().ToString();
        public int Level = 1;
        public int Total;
        public int Progress;
        public int Goal = 1600;
        public DateTime StartedAt;
        /// <summary>
        /// The all-time high level and total are fixed at 2 and 5000 here and never change when a
        /// train passes them, unlike Twitch, which reports the channel's own record.
        /// </summary>
        public int AllTimeHighLevel = 2;
        public int AllTimeHighTotal = 5000;
        public Dictionary<User, int> Contributions = new Dictionary<User, int>();
    }

    public class CreatorGoal
    {
        public string Id = Guid.NewGuid().ToString();
        public string Type = "follow";
        public string Description = "";
        public int Current;
        public int Target;
        public DateTime StartedAt;
    }

    public partial class Server
    {
        public HypeTrain Hype;
        public CreatorGoal Goal;

        // ---- helpers ----

        /// <summary>
        /// A known user by login or id; an unknown login becomes a new viewer.
        /// </summary>
        public User Viewer(string login)
        {
            lock (Sync)
            {
                return State.FindUser(login) ?? State.AddUser(login);
            }
        }

        private User Owner(string channel)
        {
            return channel == null ? State.FindUser(StreamerLogin) : State.FindUser(channel) ?? throw new ArgumentException("no such channel: " + channel);
        }

        private static JsonObject Ev(User b, string prefix = "broadcaster_user")
        {
            var o = new JsonObject();
            if (b == null)
            {
                o[prefix + "_id"] = null;
                o[prefix + "_login"] = null;
                o[prefix + "_name"] = null;
            }
            else
            {
                o[prefix + "_id"] = b.Id;
                o[prefix + "_login"] = b.Login;
                o[prefix + "_name"] = b.DisplayName;
            }
            return o;
        }

        private static void Put(JsonObject o, User u, string prefix)
        {
            foreach (var kv in Ev(u, prefix).ToList())
            {
                o[kv.Key] = kv.Value?.DeepClone();
            }
        }

        private static Func<JsonObject, bool> ForBroadcaster(User b)
        {
            return c => Cond(c, "broadcaster_user_id") == b.Id;
        }

        private bool IsBanned(User owner, User u)
        {
            var ch = State.ChannelOf(owner.Id);
            return ch.Bans.TryGetValue(u.Id, out var until) && (until == null || until > DateTime.UtcNow);
        }

        private JsonArray Fragments(User owner, string text)
        {
            var names = State.GlobalEmotes.Concat(State.ChannelEmotes.TryGetValue(owner.Id, out var ce) ? ce : new List<string>()).ToList();
            var frags = new JsonArray();
            var sb = new System.Text.StringBuilder();
            void Flush()
            {
                if (sb.Length > 0)
                {
                    frags.Add(new JsonObject { ["type"] = "text", ["text"] = sb.ToString(), ["cheermote"] = null, ["emote"] = null, ["mention"] = null });
                    sb.Clear();
                }
            }
            var words = text.Split(' ');
            for (int i = 0; i < words.Length; i++)
            {
                var w = words[i];
                if (i > 0) { sb.Append(' '); }
                if (names.Contains(w))
                {
                    Flush();
                    frags.Add(new JsonObject
                    {
                        ["type"] = "emote", ["text"] = w, ["cheermote"] = null, ["mention"] = null,
                        ["emote"] = new JsonObject { ["id"] = EmoteId(w), ["emote_set_id"] = State.GlobalEmotes.Contains(w) ? "0" : "30" + owner.Id, ["owner_id"] = State.GlobalEmotes.Contains(w) ? "0" : owner.Id, ["format"] = Strings(new[] { "static" }) },
                    });
                }
                else
                {
                    sb.Append(w);
                }
            }
            Flush();
            return frags;
        }

        internal void ChatMessageEvent(User u, User owner, string text, string messageId, JsonChatExtras extras)
        {
            extras = extras ?? new JsonChatExtras();
            var ev = Ev(owner);
            Put(ev, u, "chatter_user");
            ev["message_id"] = messageId;
            ev["message"] = new JsonObject { ["text"] = text, ["fragments"] = Fragments(owner, text) };
            ev["color"] = u.Color;
            ev["badges"] = Array(Badges(u, owner).Select(b => (JsonNode)new JsonObject
            {
                ["set_id"] = b.Split('/')[0], ["id"] = b.Split('/')[1],
                ["info"] = b.StartsWith("subscriber/") ? State.SubsOf(owner.Id).First(s => s.User == u).Months.ToString() : "",
            }));
            ev["message_type"] = extras.MessageType;
            ev["cheer"] = extras.Bits > 0 ? new JsonObject { ["bits"] = extras.Bits } : null;
            // The reply and source_* fields are always null in this stub, so replies and
            // shared-chat messages never occur, whereas Twitch fills reply when a message answers
            // another one.
            ev["reply"] = null;
            ev["channel_points_custom_reward_id"] = extras.RewardId;
            ev["channel_points_animation_id"] = extras.AnimationId;
            ev["source_broadcaster_user_id"] = null;
            ev["source_broadcaster_user_login"] = null;
            ev["source_broadcaster_user_name"] = null;
            ev["source_message_id"] = null;
            ev["source_badges"] = null;
            Deliver("channel.chat.message", ForBroadcaster(owner), ev);
        }

        // ---- chat ----

        /// <summary>
        /// A viewer writes in chat (a "!command ..." too): PRIVMSG with tags to the channel's IRC
        /// connections and channel.chat.message. Messages of banned or timed-out users are dropped.
        /// </summary>
        public void InjectChat(string login, string text, string channel = null)
        {
            lock (Sync)
            {
                var u = Viewer(login);
                var owner = Owner(channel);
                if (IsBanned(owner, u))
                {
                    Print("chat of " + u.Login + " dropped: banned or timed out in #" + owner.Login);
                    return;
                }
                var tags = new Dictionary<string, string> { ["first-msg"] = u.ChattedHere ? "0" : "1" };
                u.ChattedHere = true;
                ChatMessage(u, owner, text, tags, null);
            }
        }

        /// <summary>
        /// An automatic channel-point reward (celebration, single_message_bypass_sub_mode,
        /// send_highlighted_message, random_sub_emote_unlock, chosen_sub_emote_unlock,
        /// chosen_modified_sub_emote_unlock, message_effect, gigantify_an_emote), with its chat line
        /// where Twitch sends one.
        /// </summary>
        public void InjectAutomaticReward(string login, string type, string text = "", string animation = "simmer")
        {
            lock (Sync)
            {
                var u = Viewer(login);
                var owner = Owner(null);
                var costs = new Dictionary<string, int>
                {
                    ["celebration"] = 20000, ["single_message_bypass_sub_mode"] = 100, ["send_highlighted_message"] = 150, ["random_sub_emote_unlock"] = 200,
                    ["chosen_sub_emote_unlock"] = 1000, ["chosen_modified_sub_emote_unlock"] = 1500, ["message_effect"] = 50, ["gigantify_an_emote"] = 100,
                };
                if (!costs.ContainsKey(type))
                {
                    throw new ArgumentException("unknown automatic reward type: " + type + " (one of " + string.Join(", ", costs.Keys) + ")");
                }
                JsonNode unlocked = null;
                if (type.EndsWith("emote_unlock"))
                {
                    var names = State.ChannelEmotes.TryGetValue(owner.Id, out var ce) && ce.Count > 0 ? ce : State.GlobalEmotes;
                    var name = names[RandomNumber(0, names.Count)];
                    unlocked = new JsonObject { ["id"] = EmoteId(name), ["name"] = name };
                }
                var ev = Ev(owner);
                Put(ev, u, "user");
                ev["id"] = Guid.NewGuid().ToString();
                ev["reward"] = new JsonObject { ["type"] = type, ["cost"] = costs[type], ["unlocked_emote"] = unlocked };
                ev["message"] = new JsonObject { ["text"] = text ?? "", ["emotes"] = new JsonArray() };
                ev["user_input"] = text ?? "";
                ev["redeemed_at"] = TimeFine(DateTime.UtcNow);
                Deliver("channel.channel_points_automatic_reward_redemption.add", ForBroadcaster(owner), ev);
                switch (type)
                {
                    case "send_highlighted_message":
                        ChatMessage(u, owner, text, new Dictionary<string, string> { ["msg-id"] = "highlighted-message" }, null, new JsonChatExtras { MessageType = "channel_points_highlighted" });
                        break;
                    case "gigantify_an_emote":
                        ChatMessage(u, owner, text, new Dictionary<string, string> { ["msg-id"] = "gigantified-emote-message" }, null, new JsonChatExtras { MessageType = "power_ups_gigantified_emote" });
                        break;
                    case "message_effect":
                        ChatMessage(u, owner, text, new Dictionary<string, string> { ["msg-id"] = "animated-message", ["animation-id"] = animation }, null, new JsonChatExtras { MessageType = "power_ups_message_effect", AnimationId = animation });
                        break;
                    case "single_message_bypass_sub_mode":
                        ChatMessage(u, owner, text, new Dictionary<string, string> { ["msg-id"] = "skip-subs-mode-message" }, null, new JsonChatExtras { MessageType = "channel_points_sub_only" });
                        break;
                }
            }
        }

        /// <summary>
        /// A viewer redeems a custom reward (by title or id) with an input: the redemption is kept
        /// (UNFULFILLED unless the reward skips the queue), channel.channel_points_custom_reward_redemption.add
        /// and PubSub reward-redeemed are sent, and an input shows in chat as Twitch does.
        /// Returns the redemption id.
        /// </summary>
        public string InjectRedemption(string login, string reward, string input = "")
        {
            lock (Sync)
            {
                var u = Viewer(login);
                var owner = Owner(null);
                var r = State.Rewards.FirstOrDefault(x => x.BroadcasterId == owner.Id && (x.Id == reward || string.Equals(x.Title, reward, StringComparison.OrdinalIgnoreCase)))
                    ?? throw new ArgumentException("no reward \"" + reward + "\"; rewards: " + string.Join(", ", State.Rewards.Where(x => x.BroadcasterId == owner.Id).Select(x => "\"" + x.Title + "\"")));
                if (!r.IsEnabled || r.IsPaused)
                {
                    throw new ArgumentException("reward \"" + r.Title + "\" is " + (r.IsEnabled ? "paused" : "disabled") + "; viewers cannot redeem it");
                }
                if (r.IsUserInputRequired && string.IsNullOrEmpty(input))
                {
                    throw new ArgumentException("reward \"" + r.Title + "\" needs an input");
                }
                var x2 = new Redemption { Reward = r, User = u, Input = r.IsUserInputRequired ? input : "", RedeemedAt = DateTime.UtcNow, Status = r.SkipQueue ? "FULFILLED" : "UNFULFILLED" };
                State.Redemptions.Add(x2);
                Print("redemption " + x2.Id + " of \"" + r.Title + "\" by " + u.Login + (x2.Input.Length > 0 ? ": " + x2.Input : ""));
                Deliver("channel.channel_points_custom_reward_redemption.add", c => Cond(c, "broadcaster_user_id") == owner.Id && (Cond(c, "reward_id") ?? r.Id) == r.Id, RedemptionEvent(x2));
                PubSubPush("channel-points-channel-v1." + owner.Id, new JsonObject
                {
                    ["type"] = "reward-redeemed",
                    ["data"] = new JsonObject
                    {
                        ["timestamp"] = TimeFine(x2.RedeemedAt),
                        ["redemption"] = new JsonObject
                        {
                            ["id"] = x2.Id,
                            ["user"] = new JsonObject { ["id"] = u.Id, ["login"] = u.Login, ["display_name"] = u.DisplayName },
                            ["channel_id"] = owner.Id,
                            ["redeemed_at"] = TimeFine(x2.RedeemedAt),
                            ["reward"] = PubSubReward(r),
                            ["user_input"] = x2.Input,
                            ["status"] = x2.Status,
                        },
                    },
                });
                if (x2.Input.Length > 0)
                {
                    ChatMessage(u, owner, x2.Input, new Dictionary<string, string> { ["custom-reward-id"] = r.Id }, null, new JsonChatExtras { RewardId = r.Id });
                }
                return x2.Id;
            }
        }

        private JsonObject PubSubReward(Reward r)
        {
            var full = RewardJson(r);
            return new JsonObject
            {
                ["id"] = r.Id, ["channel_id"] = r.BroadcasterId, ["title"] = r.Title, ["prompt"] = r.Prompt, ["cost"] = r.Cost,
                ["is_user_input_required"] = r.IsUserInputRequired, ["is_sub_only"] = false, ["image"] = null,
                ["default_image"] = full["default_image"]?.DeepClone(), ["background_color"] = r.BackgroundColor,
                ["is_enabled"] = r.IsEnabled, ["is_paused"] = r.IsPaused, ["is_in_stock"] = true,
                ["max_per_stream"] = new JsonObject { ["is_enabled"] = false, ["max_per_stream"] = 0 },
                ["should_redemptions_skip_request_queue"] = r.SkipQueue,
            };
        }

        internal JsonObject RedemptionEvent(Redemption x)
        {
            var ev = Ev(State.FindUser(x.Reward.BroadcasterId));
            Put(ev, x.User, "user");
            ev["id"] = x.Id;
            ev["user_input"] = x.Input;
            ev["status"] = x.Status.ToLowerInvariant();
            ev["reward"] = new JsonObject { ["id"] = x.Reward.Id, ["title"] = x.Reward.Title, ["cost"] = x.Reward.Cost, ["prompt"] = x.Reward.Prompt };
            ev["redeemed_at"] = TimeFine(x.RedeemedAt);
            return ev;
        }

        /// <summary>
        /// A viewer uses a custom power-up (by title or id): channel.custom_power_up_redemption.add
        /// and channel.bits.use (type power_up).
        /// </summary>
        public void InjectPowerUp(string login, string powerUp, string input = "")
        {
            lock (Sync)
            {
                var u = Viewer(login);
                var owner = Owner(null);
                var p = State.PowerUps.FirstOrDefault(x => x.Id == powerUp || string.Equals(x.Title, powerUp, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ArgumentException("no power-up \"" + powerUp + "\"; power-ups: " + string.Join(", ", State.PowerUps.Select(x => "\"" + x.Title + "\"")));
                var ev = Ev(owner);
                Put(ev, u, "user");
                ev["id"] = Guid.NewGuid().ToString();
                ev["user_input"] = input ?? "";
                ev["status"] = "fulfilled";
                ev["custom_power_up"] = new JsonObject { ["id"] = p.Id, ["title"] = p.Title, ["bits"] = p.Bits, ["prompt"] = p.Prompt };
                ev["redeemed_at"] = TimeFine(DateTime.UtcNow);
                Deliver("channel.custom_power_up_redemption.add", ForBroadcaster(owner), ev);
                BitsUse(owner, u, p.Bits, "power_up", string.IsNullOrEmpty(input) ? null : input);
            }
        }

        private void BitsUse(User owner, User u, int bits, string type, string text)
        {
            var ev = Ev(owner);
            Put(ev, u, "user");
            ev["bits"] = bits;
            ev["type"] = type;
            ev["message"] = text == null ? null : new JsonObject { ["text"] = text, ["fragments"] = Fragments(owner, text) };
            ev["power_up"] = type == "power_up" ? new JsonObject { ["type"] = "message_effect", ["emote"] = null, ["message_effect_id"] = "cosmic-abyss" } : null;
            Deliver("channel.bits.use", ForBroadcaster(owner), ev);
        }

        /// <summary>
        /// A cheer: PRIVMSG with the bits tag, channel.cheer, channel.bits.use (type cheer) and
        /// PubSub channel-bits-events-v2.
        /// </summary>
        public void InjectCheer(string login, int bits, string text = "")
        {
            lock (Sync)
            {
                if (bits < 1) { throw new ArgumentException("bits must be at least 1"); }
                var u = Viewer(login);
                var owner = Owner(null);
                var line = ("Cheer" + bits + " " + (text ?? "")).Trim();
                ChatMessage(u, owner, line, new Dictionary<string, string> { ["bits"] = bits.ToString() }, null, new JsonChatExtras { Bits = bits });
                var ev = Ev(owner);
                // Cheers here are never anonymous, unlike Twitch, which sends is_anonymous true
                // with null user fields for an anonymous cheer.
                ev["is_anonymous"] = false;
                Put(ev, u, "user");
                ev["message"] = line;
                ev["bits"] = bits;
                Deliver("channel.cheer", ForBroadcaster(owner), ev);
                BitsUse(owner, u, bits, "cheer", line);
                PubSubPush("channel-bits-events-v2." + owner.Id, new JsonObject
                {
                    ["data"] = new JsonObject
                    {
                        ["user_name"] = u.Login, ["channel_name"] = owner.Login, ["user_id"] = u.Id, ["channel_id"] = owner.Id, ["time"] = TimeFine(DateTime.UtcNow),
                        ["chat_message"] = line, ["bits_used"] = bits, ["total_bits_used"] = bits, ["is_anonymous"] = false, ["context"] = "cheer", ["badge_entitlement"] = null,
                    },
                    ["version"] = "1.0",
                    ["message_type"] = "bits_event",
                    ["message_id"] = Guid.NewGuid().ToString(),
                });
            }
        }

        /// <summary>
        /// A combo (bits sent through a combo): channel.bits.use with type combo.
        /// </summary>
        public void InjectBitsCombo(string login, int bits)
        {
            lock (Sync)
            {
                BitsUse(Owner(null), Viewer(login), bits, "combo", null);
            }
        }

        /// <summary>
        /// Another channel raids the streamer: USERNOTICE msg-id=raid and channel.raid.
        /// </summary>
        public void InjectRaid(string fromLogin, int viewers)
        {
            lock (Sync)
            {
                var from = Viewer(fromLogin);
                var owner = Owner(null);
                RaidEvents(from, owner, viewers);
            }
        }

        private void RaidEvents(User from, User to, int viewers)
        {
            IrcNotice(to, from, "raid", null, new Dictionary<string, string>
            {
                ["msg-param-displayName"] = from.DisplayName, ["msg-param-login"] = from.Login,
                ["msg-param-profileImageURL"] = BaseUrl + "images/profile/" + from.Id + ".png", ["msg-param-viewerCount"] = viewers.ToString(),
            }, viewers + " raiders from " + from.DisplayName + " have joined!");
            var ev = Ev(from, "from_broadcaster_user");
            Put(ev, to, "to_broadcaster_user");
            ev["viewers"] = viewers;
            Deliver("channel.raid", c => Cond(c, "to_broadcaster_user_id") == to.Id || Cond(c, "from_broadcaster_user_id") == from.Id, ev);
            State.ChannelOf(to.Id).Viewers += viewers;
        }

        /// <summary>
        /// A viewer follows the streamer: channel.follow (v2); a second follow of the same viewer is ignored.
        /// </summary>
        public void InjectFollow(string login)
        {
            lock (Sync)
            {
                var u = Viewer(login);
                var owner = Owner(null);
                var follows = State.FollowsOf(owner.Id);
                if (follows.Any(f => f.User == u))
                {
                    Print(u.Login + " already follows " + owner.Login + "; no event");
                    return;
                }
                var f2 = new Follow { User = u, FollowedAt = DateTime.UtcNow };
                follows.Add(f2);
                var ev = Ev(u, "user");
                Put(ev, owner, "broadcaster_user");
                ev["followed_at"] = TimeFine(f2.FollowedAt);
                Deliver("channel.follow", ForBroadcaster(owner), ev);
            }
        }

        private static string PlanName(string tier)
        {
            return tier == "Prime" ? "Prime" : tier == "3000" ? "Tier 3" : tier == "2000" ? "Tier 2" : "Tier 1";
        }

        private static string SubTier(string tier)
        {
            return tier == "2000" || tier == "3000" ? tier : "1000";
        }

        private JsonObject PubSubSub(User owner, User u, string tier, string context, int months, string message, User recipient, bool gift)
        {
            var o = new JsonObject
            {
                ["benefit_end_month"] = 0,
                ["user_name"] = u?.Login ?? "ananonymousgifter",
                ["display_name"] = u?.DisplayName ?? "AnAnonymousGifter",
                ["channel_name"] = owner.Login,
                ["user_id"] = u?.Id ?? "274598607",
                ["channel_id"] = owner.Id,
                ["time"] = TimeFine(DateTime.UtcNow),
                ["sub_message"] = new JsonObject { ["message"] = message ?? "", ["emotes"] = null },
                ["sub_plan"] = tier,
                ["sub_plan_name"] = "Channel Subscription (" + owner.Login + ")",
                ["months"] = months,
                ["cumulative_months"] = months,
                ["streak_months"] = months,
                ["context"] = context,
                ["is_gift"] = gift,
                ["multi_month_duration"] = 1,
            };
            if (recipient != null)
            {
                o["recipient_id"] = recipient.Id;
                o["recipient_user_name"] = recipient.Login;
                o["recipient_display_name"] = recipient.DisplayName;
            }
            return o;
        }

        /// <summary>
        /// A new subscription (tier 1000, 2000, 3000 or Prime): USERNOTICE msg-id=sub,
        /// channel.subscribe and PubSub channel-subscribe-events-v1.
        /// </summary>
        public void InjectSub(string login, string tier = "1000")
        {
            lock (Sync)
            {
                var u = Viewer(login);
                var owner = Owner(null);
                var subs = State.SubsOf(owner.Id);
                subs.RemoveAll(s => s.User == u);
                subs.Add(new Sub { User = u, Tier = SubTier(tier), Months = 1 });
                IrcNotice(owner, u, "sub", null, new Dictionary<string, string>
                {
                    ["msg-param-cumulative-months"] = "1", ["msg-param-months"] = "0", ["msg-param-multimonth-duration"] = "1", ["msg-param-multimonth-tenure"] = "0",
                    ["msg-param-should-share-streak"] = "0", ["msg-param-sub-plan"] = tier, ["msg-param-sub-plan-name"] = "Channel Subscription (" + owner.Login + ")",
                    ["msg-param-was-gifted"] = "false",
                }, u.DisplayName + " subscribed " + (tier == "Prime" ? "with Prime." : "at " + PlanName(tier) + "."));
                var ev = Ev(u, "user");
                Put(ev, owner, "broadcaster_user");
                ev["tier"] = SubTier(tier);
                ev["is_gift"] = false;
                Deliver("channel.subscribe", ForBroadcaster(owner), ev);
                PubSubPush("channel-subscribe-events-v1." + owner.Id, PubSubSub(owner, u, tier, "sub", 1, null, null, false));
            }
        }

        /// <summary>
        /// A resubscription with its shared message: USERNOTICE msg-id=resub, channel.subscription.message
        /// and PubSub channel-subscribe-events-v1.
        /// </summary>
        public void InjectResub(string login, int months, string tier = "1000", string message = "")
        {
            lock (Sync)
            {
                var u = Viewer(login);
                var owner = Owner(null);
                var subs = State.SubsOf(owner.Id);
                subs.RemoveAll(s => s.User == u);
                subs.Add(new Sub { User = u, Tier = SubTier(tier), Months = months });
                IrcNotice(owner, u, "resub", message, new Dictionary<string, string>
                {
                    ["msg-param-cumulative-months"] = months.ToString(), ["msg-param-months"] = "0", ["msg-param-multimonth-duration"] = "1", ["msg-param-multimonth-tenure"] = "0",
                    ["msg-param-should-share-streak"] = "1", ["msg-param-streak-months"] = months.ToString(), ["msg-param-sub-plan"] = tier,
                    ["msg-param-sub-plan-name"] = "Channel Subscription (" + owner.Login + ")", ["msg-param-was-gifted"] = "false",
                }, u.DisplayName + " subscribed " + (tier == "Prime" ? "with Prime" : "at " + PlanName(tier)) + ". They've subscribed for " + months + " months!");
                var ev = Ev(u, "user");
                Put(ev, owner, "broadcaster_user");
                ev["tier"] = SubTier(tier);
                ev["message"] = new JsonObject { ["text"] = message ?? "", ["emotes"] = new JsonArray() };
                ev["cumulative_months"] = months;
                ev["streak_months"] = months;
                ev["duration_months"] = 1;
                Deliver("channel.subscription.message", ForBroadcaster(owner), ev);
                PubSubPush("channel-subscribe-events-v1." + owner.Id, PubSubSub(owner, u, tier, "resub", months, message, null, false));
            }
        }

        /// <summary>
        /// Gifted subscriptions (gifter null or "anonymous" for an anonymous gift) to the named
        /// recipients, or to viewers without a subscription: USERNOTICE submysterygift/subgift,
        /// channel.subscription.gift, channel.subscribe (is_gift) per recipient, and PubSub.
        /// Returns the recipients' logins.
        /// </summary>
        public List<string> InjectGift(string gifterLogin, int count, string tier = "1000", params string[] recipients)
        {
            lock (Sync)
            {
                if (count < 1) { throw new ArgumentException("count must be at least 1"); }
                var anonymous = string.IsNullOrEmpty(gifterLogin) || gifterLogin == "anonymous";
                var gifter = anonymous ? null : Viewer(gifterLogin);
                var owner = Owner(null);
                var subs = State.SubsOf(owner.Id);
                var to = recipients.Select(Viewer).ToList();
                var pool = State.Users.Where(x => x != owner && x != gifter && State.ChannelOf(x.Id).Live == false && subs.All(s => s.User != x) && !to.Contains(x) && x.Login != BotLogin && x.Login != "ananonymousgifter").ToList();
                int n = 1;
                while (to.Count < count)
                {
                    if (pool.Count > 0) { to.Add(pool[0]); pool.RemoveAt(0); }
                    else { while (State.FindUser("giftee" + n) != null) { n++; } to.Add(Viewer("giftee" + n)); }
                }
                to = to.Take(count).ToList();
                var sender = gifter ?? State.FindUser("ananonymousgifter") ?? State.AddUser("ananonymousgifter", "AnAnonymousGifter", "274598607");
                if (count > 1)
                {
                    IrcNotice(owner, sender, anonymous ? "anonsubmysterygift" : "submysterygift", null, new Dictionary<string, string>
                    {
                        ["msg-param-mass-gift-count"] = count.ToString(), ["msg-param-origin-id"] = Guid.NewGuid().ToString("N"), ["msg-param-sub-plan"] = SubTier(tier),
                        ["msg-param-sender-count"] = anonymous ? "0" : count.ToString(),
                    }, (anonymous ? "An anonymous user" : sender.DisplayName) + " is gifting " + count + " " + PlanName(tier) + " Subs to " + owner.DisplayName + "'s community!");
                }
                var ev = Ev(gifter, "user");
                Put(ev, owner, "broadcaster_user");
                ev["total"] = count;
                ev["tier"] = SubTier(tier);
                // For a named gifter this is the count of this one gift, not the gifter's running
                // total in the channel that Twitch reports.
                ev["cumulative_total"] = anonymous ? null : (JsonNode)count;
                ev["is_anonymous"] = anonymous;
                Deliver("channel.subscription.gift", ForBroadcaster(owner), ev);
                foreach (var r in to)
                {
                    subs.RemoveAll(s => s.User == r);
                    subs.Add(new Sub { User = r, Tier = SubTier(tier), IsGift = true, Gifter = gifter });
                    IrcNotice(owner, sender, anonymous ? "anonsubgift" : "subgift", null, new Dictionary<string, string>
                    {
                        ["msg-param-gift-months"] = "1", ["msg-param-months"] = "1", ["msg-param-origin-id"] = Guid.NewGuid().ToString("N"),
                        ["msg-param-recipient-display-name"] = r.DisplayName, ["msg-param-recipient-id"] = r.Id, ["msg-param-recipient-user-name"] = r.Login,
                        ["msg-param-sub-plan"] = SubTier(tier), ["msg-param-sub-plan-name"] = "Channel Subscription (" + owner.Login + ")",
                    }, (anonymous ? "An anonymous user" : sender.DisplayName) + " gifted a " + PlanName(tier) + " sub to " + r.DisplayName + "!");
                    var sev = Ev(r, "user");
                    Put(sev, owner, "broadcaster_user");
                    sev["tier"] = SubTier(tier);
                    sev["is_gift"] = true;
                    Deliver("channel.subscribe", ForBroadcaster(owner), sev);
                    PubSubPush("channel-subscribe-events-v1." + owner.Id, PubSubSub(owner, gifter, SubTier(tier), anonymous ? "anonsubgift" : "subgift", 1, null, r, true));
                }
                return to.Select(x => x.Login).ToList();
            }
        }

        /// <summary>
        /// A watch streak shared in chat: USERNOTICE msg-id=viewermilestone, category watch-streak.
        /// </summary>
        public void InjectWatchStreak(string login, int streams, string message = "")
        {
            lock (Sync)
            {
                var u = Viewer(login);
                var owner = Owner(null);
                IrcNotice(owner, u, "viewermilestone", message, new Dictionary<string, string>
                {
                    ["msg-param-category"] = "watch-streak", ["msg-param-copoReward"] = "450", ["msg-param-id"] = Guid.NewGuid().ToString(), ["msg-param-value"] = streams.ToString(),
                }, u.DisplayName + " watched " + streams + " consecutive streams this month and sparked a watch streak!");
            }
        }

        /// <summary>
        /// A viewer joins or leaves the channel (JOIN/PART to connections with the membership capability).
        /// </summary>
        public void InjectMembership(string login, bool join)
        {
            lock (Sync)
            {
                var u = Viewer(login);
                var owner = Owner(null);
                var n = SendChannel(owner.Login, ":" + u.Login + "!" + u.Login + "@" + u.Login + ".tmi.twitch.tv " + (join ? "JOIN" : "PART") + " #" + owner.Login, null, "membership");
                Print("IRC -> #" + owner.Login + " " + (join ? "JOIN " : "PART ") + u.Login + " (" + n + " connection(s))");
            }
        }

        /// <summary>
        /// A moderator (the bot account by default) bans (seconds null) or times out a viewer in
        /// the streamer's channel.
        /// </summary>
        public void InjectBan(string login, int? seconds, string reason = "", string moderator = null)
        {
            lock (Sync)
            {
                var u = Viewer(login);
                var owner = Owner(null);
                BanUser(owner, u, State.FindUser(moderator ?? BotLogin), seconds, reason);
            }
        }

        internal void BanUser(User owner, User target, User moderator, int? duration, string reason)
        {
            State.ChannelOf(owner.Id).Bans[target.Id] = duration == null ? (DateTime?)null : DateTime.UtcNow.AddSeconds(duration.Value);
            IrcClearChat(owner, target, duration);
            var ev = Ev(target, "user");
            Put(ev, owner, "broadcaster_user");
            Put(ev, moderator, "moderator_user");
            ev["reason"] = reason ?? "";
            ev["banned_at"] = TimeFine(DateTime.UtcNow);
            ev["ends_at"] = duration == null ? null : (JsonNode)TimeFine(DateTime.UtcNow.AddSeconds(duration.Value));
            ev["is_permanent"] = duration == null;
            Deliver("channel.ban", ForBroadcaster(owner), ev);
            Print((duration == null ? "ban " : "timeout " + duration + " s ") + target.Login + " in #" + owner.Login);
        }

        // ---- polls ----

        private JsonObject PollEvent(Poll p, bool votes, bool end)
        {
            var ev = Ev(State.FindUser(p.BroadcasterId));
            ev["id"] = p.Id;
            ev["title"] = p.Title;
            ev["choices"] = Array(p.Choices.Select(c =>
            {
                var o = new JsonObject { ["id"] = c.Id, ["title"] = c.Title };
                if (votes)
                {
                    o["bits_votes"] = 0;
                    o["channel_points_votes"] = c.ChannelPointsVotes;
                    o["votes"] = c.Votes;
                }
                return (JsonNode)o;
            }));
            ev["bits_voting"] = new JsonObject { ["is_enabled"] = false, ["amount_per_vote"] = 0 };
            ev["channel_points_voting"] = new JsonObject { ["is_enabled"] = p.ChannelPointsVotingEnabled, ["amount_per_vote"] = p.ChannelPointsPerVote };
            ev["started_at"] = TimeFine(p.StartedAt);
            if (end)
            {
                ev["status"] = p.Status.ToLowerInvariant();
                ev["ended_at"] = TimeFine(p.EndedAt ?? DateTime.UtcNow);
            }
            else
            {
                ev["ends_at"] = TimeFine(p.StartedAt.AddSeconds(p.Duration));
            }
            return ev;
        }

        internal Poll BeginPoll(User b, string title, List<string> choices, int duration, bool cpEnabled, int cpPerVote)
        {
            var p = new Poll
            {
                BroadcasterId = b.Id, Title = title, Duration = duration, StartedAt = DateTime.UtcNow,
                ChannelPointsVotingEnabled = cpEnabled, ChannelPointsPerVote = cpPerVote,
                Choices = choices.Select(c => new Choice { Title = c }).ToList(),
            };
            State.Polls.Add(p);
            Deliver("channel.poll.begin", ForBroadcaster(b), PollEvent(p, false, false));
            return p;
        }

        internal void FinishPoll(Poll p, string status)
        {
            var wasActive = p.Status == "ACTIVE";
            p.Status = status;
            if (wasActive) { p.EndedAt = DateTime.UtcNow; }
            Deliver("channel.poll.end", ForBroadcaster(State.FindUser(p.BroadcasterId)), PollEvent(p, true, true));
        }

        private Poll ActivePoll()
        {
            var owner = Owner(null);
            return State.Polls.LastOrDefault(p => p.BroadcasterId == owner.Id && p.Status == "ACTIVE");
        }

        /// <summary>
        /// Starts a poll in the streamer's channel, as the streamer would on the dashboard.
        /// </summary>
        public string PollBegin(string title, IList<string> choices, int duration = 60)
        {
            lock (Sync)
            {
                if (ActivePoll() != null) { throw new ArgumentException("a poll is already active"); }
                if (choices.Count < 2 || choices.Count > 5) { throw new ArgumentException("a poll needs 2 to 5 choices"); }
                return BeginPoll(Owner(null), title, choices.ToList(), duration, false, 0).Id;
            }
        }

        /// <summary>
        /// Viewers vote on the active poll (choice 1-based): channel.poll.progress.
        /// </summary>
        public void PollVote(int choice, int votes = 1, bool channelPoints = false)
        {
            lock (Sync)
            {
                var p = ActivePoll() ?? throw new ArgumentException("no active poll");
                if (choice < 1 || choice > p.Choices.Count) { throw new ArgumentException("choice must be 1 to " + p.Choices.Count); }
                p.Choices[choice - 1].Votes += votes;
                if (channelPoints) { p.Choices[choice - 1].ChannelPointsVotes += votes; }
                Deliver("channel.poll.progress", ForBroadcaster(Owner(null)), PollEvent(p, true, false));
            }
        }

        /// <summary>
        /// Ends the active poll: completed (time ran out), terminated or archived: channel.poll.end.
        /// </summary>
        public void PollEnd(string status = "completed")
        {
            lock (Sync)
            {
                var p = ActivePoll() ?? throw new ArgumentException("no active poll");
                FinishPoll(p, status.ToUpperInvariant());
            }
        }

        // ---- predictions ----

        private JsonObject PredictionEvent(Prediction p, bool stats)
        {
            var ev = Ev(State.FindUser(p.BroadcasterId));
            ev["id"] = p.Id;
            ev["title"] = p.Title;
            ev["outcomes"] = Array(p.Outcomes.Select(c =>
            {
                var o = new JsonObject { ["id"] = c.Id, ["title"] = c.Title, ["color"] = c.Color.ToLowerInvariant() };
                if (stats)
                {
                    o["users"] = c.Users;
                    o["channel_points"] = c.ChannelPoints;
                    o["top_predictors"] = Array(c.TopPredictors.OrderByDescending(t => t.Item2).Take(10).Select(t => (JsonNode)new JsonObject
                    {
                        ["user_id"] = t.Item1.Id, ["user_login"] = t.Item1.Login, ["user_name"] = t.Item1.DisplayName,
                        ["channel_points_won"] = p.Status == "RESOLVED" ? (JsonNode)(p.WinningOutcomeId == c.Id ? Won(p, c, t.Item2) : 0) : null,
                        ["channel_points_used"] = t.Item2,
                    }));
                }
                return (JsonNode)o;
            }));
            ev["started_at"] = TimeFine(p.CreatedAt);
            return ev;
        }

        internal Prediction BeginPrediction(User b, string title, List<string> outcomes, int window)
        {
            var p = new Prediction
            {
                BroadcasterId = b.Id, Title = title, Window = window, CreatedAt = DateTime.UtcNow,
                Outcomes = outcomes.Select((t, i) => new Choice { Title = t, Color = outcomes.Count == 2 && i == 1 ? "PINK" : "BLUE" }).ToList(),
            };
            State.Predictions.Add(p);
            var ev = PredictionEvent(p, false);
            ev["locks_at"] = TimeFine(p.CreatedAt.AddSeconds(window));
            Deliver("channel.prediction.begin", ForBroadcaster(b), ev);
            return p;
        }

        internal void LockPrediction(Prediction p)
        {
            p.Status = "LOCKED";
            p.LockedAt = DateTime.UtcNow;
            var ev = PredictionEvent(p, true);
            ev["locked_at"] = TimeFine(p.LockedAt.Value);
            Deliver("channel.prediction.lock", ForBroadcaster(State.FindUser(p.BroadcasterId)), ev);
        }

        internal void FinishPrediction(Prediction p, string winnerId)
        {
            p.Status = winnerId == null ? "CANCELED" : "RESOLVED";
            p.WinningOutcomeId = winnerId;
            p.EndedAt = DateTime.UtcNow;
            var ev = PredictionEvent(p, true);
            ev["winning_outcome_id"] = winnerId;
            ev["status"] = p.Status.ToLowerInvariant();
            ev["ended_at"] = TimeFine(p.EndedAt.Value);
            Deliver("channel.prediction.end", ForBroadcaster(State.FindUser(p.BroadcasterId)), ev);
        }

        private Prediction OpenPrediction()
        {
            var owner = Owner(null);
            return State.Predictions.LastOrDefault(p => p.BroadcasterId == owner.Id && (p.Status == "ACTIVE" || p.Status == "LOCKED"));
        }

        /// <summary>
        /// Starts a prediction in the streamer's channel, as the streamer would on the dashboard.
        /// </summary>
        public string PredictionBegin(string title, IList<string> outcomes, int window = 120)
        {
            lock (Sync)
            {
                if (OpenPrediction() != null) { throw new ArgumentException("a prediction is already open"); }
                if (outcomes.Count < 2 || outcomes.Count > 10) { throw new ArgumentException("a prediction needs 2 to 10 outcomes"); }
                return BeginPrediction(Owner(null), title, outcomes.ToList(), window).Id;
            }
        }

        /// <summary>
        /// A viewer bets channel points on an outcome (1-based): channel.prediction.progress.
        /// </summary>
        public void PredictionBet(int outcome, int points, string login)
        {
            lock (Sync)
            {
                var p = OpenPrediction() ?? throw new ArgumentException("no open prediction");
                if (p.Status != "ACTIVE") { throw new ArgumentException("the prediction is locked"); }
                if (outcome < 1 || outcome > p.Outcomes.Count) { throw new ArgumentException("outcome must be 1 to " + p.Outcomes.Count); }
                var u = Viewer(login);
                var o = p.Outcomes[outcome - 1];
                var had = o.TopPredictors.FirstOrDefault(t => t.Item1 == u);
                if (had != null) { o.TopPredictors.Remove(had); } else { o.Users++; }
                o.TopPredictors.Add(Tuple.Create(u, (had?.Item2 ?? 0) + points));
                o.ChannelPoints += points;
                var ev = PredictionEvent(p, true);
                ev["locks_at"] = TimeFine(p.CreatedAt.AddSeconds(p.Window));
                Deliver("channel.prediction.progress", ForBroadcaster(Owner(null)), ev);
            }
        }

        public void PredictionLock()
        {
            lock (Sync)
            {
                var p = OpenPrediction() ?? throw new ArgumentException("no open prediction");
                if (p.Status != "ACTIVE") { throw new ArgumentException("the prediction is already locked"); }
                LockPrediction(p);
            }
        }

        /// <summary>
        /// Resolves the open prediction with the winning outcome (1-based), or cancels it (0).
        /// </summary>
        public void PredictionEnd(int winner)
        {
            lock (Sync)
            {
                var p = OpenPrediction() ?? throw new ArgumentException("no open prediction");
                if (winner < 0 || winner > p.Outcomes.Count) { throw new ArgumentException("winner must be 1 to " + p.Outcomes.Count + " (0 cancels)"); }
                FinishPrediction(p, winner == 0 ? null : p.Outcomes[winner - 1].Id);
            }
        }

        /// <summary>
        /// Polls whose time ran out complete, predictions whose window closed lock, a started raid
        /// goes out.
        /// </summary>
        private void PollTick()
        {
            lock (Sync)
            {
                var now = DateTime.UtcNow;
                foreach (var p in State.Polls.Where(x => x.Status == "ACTIVE" && x.StartedAt.AddSeconds(x.Duration) < now).ToList())
                {
                    FinishPoll(p, "COMPLETED");
                }
                foreach (var p in State.Predictions.Where(x => x.Status == "ACTIVE" && x.CreatedAt.AddSeconds(x.Window) < now).ToList())
                {
                    LockPrediction(p);
                }
                foreach (var ch in State.Channels.Values.Where(c => c.PendingRaidTo != null && raidGoesAt < now).ToList())
                {
                    var from = State.FindUser(ch.BroadcasterId);
                    var to = State.FindUser(ch.PendingRaidTo);
                    ch.PendingRaidTo = null;
                    Print("raid from " + from.Login + " to " + to.Login + " went out with " + ch.Viewers + " viewers");
                    RaidEvents(from, to, ch.Viewers);
                }
            }
        }

        // ---- hype train, goals ----

        private JsonObject HypeEvent(HypeTrain h, string step)
        {
            var ev = Ev(Owner(null));
            ev["id"] = h.Id;
            ev["total"] = h.Total;
            if (step != "end")
            {
                ev["progress"] = h.Progress;
                ev["goal"] = h.Goal;
            }
            ev["top_contributions"] = Array(h.Contributions.OrderByDescending(kv => kv.Value).Take(2).Select(kv => (JsonNode)new JsonObject
            {
                // Every contribution is labelled bits, even if it came from another kind of
                // support, while Twitch tells bits, subscription and other contributions apart.
                ["user_id"] = kv.Key.Id, ["user_login"] = kv.Key.Login, ["user_name"] = kv.Key.DisplayName, ["type"] = "bits", ["total"] = kv.Value,
            }));
            ev["shared_train_participants"] = null;
            ev["level"] = h.Level;
            if (step == "begin")
            {
                ev["all_time_high_level"] = h.AllTimeHighLevel;
                ev["all_time_high_total"] = h.AllTimeHighTotal;
            }
            ev["started_at"] = TimeFine(h.StartedAt);
            if (step == "end")
            {
                ev["ended_at"] = TimeFine(DateTime.UtcNow);
                ev["cooldown_ends_at"] = TimeFine(DateTime.UtcNow.AddHours(1));
            }
            else
            {
                ev["expires_at"] = TimeFine(DateTime.UtcNow.AddMinutes(5));
            }
            ev["type"] = "regular";
            ev["is_shared_train"] = false;
            return ev;
        }

        private void HypeAdd(HypeTrain h, User u, int points)
        {
            h.Total += points;
            h.Progress += points;
            h.Contributions[u] = (h.Contributions.TryGetValue(u, out var had) ? had : 0) + points;
            while (h.Progress >= h.Goal)
            {
                h.Progress -= h.Goal;
                h.Level++;
                h.Goal = (int)(h.Goal * 1.25);
            }
        }

        /// <summary>
        /// A hype train step: begin, progress (points from a viewer) or end:
        /// channel.hype_train.begin/progress/end.
        /// </summary>
        public void InjectHypeTrain(string step, int points = 500, string login = "alice")
        {
            lock (Sync)
            {
                var owner = Owner(null);
                switch (step)
                {
                    case "begin":
                        if (Hype != null) { throw new ArgumentException("a hype train is already running"); }
                        Hype = new HypeTrain { StartedAt = DateTime.UtcNow };
                        HypeAdd(Hype, Viewer(login), points);
                        Deliver("channel.hype_train.begin", ForBroadcaster(owner), HypeEvent(Hype, "begin"));
                        break;
                    case "progress":
                        if (Hype == null) { throw new ArgumentException("no hype train running"); }
                        HypeAdd(Hype, Viewer(login), points);
                        Deliver("channel.hype_train.progress", ForBroadcaster(owner), HypeEvent(Hype, "progress"));
                        break;
                    case "end":
                        if (Hype == null) { throw new ArgumentException("no hype train running"); }
                        Deliver("channel.hype_train.end", ForBroadcaster(owner), HypeEvent(Hype, "end"));
                        Hype = null;
                        break;
                    default:
                        throw new ArgumentException("step must be begin, progress or end");
                }
            }
        }

        /// <summary>
        /// A creator goal step: begin (type, target), progress (current amount), end (achieved
        /// when current reached target): channel.goal.begin/progress/end.
        /// </summary>
        public void InjectGoal(string step, int amount = 0, string type = "follow", string description = "")
        {
            lock (Sync)
            {
                var owner = Owner(null);
                if (step == "begin")
                {
                    // The starting amount is always the channel's follower count, whatever the
                    // goal type, whereas Twitch starts a subscription goal from the channel's
                    // subscriptions.
                    Goal = new CreatorGoal { Type = type, Target = amount > 0 ? amount : 100, Description = description, StartedAt = DateTime.UtcNow, Current = State.FollowsOf(owner.Id).Count };
                }
                else if (Goal == null)
                {
                    throw new ArgumentException("no goal running");
                }
                else if (step == "progress")
                {
                    Goal.Current = amount;
                }
                else if (step != "end")
                {
                    throw new ArgumentException("step must be begin, progress or end");
                }
                var ev = Ev(owner);
                ev["id"] = Goal.Id;
                ev["type"] = Goal.Type;
                ev["description"] = Goal.Description;
                ev["current_amount"] = Goal.Current;
                ev["target_amount"] = Goal.Target;
                ev["started_at"] = TimeFine(Goal.StartedAt);
                if (step == "end")
                {
                    ev["is_achieved"] = Goal.Current >= Goal.Target;
                    ev["ended_at"] = TimeFine(DateTime.UtcNow);
                }
                Deliver("channel.goal." + step, ForBroadcaster(owner), ev);
                if (step == "end") { Goal = null; }
            }
        }

        // ---- ads, shoutouts, stream state ----

        internal void AdBreak(User b, int seconds, bool automatic, User requester)
        {
            var ev = Ev(b);
            ev["duration_seconds"] = seconds;
            ev["started_at"] = TimeFine(DateTime.UtcNow);
            ev["is_automatic"] = automatic;
            Put(ev, requester, "requester_user");
            Deliver("channel.ad_break.begin", ForBroadcaster(b), ev);
        }

        /// <summary>
        /// An ad break starts in the streamer's channel (scheduled by Twitch when automatic):
        /// channel.ad_break.begin.
        /// </summary>
        public void InjectAdBreak(int seconds = 90, bool automatic = true)
        {
            lock (Sync)
            {
                var owner = Owner(null);
                AdBreak(owner, seconds, automatic, owner);
            }
        }

        internal void ShoutoutEvents(User from, User to, User moderator, int viewers)
        {
            var now = DateTime.UtcNow;
            var ev = Ev(from);
            Put(ev, to, "to_broadcaster_user");
            Put(ev, moderator, "moderator_user");
            ev["viewer_count"] = viewers;
            ev["started_at"] = TimeFine(now);
            ev["cooldown_ends_at"] = TimeFine(now.AddMinutes(2));
            ev["target_cooldown_ends_at"] = TimeFine(now.AddHours(1));
            Deliver("channel.shoutout.create", ForBroadcaster(from), ev);
            var rev = Ev(to);
            Put(rev, from, "from_broadcaster_user");
            rev["viewer_count"] = viewers;
            rev["started_at"] = TimeFine(now);
            Deliver("channel.shoutout.receive", ForBroadcaster(to), rev);
        }

        /// <summary>
        /// The streamer gives a shoutout to another channel from the chat (not through Helix):
        /// channel.shoutout.create (and .receive for the other channel).
        /// </summary>
        public void InjectShoutoutCreate(string toLogin)
        {
            lock (Sync)
            {
                var owner = Owner(null);
                ShoutoutEvents(owner, Viewer(toLogin), owner, State.ChannelOf(owner.Id).Viewers);
            }
        }

        /// <summary>
        /// Another channel gives the streamer a shoutout: channel.shoutout.receive.
        /// </summary>
        public void InjectShoutoutReceive(string fromLogin, int viewers = 10)
        {
            lock (Sync)
            {
                var owner = Owner(null);
                var from = Viewer(fromLogin);
                var rev = Ev(owner);
                Put(rev, from, "from_broadcaster_user");
                rev["viewer_count"] = viewers;
                rev["started_at"] = TimeFine(DateTime.UtcNow);
                Deliver("channel.shoutout.receive", ForBroadcaster(owner), rev);
            }
        }

        /// <summary>
        /// The streamer goes live (stream.online) or offline (stream.offline); Helix streams follows.
        /// </summary>
        public void InjectStream(bool online)
        {
            lock (Sync)
            {
                var owner = Owner(null);
                var ch = State.ChannelOf(owner.Id);
                if (ch.Live == online)
                {
                    Print(owner.Login + " is already " + (online ? "live" : "offline"));
                    return;
                }
                ch.Live = online;
                var ev = Ev(owner);
                if (online)
                {
                    ch.StreamId = RandomNumber(100000000, 999999999).ToString() + "1";
                    ch.StartedAt = DateTime.UtcNow;
                    ch.Viewers = RandomNumber(3, 40);
                    ev["id"] = ch.StreamId;
                    ev["type"] = "live";
                    ev["started_at"] = TimeFine(ch.StartedAt);
                    Deliver("stream.online", ForBroadcaster(owner), ev);
                }
                else
                {
                    ch.Viewers = 0;
                    Deliver("stream.offline", ForBroadcaster(owner), ev);
                }
            }
        }

        /// <summary>
        /// Asks clients to reconnect: "eventsub" (session_reconnect), "irc" (RECONNECT), "pubsub"
        /// (RECONNECT) or "all".
        /// </summary>
        public void Reconnect(string what = "all")
        {
            if (what == "all" || what == "eventsub") { Print("EventSub session_reconnect sent to " + EventSubReconnect() + " session(s)"); }
            if (what == "all" || what == "irc") { IrcReconnect(); }
            if (what == "all" || what == "pubsub") { PubSubReconnect(); }
        }
    }
}
