// Stand-in for Twitch used to run the project on this machine: the Helix endpoints the project
// calls, answered from the stand-in's state in Twitch's public shapes ({"data":[...],"pagination":{}}).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;

namespace TwitchStandIn
{
    public partial class Server
    {
        private Reply Helix(Request req, string path)
        {
            Auth(req);
            lock (Sync)
            {
                switch (req.Method + " " + path)
                {
                    case "GET users": return Users(req);
                    case "GET channels": return Channels(req);
                    case "PATCH channels": return ModifyChannel(req);
                    case "GET streams": return Streams(req);
                    case "POST streams/markers": return CreateMarker(req);
                    case "POST channels/commercial": return StartCommercial(req);
                    case "POST raids": return StartRaid(req);
                    case "DELETE raids": return CancelRaid(req);
                    case "POST chat/shoutouts": return Shoutout(req);
                    case "POST chat/announcements": return Announce(req);
                    case "POST whispers": return Whisper(req);
                    case "GET moderation/bans": return ListBans(req);
                    case "POST moderation/bans": return Ban(req);
                    case "DELETE moderation/bans": return Unban(req);
                    case "GET moderation/moderators": return ListRole(req, false);
                    case "POST moderation/moderators": return AddRole(req, false);
                    case "DELETE moderation/moderators": return RemoveRole(req, false);
                    case "GET channels/vips": return ListRole(req, true);
                    case "POST channels/vips": return AddRole(req, true);
                    case "DELETE channels/vips": return RemoveRole(req, true);
                    case "GET search/categories": return SearchCategories(req);
                    case "GET chat/settings": return ChatSettings(req, false);
                    case "PATCH chat/settings": return ChatSettings(req, true);
                    case "GET chat/emotes/global": return Emotes(null);
                    case "GET chat/emotes": return Emotes(Need(req, "broadcaster_id"));
                    case "GET eventsub/subscriptions": return ListEventSubs(req);
                    case "POST eventsub/subscriptions": return CreateEventSub(req);
                    case "DELETE eventsub/subscriptions": return DeleteEventSub(req);
                    case "GET users/follows": throw new HelixException(410, "The Get Users Follows endpoint has been removed; use Get Channel Followers (channels/followers).");
                    case "GET subscriptions": return Subscriptions(req);
                    case "GET channel_points/custom_rewards": return ListRewards(req);
                    case "POST channel_points/custom_rewards": return CreateReward(req);
                    case "PATCH channel_points/custom_rewards": return UpdateReward(req);
                    case "DELETE channel_points/custom_rewards": return DeleteReward(req);
                    case "GET channel_points/custom_rewards/redemptions": return ListRedemptions(req);
                    case "PATCH channel_points/custom_rewards/redemptions": return UpdateRedemptions(req);
                    case "GET channel_points/custom_power_ups": return ListPowerUps(req);
                    case "GET polls": return ListPolls(req);
                    case "POST polls": return CreatePoll(req);
                    case "PATCH polls": return EndPoll(req);
                    case "GET predictions": return ListPredictions(req);
                    case "POST predictions": return CreatePrediction(req);
                    case "PATCH predictions": return EndPrediction(req);
                    case "GET clips": return Clips(req);
                    case "POST clips": return CreateClip(req);
                }
            }
            throw new HelixException(404, "Not Found");
        }

        // ---- helpers ----

        private void Auth(Request req)
        {
            // Only the token's presence and its pairing with Client-Id are checked here. The
            // scopes Twitch requires per endpoint are never checked, so a call that Twitch would
            // refuse for a missing scope succeeds against this stub.
            var header = req.Headers["Authorization"];
            if (string.IsNullOrEmpty(header))
            {
                throw new HelixException(401, "OAuth token is missing");
            }
            if (!header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
            {
                throw new HelixException(401, "Invalid OAuth token");
            }
            var token = FindToken(header);
            if (token == null)
            {
                throw new HelixException(401, "Invalid OAuth token");
            }
            var clientId = req.Headers["Client-Id"];
            if (string.IsNullOrEmpty(clientId))
            {
                throw new HelixException(401, "Client-Id header required");
            }
            if (clientId != token.ClientId)
            {
                throw new HelixException(401, "Client ID and OAuth token do not match");
            }
            req.Token = token;
        }

        private static string Need(Request req, string key)
        {
            var v = req.Q(key);
            if (string.IsNullOrEmpty(v))
            {
                throw new HelixException(400, "Missing required parameter \"" + key + "\"");
            }
            return v;
        }

        private static string NeedField(JsonNode body, string key)
        {
            var v = body?[key];
            if (v == null || v.ToString().Length == 0)
            {
                throw new HelixException(400, "Missing required field \"" + key + "\"");
            }
            return v.ToString();
        }

        /// <summary>
        /// The broadcaster named by the parameter; it must be the token's user.
        /// </summary>
        private User Broadcaster(Request req, string key = "broadcaster_id")
        {
            var id = Need(req, key);
            if (id != req.Token.UserId)
            {
                throw new HelixException(401, "The ID in " + key + " must match the user ID found in the request's OAuth token.");
            }
            return State.FindUser(id);
        }

        /// <summary>
        /// The channel of broadcaster_id, with moderator_id the token's user and the broadcaster or
        /// one of its moderators.
        /// </summary>
        private User Moderated(Request req, string broadcasterKey = "broadcaster_id")
        {
            var bid = Need(req, broadcasterKey);
            var mid = Need(req, "moderator_id");
            if (mid != req.Token.UserId)
            {
                throw new HelixException(401, "The ID in moderator_id must match the user ID found in the request's OAuth token.");
            }
            var b = State.FindUser(bid) ?? throw new HelixException(400, "The ID in " + broadcasterKey + " is not valid.");
            if (mid != bid && !State.ChannelOf(bid).Mods.Contains(mid))
            {
                throw new HelixException(403, "The user in moderator_id must be a moderator of the broadcaster's chat room.");
            }
            return b;
        }

        private User TargetUser(string id, string key = "user_id")
        {
            var u = id == null ? null : State.Users.FirstOrDefault(x => x.Id == id);
            if (u == null)
            {
                throw new HelixException(400, "The ID in " + key + " is not valid.");
            }
            return u;
        }

        private static JsonArray Array(IEnumerable<JsonNode> items)
        {
            return new JsonArray(items.ToArray());
        }

        private static JsonArray Strings(IEnumerable<string> items)
        {
            return new JsonArray(items.Select(x => (JsonNode)x).ToArray());
        }

        private static Reply Data(IEnumerable<JsonNode> items, string cursor = null, Action<JsonObject> extra = null)
        {
            var list = items.ToList();
            var body = new JsonObject { ["data"] = Array(list) };
            if (extra != null) { extra(body); }
            body["pagination"] = cursor == null ? new JsonObject() : new JsonObject { ["cursor"] = cursor };
            return new Reply { Body = body, Note = "(" + list.Count + " item" + (list.Count == 1 ? "" : "s") + ")" };
        }

        /// <summary>
        /// {"data":[...]} with no pagination, for answers Twitch does not page.
        /// </summary>
        private static Reply Only(IEnumerable<JsonNode> items)
        {
            var reply = Data(items);
            reply.Body.AsObject().Remove("pagination");
            return reply;
        }

        private static Reply NoContent(string note = "")
        {
            return new Reply { Status = 204, Note = note };
        }

        /// <summary>
        /// One page of a list: first (default/max) and after (a cursor this method made).
        /// </summary>
        private static List<T> Page<T>(Request req, IEnumerable<T> all, int defaultFirst, int maxFirst, out string cursor)
        {
            var list = all.ToList();
            int first = defaultFirst;
            if (req.Q("first") != null && (!int.TryParse(req.Q("first"), out first) || first < 1 || first > maxFirst))
            {
                throw new HelixException(400, "The value in \"first\" must be between 1 and " + maxFirst + ".");
            }
            int offset = 0;
            var after = req.Q("after");
            if (!string.IsNullOrEmpty(after))
            {
                try
                {
                    offset = int.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(after)).Replace("offset:", ""));
                }
                catch (FormatException)
                {
                    throw new HelixException(400, "The cursor in \"after\" is not valid.");
                }
            }
            var page = list.Skip(offset).Take(first).ToList();
            cursor = offset + first < list.Count ? Convert.ToBase64String(Encoding.UTF8.GetBytes("offset:" + (offset + first))) : null;
            return page;
        }

        private void Broadcast(JsonObject o, User b, string prefix = "broadcaster")
        {
            o[prefix + "_id"] = b.Id;
            o[prefix + "_login"] = b.Login;
            o[prefix + "_name"] = b.DisplayName;
        }

        // ---- users, channels, streams ----

        private Reply Users(Request req)
        {
            var ids = req.QAll("id");
            var logins = req.QAll("login");
            if (ids.Count + logins.Count > 100)
            {
                throw new HelixException(400, "The request exceeds the maximum of 100 ids and logins.");
            }
            IEnumerable<User> found;
            if (ids.Count + logins.Count == 0)
            {
                found = new[] { State.FindUser(req.Token.UserId) };
            }
            else
            {
                found = State.Users.Where(u => ids.Contains(u.Id) || logins.Any(l => l.ToLowerInvariant() == u.Login));
            }
            return Only(found.Select(u => (JsonNode)u.ToJson(BaseUrl)));
        }

        private JsonObject ChannelJson(User b)
        {
            var ch = State.ChannelOf(b.Id);
            var o = new JsonObject();
            Broadcast(o, b);
            o["broadcaster_language"] = ch.Language;
            o["game_id"] = ch.GameId;
            o["game_name"] = State.GameName(ch.GameId);
            o["title"] = ch.Title;
            o["delay"] = 0;
            o["tags"] = Strings(ch.Tags);
            o["content_classification_labels"] = new JsonArray();
            o["is_branded_content"] = false;
            return o;
        }

        private Reply Channels(Request req)
        {
            var ids = req.QAll("broadcaster_id");
            if (ids.Count == 0)
            {
                throw new HelixException(400, "Missing required parameter \"broadcaster_id\"");
            }
            if (ids.Count > 100)
            {
                throw new HelixException(400, "The request exceeds the maximum of 100 broadcaster_id values.");
            }
            return Only(ids.Select(id => State.Users.FirstOrDefault(u => u.Id == id)).Where(u => u != null).Select(u => (JsonNode)ChannelJson(u)));
        }

        private Reply ModifyChannel(Request req)
        {
            var b = Broadcaster(req);
            var body = req.Json() as JsonObject ?? throw new HelixException(400, "The request body is empty.");
            var ch = State.ChannelOf(b.Id);
            if (body["game_id"] != null)
            {
                var gid = body["game_id"].ToString();
                if (gid != "" && gid != "0" && !State.Categories.Any(c => c.Id == gid))
                {
                    throw new HelixException(400, "The ID in game_id is not valid.");
                }
                ch.GameId = gid == "0" ? "" : gid;
            }
            if (body["title"] != null)
            {
                var title = body["title"].ToString();
                if (title.Length == 0)
                {
                    throw new HelixException(400, "The title field may not contain an empty string.");
                }
                if (title.Length > 140)
                {
                    throw new HelixException(400, "The title may not be longer than 140 characters.");
                }
                ch.Title = title;
            }
            if (body["broadcaster_language"] != null) { ch.Language = body["broadcaster_language"].ToString(); }
            // Tags are stored as sent, with no limit on count or length, although Twitch allows at
            // most 10 tags of up to 25 characters. The delay, content_classification_labels and
            // is_branded_content fields, which Twitch accepts, are ignored here, and the replies
            // always report delay 0 and no labels.
            if (body["tags"] is JsonArray tags) { ch.Tags = tags.Select(t => t.ToString()).ToList(); }
            var ev = new JsonObject();
            Broadcast(ev, b, "broadcaster_user");
            ev["title"] = ch.Title;
            ev["language"] = ch.Language;
            ev["category_id"] = ch.GameId;
            ev["category_name"] = State.GameName(ch.GameId);
            ev["content_classification_labels"] = new JsonArray();
            Deliver("channel.update", c => Cond(c, "broadcaster_user_id") == b.Id, ev);
            return NoContent("title \"" + ch.Title + "\", category \"" + State.GameName(ch.GameId) + "\"");
        }

        private JsonObject StreamJson(User u)
        {
            var ch = State.ChannelOf(u.Id);
            var o = new JsonObject
            {
                ["id"] = ch.StreamId,
                ["user_id"] = u.Id,
                ["user_login"] = u.Login,
                ["user_name"] = u.DisplayName,
                ["game_id"] = ch.GameId,
                ["game_name"] = State.GameName(ch.GameId),
                ["type"] = "live",
                ["title"] = ch.Title,
                ["tags"] = Strings(ch.Tags),
                ["viewer_count"] = ch.Viewers,
                ["started_at"] = Time(ch.StartedAt),
                ["language"] = ch.Language,
                ["thumbnail_url"] = BaseUrl + "images/preview/" + u.Login + "-{width}x{height}.png",
                ["tag_ids"] = new JsonArray(),
                ["is_mature"] = false,
            };
            return o;
        }

        private Reply Streams(Request req)
        {
            var ids = req.QAll("user_id");
            var logins = req.QAll("user_login").Select(l => l.ToLowerInvariant()).ToList();
            if (ids.Count > 100 || logins.Count > 100)
            {
                throw new HelixException(400, "The request exceeds the maximum of 100 user_id or user_login values.");
            }
            // Only user_id and user_login filter the list. Twitch also filters by game_id,
            // language and type, but those parameters are ignored here, so such a request returns
            // every live channel.
            var live = State.Users.Where(u => State.ChannelOf(u.Id).Live)
                .Where(u => ids.Count + logins.Count == 0 || ids.Contains(u.Id) || logins.Contains(u.Login))
                .OrderByDescending(u => State.ChannelOf(u.Id).Viewers);
            var page = Page(req, live, 20, 100, out var cursor);
            return Data(page.Select(u => (JsonNode)StreamJson(u)), cursor);
        }

        private Reply CreateMarker(Request req)
        {
            var body = req.Json();
            var uid = NeedField(body, "user_id");
            if (uid != req.Token.UserId && !State.ChannelOf(uid).Mods.Contains(req.Token.UserId))
            {
                throw new HelixException(403, "The user in the access token may not create markers for user_id.");
            }
            var description = body["description"]?.ToString() ?? "";
            if (description.Length > 140)
            {
                throw new HelixException(400, "The description may not be longer than 140 characters.");
            }
            var ch = State.ChannelOf(uid);
            if (!ch.Live)
            {
                throw new HelixException(404, "The user in user_id is not streaming live.");
            }
            var marker = new JsonObject
            {
                ["id"] = RandomNumber(100000, 999999).ToString(),
                ["created_at"] = Time(DateTime.UtcNow),
                ["description"] = description,
                ["position_seconds"] = (int)(DateTime.UtcNow - ch.StartedAt).TotalSeconds,
            };
            var reply = Only(new[] { marker });
            reply.Note = "marker \"" + description + "\" at " + marker["position_seconds"] + " s";
            return reply;
        }

        private DateTime nextAdAllowed = DateTime.MinValue;

        private Reply StartCommercial(Request req)
        {
            var body = req.Json();
            var bid = NeedField(body, "broadcaster_id");
            if (bid != req.Token.UserId)
            {
                throw new HelixException(401, "The ID in broadcaster_id must match the user ID found in the request's OAuth token.");
            }
            if (!int.TryParse(NeedField(body, "length"), out var length) || length < 1)
            {
                throw new HelixException(400, "The length field is not valid.");
            }
            var b = State.FindUser(bid);
            if (!State.ChannelOf(bid).Live)
            {
                throw new HelixException(400, "To start a commercial, the broadcaster must be streaming live.");
            }
            // nextAdAllowed is one field for the whole server, so an ad in any channel starts the
            // cooldown for every broadcaster. Twitch keeps the cooldown per channel, and its
            // retry_after reflects that channel's schedule rather than a fixed 480.
            var wait = (int)Math.Ceiling((nextAdAllowed - DateTime.UtcNow).TotalSeconds);
            if (wait > 0)
            {
                return new Reply { Status = 429, Body = new JsonObject { ["error"] = "Too Many Requests", ["status"] = 429, ["message"] = "Commercial cannot be run until " + wait + " more seconds have passed." }, Note = "ad cooldown" };
            }
            length = Math.Min(length, 180);
            nextAdAllowed = DateTime.UtcNow.AddSeconds(480);
            AdBreak(b, length, false, b);
            var reply = Only(new[] { new JsonObject { ["length"] = length, ["message"] = "", ["retry_after"] = 480 } });
            reply.Note = "ad break of " + length + " s";
            return reply;
        }

        private Reply StartRaid(Request req)
        {
            var from = Broadcaster(req, "from_broadcaster_id");
            var to = TargetUser(Need(req, "to_broadcaster_id"), "to_broadcaster_id");
            if (to.Id == from.Id)
            {
                throw new HelixException(400, "The broadcaster may not raid themselves.");
            }
            var ch = State.ChannelOf(from.Id);
            if (ch.PendingRaidTo != null)
            {
                throw new HelixException(409, "The broadcaster is already in the process of raiding another channel.");
            }
            ch.PendingRaidTo = to.Id;
            raidGoesAt = DateTime.UtcNow.AddSeconds(RaidDelaySeconds);
            var reply = Only(new[] { new JsonObject { ["created_at"] = Time(DateTime.UtcNow), ["is_mature"] = false } });
            reply.Note = "raid to " + to.Login + " goes out in " + RaidDelaySeconds + " s";
            return reply;
        }

        /// <summary>
        /// Seconds between starting a raid and the raid going out (Twitch counts down 90).
        /// </summary>
        public int RaidDelaySeconds { get; set; } = 30;
        private DateTime raidGoesAt;

        private Reply CancelRaid(Request req)
        {
            var b = Broadcaster(req);
            var ch = State.ChannelOf(b.Id);
            if (ch.PendingRaidTo == null)
            {
                throw new HelixException(404, "The broadcaster doesn't have a pending raid to cancel.");
            }
            ch.PendingRaidTo = null;
            return NoContent("raid cancelled");
        }

        private readonly Dictionary<string, DateTime> lastShoutout = new Dictionary<string, DateTime>();

        private Reply Shoutout(Request req)
        {
            var from = Moderated(req, "from_broadcaster_id");
            var to = TargetUser(Need(req, "to_broadcaster_id"), "to_broadcaster_id");
            if (from.Id == to.Id)
            {
                throw new HelixException(400, "The broadcaster may not give themselves a Shoutout.");
            }
            if (!State.ChannelOf(from.Id).Live)
            {
                throw new HelixException(400, "The broadcaster is not streaming live or does not have one or more viewers.");
            }
            var now = DateTime.UtcNow;
            if (lastShoutout.TryGetValue(from.Id, out var last) && now - last < TimeSpan.FromMinutes(2)
                || lastShoutout.TryGetValue(from.Id + ">" + to.Id, out var lastTo) && now - lastTo < TimeSpan.FromMinutes(60))
            {
                throw new HelixException(429, "The broadcaster may not send a Shoutout now: 2 minutes between Shoutouts, 60 minutes for the same channel.");
            }
            lastShoutout[from.Id] = now;
            lastShoutout[from.Id + ">" + to.Id] = now;
            ShoutoutEvents(from, to, State.FindUser(req.Token.UserId), State.ChannelOf(from.Id).Viewers);
            return NoContent("shoutout " + from.Login + " -> " + to.Login);
        }

        private Reply Announce(Request req)
        {
            var b = Moderated(req);
            var body = req.Json();
            var message = NeedField(body, "message");
            if (message.Length > 500)
            {
                throw new HelixException(400, "The message may not be longer than 500 characters.");
            }
            var color = (body["color"]?.ToString() ?? "primary").ToLowerInvariant();
            if (!new[] { "primary", "blue", "green", "orange", "purple" }.Contains(color))
            {
                throw new HelixException(400, "The color field is not valid.");
            }
            var sender = State.FindUser(req.Token.UserId);
            IrcNotice(b, sender, "announcement", message, new Dictionary<string, string> { ["msg-param-color"] = color.ToUpperInvariant() });
            return NoContent("announcement (" + color + ") " + message);
        }

        private Reply Whisper(Request req)
        {
            var from = Broadcaster(req, "from_user_id");
            var to = TargetUser(Need(req, "to_user_id"), "to_user_id");
            var message = NeedField(req.Json(), "message");
            // Only the 10000-character limit applies here. Twitch limits a whisper to 500
            // characters when the recipient has not whispered the sender before.
            if (message.Length > 10000)
            {
                throw new HelixException(400, "The message may not be longer than 10000 characters.");
            }
            IrcWhisper(from, to, message);
            var ev = new JsonObject();
            Broadcast(ev, from, "from_user");
            Broadcast(ev, to, "to_user");
            ev["whisper_id"] = Guid.NewGuid().ToString();
            ev["whisper"] = new JsonObject { ["text"] = message };
            Deliver("user.whisper.message", c => Cond(c, "user_id") == to.Id, ev);
            return NoContent("whisper to " + to.Login + ": " + message);
        }

        // ---- moderation ----

        private Reply ListBans(Request req)
        {
            var b = Moderated(req);
            var ch = State.ChannelOf(b.Id);
            // created_at is the time of this request, reason is always empty, and the moderator is
            // always the broadcaster. Twitch reports when the ban was made, its reason and the
            // moderator who made it.
            var items = ch.Bans.Where(x => x.Value == null || x.Value > DateTime.UtcNow).Select(x =>
            {
                var u = State.FindUser(x.Key);
                return (JsonNode)new JsonObject
                {
                    ["user_id"] = u.Id, ["user_login"] = u.Login, ["user_name"] = u.DisplayName,
                    ["expires_at"] = x.Value == null ? "" : Time(x.Value.Value), ["created_at"] = Time(DateTime.UtcNow),
                    ["reason"] = "", ["moderator_id"] = b.Id, ["moderator_login"] = b.Login, ["moderator_name"] = b.DisplayName,
                };
            });
            return Data(items);
        }

        private Reply Ban(Request req)
        {
            var b = Moderated(req);
            var data = req.Json()?["data"] ?? throw new HelixException(400, "Missing required field \"data\"");
            var target = TargetUser(NeedField(data, "user_id"));
            var ch = State.ChannelOf(b.Id);
            if (target.Id == b.Id)
            {
                throw new HelixException(400, "The user specified in the user_id field may not be banned.");
            }
            if (ch.Bans.TryGetValue(target.Id, out var until) && (until == null || until > DateTime.UtcNow))
            {
                throw new HelixException(400, "The user specified in the user_id field is already banned.");
            }
            int? duration = null;
            if (data["duration"] != null)
            {
                if (!int.TryParse(data["duration"].ToString(), out var d) || d < 1 || d > 1209600)
                {
                    throw new HelixException(400, "The duration field must be between 1 and 1209600 seconds.");
                }
                duration = d;
            }
            var reason = data["reason"]?.ToString() ?? "";
            var moderator = State.FindUser(req.Token.UserId);
            BanUser(b, target, moderator, duration, reason);
            var end = duration == null ? null : (JsonNode)Time(DateTime.UtcNow.AddSeconds(duration.Value));
            var reply = Only(new[] { new JsonObject { ["broadcaster_id"] = b.Id, ["moderator_id"] = moderator.Id, ["user_id"] = target.Id, ["created_at"] = Time(DateTime.UtcNow), ["end_time"] = end } });
            reply.Note = (duration == null ? "ban " : "timeout " + duration + " s ") + target.Login;
            return reply;
        }

        private Reply Unban(Request req)
        {
            var b = Moderated(req);
            var target = TargetUser(Need(req, "user_id"));
            var ch = State.ChannelOf(b.Id);
            if (!ch.Bans.TryGetValue(target.Id, out var until) || until != null && until <= DateTime.UtcNow)
            {
                throw new HelixException(400, "The user specified in user_id is not banned.");
            }
            ch.Bans.Remove(target.Id);
            var ev = new JsonObject();
            Broadcast(ev, target, "user");
            Broadcast(ev, b, "broadcaster_user");
            Broadcast(ev, State.FindUser(req.Token.UserId), "moderator_user");
            Deliver("channel.unban", c => Cond(c, "broadcaster_user_id") == b.Id, ev);
            return NoContent("unban " + target.Login);
        }

        private Reply ListRole(Request req, bool vip)
        {
            var b = Broadcaster(req);
            var ch = State.ChannelOf(b.Id);
            var ids = vip ? ch.Vips : ch.Mods;
            var filter = req.QAll("user_id");
            var users = ids.Where(id => filter.Count == 0 || filter.Contains(id)).Select(id => State.FindUser(id));
            var page = Page(req, users, 20, 100, out var cursor);
            return Data(page.Select(u => (JsonNode)new JsonObject { ["user_id"] = u.Id, ["user_login"] = u.Login, ["user_name"] = u.DisplayName }), cursor);
        }

        private Reply AddRole(Request req, bool vip)
        {
            var b = Broadcaster(req);
            var target = TargetUser(Need(req, "user_id"));
            var ch = State.ChannelOf(b.Id);
            if (vip)
            {
                if (ch.Vips.Contains(target.Id)) { throw new HelixException(422, "The user in the user_id query parameter is already a VIP."); }
                if (ch.Mods.Contains(target.Id)) { throw new HelixException(422, "The user in the user_id query parameter is a moderator; remove the moderator role first."); }
                ch.Vips.Add(target.Id);
            }
            else
            {
                if (ch.Mods.Contains(target.Id)) { throw new HelixException(400, "The user in the user_id query parameter is already a moderator."); }
                if (ch.Vips.Contains(target.Id)) { throw new HelixException(422, "The user in the user_id query parameter is a VIP; remove the VIP role first."); }
                if (ch.Bans.ContainsKey(target.Id)) { throw new HelixException(400, "The user in the user_id query parameter is banned."); }
                ch.Mods.Add(target.Id);
            }
            RoleEvent(b, target, vip, true);
            return NoContent((vip ? "vip " : "mod ") + target.Login);
        }

        private Reply RemoveRole(Request req, bool vip)
        {
            var b = Broadcaster(req);
            var target = TargetUser(Need(req, "user_id"));
            var ch = State.ChannelOf(b.Id);
            if (!(vip ? ch.Vips : ch.Mods).Remove(target.Id))
            {
                throw new HelixException(vip ? 422 : 400, "The user in the user_id query parameter is not a " + (vip ? "VIP." : "moderator."));
            }
            RoleEvent(b, target, vip, false);
            return NoContent((vip ? "unvip " : "unmod ") + target.Login);
        }

        private void RoleEvent(User b, User target, bool vip, bool add)
        {
            var ev = new JsonObject();
            Broadcast(ev, b, "broadcaster_user");
            Broadcast(ev, target, "user");
            Deliver("channel." + (vip ? "vip" : "moderator") + "." + (add ? "add" : "remove"), c => Cond(c, "broadcaster_user_id") == b.Id, ev);
        }

        // ---- categories, chat settings, emotes ----

        private JsonObject CategoryJson(Category c)
        {
            return new JsonObject { ["box_art_url"] = BaseUrl + "images/boxart/" + c.Id + "-52x72.png", ["name"] = c.Name, ["id"] = c.Id };
        }

        private Reply SearchCategories(Request req)
        {
            var query = Need(req, "query").ToLowerInvariant();
            var found = State.Categories.Where(c => c.Name.ToLowerInvariant().Contains(query));
            var page = Page(req, found, 20, 100, out var cursor);
            return Data(page.Select(c => (JsonNode)CategoryJson(c)), cursor);
        }

        private Reply ChatSettings(Request req, bool change)
        {
            User b;
            if (change || req.Q("moderator_id") != null)
            {
                b = Moderated(req);
            }
            else
            {
                b = TargetUser(Need(req, "broadcaster_id"), "broadcaster_id");
            }
            var ch = State.ChannelOf(b.Id);
            if (change)
            {
                var body = req.Json() as JsonObject ?? throw new HelixException(400, "The request body is empty.");
                var s = new Dictionary<string, object>(ch.ChatSettings);
                foreach (var kv in body)
                {
                    if (!s.ContainsKey(kv.Key))
                    {
                        throw new HelixException(400, "The field " + kv.Key + " is not a chat setting.");
                    }
                    if (kv.Key.EndsWith("_mode") || kv.Key == "non_moderator_chat_delay")
                    {
                        if (!(kv.Value is JsonValue v && v.TryGetValue<bool>(out var on)))
                        {
                            throw new HelixException(400, "The field " + kv.Key + " must be true or false.");
                        }
                        s[kv.Key] = on;
                    }
                    else
                    {
                        if (!(kv.Value is JsonValue v && v.TryGetValue<int>(out var n)))
                        {
                            throw new HelixException(400, "The field " + kv.Key + " must be a number.");
                        }
                        s[kv.Key] = n;
                    }
                }
                if ((bool)s["slow_mode"] && s["slow_mode_wait_time"] == null) { s["slow_mode_wait_time"] = 30; }
                if (!(bool)s["slow_mode"]) { s["slow_mode_wait_time"] = null; }
                if ((bool)s["follower_mode"] && s["follower_mode_duration"] == null) { s["follower_mode_duration"] = 0; }
                if (!(bool)s["follower_mode"]) { s["follower_mode_duration"] = null; }
                // Only slow_mode_wait_time gets a range check. Twitch also limits
                // follower_mode_duration to 0 through 129600 minutes and
                // non_moderator_chat_delay_duration to 2, 4 or 6 seconds, so values Twitch refuses
                // are stored here.
                if (s["slow_mode_wait_time"] is int w && (w < 3 || w > 120))
                {
                    throw new HelixException(400, "slow_mode_wait_time must be between 3 and 120.");
                }
                ch.ChatSettings = s;
                IrcRoomState(b, body.Select(kv => kv.Key).ToList());
            }
            var o = new JsonObject { ["broadcaster_id"] = b.Id };
            foreach (var kv in ch.ChatSettings)
            {
                // Every stored setting is returned, even without moderator_id. Twitch omits
                // non_moderator_chat_delay and its duration unless the caller is a moderator named
                // in moderator_id.
                o[kv.Key] = kv.Value is bool bv ? (JsonNode)bv : kv.Value is int iv ? (JsonNode)iv : null;
            }
            if (req.Q("moderator_id") != null) { o["moderator_id"] = req.Q("moderator_id"); }
            var reply = Only(new[] { o });
            if (change) { reply.Note = string.Join(", ", ch.ChatSettings.Where(kv => kv.Value is bool bv && bv).Select(kv => kv.Key)); }
            return reply;
        }

        public static string EmoteId(string name)
        {
            var h = System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(name));
            return (BitConverter.ToUInt32(h, 0) % 900000 + 100000).ToString();
        }

        private JsonObject EmoteJson(string name)
        {
            var id = EmoteId(name);
            var url = BaseUrl + "emoticons/v2/" + id + "/static/light/";
            return new JsonObject
            {
                ["id"] = id,
                ["name"] = name,
                ["images"] = new JsonObject { ["url_1x"] = url + "1.0", ["url_2x"] = url + "2.0", ["url_4x"] = url + "3.0" },
                ["format"] = Strings(new[] { "static" }),
                ["scale"] = Strings(new[] { "1.0", "2.0", "3.0" }),
                ["theme_mode"] = Strings(new[] { "light", "dark" }),
            };
        }

        private Reply Emotes(string broadcasterId)
        {
            IEnumerable<JsonNode> items;
            if (broadcasterId == null)
            {
                items = State.GlobalEmotes.Select(n => (JsonNode)EmoteJson(n));
            }
            else
            {
                State.ChannelEmotes.TryGetValue(broadcasterId, out var names);
                items = (names ?? new List<string>()).Select(n =>
                {
                    var o = EmoteJson(n);
                    o["tier"] = "1000";
                    o["emote_type"] = "subscriptions";
                    o["emote_set_id"] = "30" + broadcasterId;
                    return (JsonNode)o;
                });
            }
            var reply = Only(items);
            reply.Body["template"] = BaseUrl + "emoticons/v2/{{id}}/{{format}}/{{theme_mode}}/{{scale}}";
            return reply;
        }

        // ---- subscriptions ----

        private static int Points(string tier)
        {
            return tier == "3000" ? 6 : tier == "2000" ? 2 : 1;
        }

        private Reply Subscriptions(Request req)
        {
            var b = Broadcaster(req);
            var all = State.SubsOf(b.Id);
            var filter = req.QAll("user_id");
            var listed = all.Where(s => filter.Count == 0 || filter.Contains(s.User.Id));
            var page = Page(req, listed, 20, 100, out var cursor);
            return Data(page.Select(s =>
            {
                var o = new JsonObject();
                Broadcast(o, b);
                o["gifter_id"] = s.Gifter?.Id ?? "";
                o["gifter_login"] = s.Gifter?.Login ?? "";
                o["gifter_name"] = s.Gifter?.DisplayName ?? "";
                o["is_gift"] = s.IsGift;
                o["plan_name"] = "Channel Subscription (" + b.Login + ")" + (s.Tier == "1000" ? "" : ": $" + (s.Tier == "2000" ? "9.99" : "24.99") + " Sub");
                o["tier"] = s.Tier;
                o["user_id"] = s.User.Id;
                o["user_name"] = s.User.DisplayName;
                o["user_login"] = s.User.Login;
                return (JsonNode)o;
            }), cursor, o => { o["total"] = all.Count; o["points"] = all.Sum(s => Points(s.Tier)); });
        }

        // ---- channel points ----

        private JsonObject RewardJson(Reward r)
        {
            var b = State.FindUser(r.BroadcasterId);
            var o = new JsonObject();
            Broadcast(o, b);
            var img = BaseUrl + "images/reward/" + r.Id;
            int maxPerStream = (int?)r.Extra["max_per_stream"] ?? 0;
            int maxPerUser = (int?)r.Extra["max_per_user_per_stream"] ?? 0;
            int cooldown = (int?)r.Extra["global_cooldown_seconds"] ?? 0;
            o["id"] = r.Id;
            o["title"] = r.Title;
            o["prompt"] = r.Prompt;
            o["cost"] = r.Cost;
            o["image"] = null;
            o["default_image"] = new JsonObject { ["url_1x"] = img + "-1.png", ["url_2x"] = img + "-2.png", ["url_4x"] = img + "-4.png" };
            o["background_color"] = r.BackgroundColor;
            o["is_enabled"] = r.IsEnabled;
            o["is_user_input_required"] = r.IsUserInputRequired;
            o["max_per_stream_setting"] = new JsonObject { ["is_enabled"] = (bool?)r.Extra["is_max_per_stream_enabled"] ?? false, ["max_per_stream"] = maxPerStream };
            o["max_per_user_per_stream_setting"] = new JsonObject { ["is_enabled"] = (bool?)r.Extra["is_max_per_user_per_stream_enabled"] ?? false, ["max_per_user_per_stream"] = maxPerUser };
            o["global_cooldown_setting"] = new JsonObject { ["is_enabled"] = (bool?)r.Extra["is_global_cooldown_enabled"] ?? false, ["global_cooldown_seconds"] = cooldown };
            o["is_paused"] = r.IsPaused;
            // is_in_stock is always true, and redemptions_redeemed_current_stream and
            // cooldown_expires_at are always null. Twitch reports live values once a per-stream
            // limit or a cooldown is in effect.
            o["is_in_stock"] = true;
            o["should_redemptions_skip_request_queue"] = r.SkipQueue;
            o["redemptions_redeemed_current_stream"] = null;
            o["cooldown_expires_at"] = null;
            return o;
        }

        private static readonly string[] rewardExtras = { "is_max_per_stream_enabled", "max_per_stream", "is_max_per_user_per_stream_enabled", "max_per_user_per_stream", "is_global_cooldown_enabled", "global_cooldown_seconds" };

        private void ApplyReward(Reward r, JsonObject body, bool creating)
        {
            foreach (var kv in body)
            {
                switch (kv.Key)
                {
                    case "title":
                        var title = kv.Value?.ToString() ?? "";
                        if (title.Length == 0 || title.Length > 45)
                        {
                            throw new HelixException(400, "The title must be 1 to 45 characters.");
                        }
                        if (State.Rewards.Any(x => x.Id != r.Id && x.BroadcasterId == r.BroadcasterId && string.Equals(x.Title, title, StringComparison.OrdinalIgnoreCase)))
                        {
                            throw new HelixException(400, "CREATE_CUSTOM_REWARD_DUPLICATE_REWARD");
                        }
                        r.Title = title;
                        break;
                    case "cost":
                        if (!(kv.Value is JsonValue cv && cv.TryGetValue<int>(out var cost)) || cost < 1)
                        {
                            throw new HelixException(400, "The cost must be at least 1.");
                        }
                        r.Cost = cost;
                        break;
                    case "prompt":
                        r.Prompt = kv.Value?.ToString() ?? "";
                        if (r.Prompt.Length > 200) { throw new HelixException(400, "The prompt may not be longer than 200 characters."); }
                        break;
                    case "is_enabled": r.IsEnabled = Bool(kv); break;
                    case "is_paused":
                        if (creating) { goto default; }
                        r.IsPaused = Bool(kv);
                        break;
                    case "is_user_input_required": r.IsUserInputRequired = Bool(kv); break;
                    case "should_redemptions_skip_request_queue": r.SkipQueue = Bool(kv); break;
                    case "background_color": r.BackgroundColor = kv.Value?.ToString(); break;
                    default:
                        if (!rewardExtras.Contains(kv.Key))
                        {
                            throw new HelixException(400, "The field " + kv.Key + " is not a reward setting.");
                        }
                        r.Extra[kv.Key] = kv.Value?.DeepClone();
                        break;
                }
            }
        }

        private static bool Bool(KeyValuePair<string, JsonNode> kv)
        {
            if (kv.Value is JsonValue v && v.TryGetValue<bool>(out var b)) { return b; }
            throw new HelixException(400, "The field " + kv.Key + " must be true or false.");
        }

        private void MustBeAffiliate(User b)
        {
            if (b.BroadcasterType == "")
            {
                throw new HelixException(403, "The broadcaster must be a partner or affiliate.");
            }
        }

        private Reply ListRewards(Request req)
        {
            var b = Broadcaster(req);
            MustBeAffiliate(b);
            var ids = req.QAll("id");
            bool onlyManageable = req.Q("only_manageable_rewards") == "true";
            var list = State.Rewards.Where(r => r.BroadcasterId == b.Id && (ids.Count == 0 || ids.Contains(r.Id)) && (!onlyManageable || r.CreatorClientId == req.Token.ClientId));
            var reply = Only(list.Select(r => (JsonNode)RewardJson(r)));
            return reply;
        }

        private Reward ManageableReward(Request req, User b, string key = "id")
        {
            var id = Need(req, key);
            var r = State.Rewards.FirstOrDefault(x => x.Id == id && x.BroadcasterId == b.Id) ?? throw new HelixException(404, "The custom reward in " + key + " was not found.");
            if (r.CreatorClientId != req.Token.ClientId)
            {
                throw new HelixException(403, "The ID in the Client-Id header must match the client ID used to create the custom reward.");
            }
            return r;
        }

        private Reply CreateReward(Request req)
        {
            var b = Broadcaster(req);
            MustBeAffiliate(b);
            var body = req.Json() as JsonObject ?? throw new HelixException(400, "The request body is empty.");
            NeedField(body, "title");
            NeedField(body, "cost");
            if (State.Rewards.Count(x => x.BroadcasterId == b.Id) >= 50)
            {
                throw new HelixException(400, "CREATE_CUSTOM_REWARD_TOO_MANY_REWARDS");
            }
            var r = new Reward { BroadcasterId = b.Id, CreatorClientId = req.Token.ClientId };
            ApplyReward(r, body, true);
            State.Rewards.Add(r);
            var reply = Only(new[] { RewardJson(r) });
            reply.Note = "created reward \"" + r.Title + "\" " + r.Id;
            return reply;
        }

        private Reply UpdateReward(Request req)
        {
            var b = Broadcaster(req);
            var r = ManageableReward(req, b);
            var body = req.Json() as JsonObject ?? new JsonObject();
            // Checked on a copy first, so a refused field changes nothing.
            var trial = (Reward)r.Clone();
            ApplyReward(trial, body, false);
            ApplyReward(r, body, false);
            var reply = Only(new[] { RewardJson(r) });
            reply.Note = "reward \"" + r.Title + "\" cost " + r.Cost + (r.IsEnabled ? " enabled" : " disabled") + (r.IsPaused ? " paused" : "");
            return reply;
        }

        private Reply DeleteReward(Request req)
        {
            var b = Broadcaster(req);
            var r = ManageableReward(req, b);
            State.Rewards.Remove(r);
            return NoContent("deleted reward \"" + r.Title + "\"");
        }

        private JsonObject RedemptionJson(Redemption x)
        {
            var b = State.FindUser(x.Reward.BroadcasterId);
            var o = new JsonObject();
            Broadcast(o, b, "broadcaster");
            o["id"] = x.Id;
            o["user_login"] = x.User.Login;
            o["user_id"] = x.User.Id;
            o["user_name"] = x.User.DisplayName;
            o["user_input"] = x.Input;
            o["status"] = x.Status;
            o["redeemed_at"] = TimeFine(x.RedeemedAt);
            o["reward"] = x.Reward.Short();
            return o;
        }

        private Reply ListRedemptions(Request req)
        {
            var b = Broadcaster(req);
            var reward = ManageableReward(req, b, "reward_id");
            var ids = req.QAll("id");
            var status = req.Q("status");
            if (ids.Count == 0 && status == null)
            {
                throw new HelixException(400, "Missing required parameter \"status\"");
            }
            if (status != null && !new[] { "CANCELED", "FULFILLED", "UNFULFILLED" }.Contains(status))
            {
                throw new HelixException(400, "The status parameter is not valid.");
            }
            var list = State.Redemptions.Where(x => x.Reward == reward && (ids.Count == 0 || ids.Contains(x.Id)) && (status == null || x.Status == status));
            list = req.Q("sort") == "NEWEST" ? list.OrderByDescending(x => x.RedeemedAt) : list.OrderBy(x => x.RedeemedAt);
            var page = Page(req, list, 20, 50, out var cursor);
            return Data(page.Select(x => (JsonNode)RedemptionJson(x)), cursor);
        }

        private Reply UpdateRedemptions(Request req)
        {
            var b = Broadcaster(req);
            var reward = ManageableReward(req, b, "reward_id");
            var ids = req.QAll("id");
            if (ids.Count == 0)
            {
                throw new HelixException(400, "Missing required parameter \"id\"");
            }
            if (ids.Count > 50)
            {
                throw new HelixException(400, "The request may name at most 50 redemptions.");
            }
            var status = NeedField(req.Json(), "status");
            if (status != "CANCELED" && status != "FULFILLED")
            {
                throw new HelixException(400, "The status field must be CANCELED or FULFILLED.");
            }
            var list = State.Redemptions.Where(x => x.Reward == reward && ids.Contains(x.Id) && x.Status == "UNFULFILLED").ToList();
            if (list.Count == 0)
            {
                throw new HelixException(404, "No UNFULFILLED redemptions with the given ids were found.");
            }
            foreach (var x in list)
            {
                x.Status = status;
                var ev = RedemptionEvent(x);
                Deliver("channel.channel_points_custom_reward_redemption.update", c => Cond(c, "broadcaster_user_id") == b.Id && (Cond(c, "reward_id") ?? reward.Id) == reward.Id, ev);
            }
            var reply = Only(list.Select(x => (JsonNode)RedemptionJson(x)));
            reply.Note = list.Count + " redemption(s) -> " + status;
            return reply;
        }

        private Reply ListPowerUps(Request req)
        {
            var b = Broadcaster(req);
            MustBeAffiliate(b);
            var reply = Only(State.PowerUps.Select(p => (JsonNode)new JsonObject
            {
                ["id"] = p.Id, ["title"] = p.Title, ["prompt"] = p.Prompt, ["bits"] = p.Bits, ["is_enabled"] = true,
            }));
            return reply;
        }

        // ---- polls ----

        private JsonObject PollJson(Poll p)
        {
            var o = new JsonObject { ["id"] = p.Id };
            Broadcast(o, State.FindUser(p.BroadcasterId));
            o["title"] = p.Title;
            o["choices"] = Array(p.Choices.Select(c => (JsonNode)new JsonObject
            {
                ["id"] = c.Id, ["title"] = c.Title, ["votes"] = c.Votes, ["channel_points_votes"] = c.ChannelPointsVotes, ["bits_votes"] = 0,
            }));
            o["bits_voting_enabled"] = false;
            o["bits_per_vote"] = 0;
            o["channel_points_voting_enabled"] = p.ChannelPointsVotingEnabled;
            o["channel_points_per_vote"] = p.ChannelPointsPerVote;
            o["status"] = p.Status;
            o["duration"] = p.Duration;
            o["started_at"] = TimeFine(p.StartedAt);
            o["ended_at"] = p.EndedAt == null ? null : (JsonNode)TimeFine(p.EndedAt.Value);
            return o;
        }

        private Reply ListPolls(Request req)
        {
            var b = Broadcaster(req);
            var ids = req.QAll("id");
            var list = State.Polls.Where(p => p.BroadcasterId == b.Id && (ids.Count == 0 || ids.Contains(p.Id))).OrderByDescending(p => p.StartedAt);
            var page = Page(req, list, 20, 20, out var cursor);
            return Data(page.Select(p => (JsonNode)PollJson(p)), cursor);
        }

        private Reply CreatePoll(Request req)
        {
            // No partner or affiliate check is made, unlike the reward endpoints. Twitch refuses
            // polls and predictions for broadcasters who are neither.
            var body = req.Json();
            var bid = NeedField(body, "broadcaster_id");
            if (bid != req.Token.UserId)
            {
                throw new HelixException(401, "The ID in broadcaster_id must match the user ID found in the request's OAuth token.");
            }
            var title = NeedField(body, "title");
            var choices = (body["choices"] as JsonArray)?.Select(c => c?["title"]?.ToString()).ToList() ?? new List<string>();
            if (title.Length > 60)
            {
                throw new HelixException(400, "The title may not be longer than 60 characters.");
            }
            if (choices.Count < 2 || choices.Count > 5 || choices.Any(c => string.IsNullOrEmpty(c) || c.Length > 25))
            {
                throw new HelixException(400, "A poll needs 2 to 5 choices of 1 to 25 characters.");
            }
            if (!int.TryParse(NeedField(body, "duration"), out var duration) || duration < 15 || duration > 1800)
            {
                throw new HelixException(400, "The duration must be between 15 and 1800 seconds.");
            }
            if (State.Polls.Any(p => p.BroadcasterId == bid && p.Status == "ACTIVE"))
            {
                throw new HelixException(400, "The broadcaster already has an active poll.");
            }
            var cpEnabled = (bool?)body["channel_points_voting_enabled"] ?? false;
            int cpPerVote = 0;
            if (cpEnabled && (!int.TryParse(NeedField(body, "channel_points_per_vote"), out cpPerVote) || cpPerVote < 1 || cpPerVote > 1000000))
            {
                throw new HelixException(400, "channel_points_per_vote must be between 1 and 1000000.");
            }
            var p = BeginPoll(State.FindUser(bid), title, choices, duration, cpEnabled, cpPerVote);
            var reply = Only(new[] { PollJson(p) });
            reply.Note = "poll \"" + title + "\" " + p.Id;
            return reply;
        }

        private Reply EndPoll(Request req)
        {
            var body = req.Json();
            var bid = NeedField(body, "broadcaster_id");
            if (bid != req.Token.UserId)
            {
                throw new HelixException(401, "The ID in broadcaster_id must match the user ID found in the request's OAuth token.");
            }
            var id = NeedField(body, "id");
            var status = NeedField(body, "status");
            var p = State.Polls.FirstOrDefault(x => x.Id == id && x.BroadcasterId == bid) ?? throw new HelixException(404, "The poll in id was not found.");
            if (status != "TERMINATED" && status != "ARCHIVED")
            {
                throw new HelixException(400, "The status must be TERMINATED or ARCHIVED.");
            }
            if (p.Status != "ACTIVE" && !(status == "ARCHIVED" && (p.Status == "COMPLETED" || p.Status == "TERMINATED")))
            {
                throw new HelixException(400, "The poll is not active.");
            }
            FinishPoll(p, status);
            var reply = Only(new[] { PollJson(p) });
            reply.Note = "poll \"" + p.Title + "\" " + status;
            return reply;
        }

        // ---- predictions ----

        private JsonObject PredictionJson(Prediction p)
        {
            var o = new JsonObject { ["id"] = p.Id };
            Broadcast(o, State.FindUser(p.BroadcasterId));
            o["title"] = p.Title;
            o["winning_outcome_id"] = p.WinningOutcomeId;
            o["outcomes"] = Array(p.Outcomes.Select(c => (JsonNode)new JsonObject
            {
                ["id"] = c.Id, ["title"] = c.Title, ["users"] = c.Users, ["channel_points"] = c.ChannelPoints,
                ["top_predictors"] = c.TopPredictors.Count == 0 ? null : Array(c.TopPredictors.Select(t => (JsonNode)new JsonObject
                {
                    ["user_id"] = t.Item1.Id, ["user_name"] = t.Item1.DisplayName, ["user_login"] = t.Item1.Login,
                    ["channel_points_used"] = t.Item2, ["channel_points_won"] = p.Status == "RESOLVED" && p.WinningOutcomeId == c.Id ? (JsonNode)Won(p, c, t.Item2) : null,
                })),
                ["color"] = c.Color,
            }));
            o["prediction_window"] = p.Window;
            o["status"] = p.Status;
            o["created_at"] = TimeFine(p.CreatedAt);
            o["ended_at"] = p.EndedAt == null ? null : (JsonNode)TimeFine(p.EndedAt.Value);
            o["locked_at"] = p.LockedAt == null ? null : (JsonNode)TimeFine(p.LockedAt.Value);
            return o;
        }

        private static int Won(Prediction p, Choice winner, int used)
        {
            var total = p.Outcomes.Sum(c => c.ChannelPoints);
            return winner.ChannelPoints == 0 ? 0 : (int)((long)used * total / winner.ChannelPoints);
        }

        private Reply ListPredictions(Request req)
        {
            var b = Broadcaster(req);
            var ids = req.QAll("id");
            var list = State.Predictions.Where(p => p.BroadcasterId == b.Id && (ids.Count == 0 || ids.Contains(p.Id))).OrderByDescending(p => p.CreatedAt);
            var page = Page(req, list, 20, 25, out var cursor);
            return Data(page.Select(p => (JsonNode)PredictionJson(p)), cursor);
        }

        private Reply CreatePrediction(Request req)
        {
            var body = req.Json();
            var bid = NeedField(body, "broadcaster_id");
            if (bid != req.Token.UserId)
            {
                throw new HelixException(401, "The ID in broadcaster_id must match the user ID found in the request's OAuth token.");
            }
            var title = NeedField(body, "title");
            var outcomes = (body["outcomes"] as JsonArray)?.Select(c => c?["title"]?.ToString()).ToList() ?? new List<string>();
            if (title.Length > 45)
            {
                throw new HelixException(400, "The title may not be longer than 45 characters.");
            }
            if (outcomes.Count < 2 || outcomes.Count > 10 || outcomes.Any(c => string.IsNullOrEmpty(c) || c.Length > 25))
            {
                throw new HelixException(400, "A prediction needs 2 to 10 outcomes of 1 to 25 characters.");
            }
            if (!int.TryParse(NeedField(body, "prediction_window"), out var window) || window < 30 || window > 1800)
            {
                throw new HelixException(400, "The prediction_window must be between 30 and 1800 seconds.");
            }
            if (State.Predictions.Any(p => p.BroadcasterId == bid && (p.Status == "ACTIVE" || p.Status == "LOCKED")))
            {
                throw new HelixException(400, "The broadcaster already has an active prediction.");
            }
            var p2 = BeginPrediction(State.FindUser(bid), title, outcomes, window);
            var reply = Only(new[] { PredictionJson(p2) });
            reply.Note = "prediction \"" + title + "\" " + p2.Id;
            return reply;
        }

        private Reply EndPrediction(Request req)
        {
            var body = req.Json();
            var bid = NeedField(body, "broadcaster_id");
            if (bid != req.Token.UserId)
            {
                throw new HelixException(401, "The ID in broadcaster_id must match the user ID found in the request's OAuth token.");
            }
            var id = NeedField(body, "id");
            var status = NeedField(body, "status");
            var p = State.Predictions.FirstOrDefault(x => x.Id == id && x.BroadcasterId == bid) ?? throw new HelixException(404, "The prediction in id was not found.");
            switch (status)
            {
                case "LOCKED":
                    if (p.Status != "ACTIVE") { throw new HelixException(400, "The prediction is not active."); }
                    LockPrediction(p);
                    break;
                case "RESOLVED":
                    var winner = body["winning_outcome_id"]?.ToString();
                    if (winner == null) { throw new HelixException(400, "Missing required field \"winning_outcome_id\""); }
                    if (p.Outcomes.All(o => o.Id != winner)) { throw new HelixException(400, "The winning_outcome_id is not an outcome of the prediction."); }
                    if (p.Status != "ACTIVE" && p.Status != "LOCKED") { throw new HelixException(400, "The prediction is not active or locked."); }
                    FinishPrediction(p, winner);
                    break;
                case "CANCELED":
                    if (p.Status != "ACTIVE" && p.Status != "LOCKED") { throw new HelixException(400, "The prediction is not active or locked."); }
                    FinishPrediction(p, null);
                    break;
                default:
                    throw new HelixException(400, "The status must be RESOLVED, CANCELED or LOCKED.");
            }
            var reply = Only(new[] { PredictionJson(p) });
            reply.Note = "prediction \"" + p.Title + "\" " + p.Status;
            return reply;
        }

        // ---- clips ----

        private JsonObject ClipJson(Clip c)
        {
            var b = State.FindUser(c.BroadcasterId);
            return new JsonObject
            {
                ["id"] = c.Id,
                ["url"] = BaseUrl + "clip/" + c.Id,
                ["embed_url"] = BaseUrl + "embed?clip=" + c.Id + "&parent=localhost",
                ["broadcaster_id"] = b.Id,
                ["broadcaster_name"] = b.DisplayName,
                ["creator_id"] = c.Creator.Id,
                ["creator_name"] = c.Creator.DisplayName,
                ["video_id"] = "",
                ["game_id"] = State.ChannelOf(b.Id).GameId,
                ["language"] = State.ChannelOf(b.Id).Language,
                ["title"] = c.Title,
                ["view_count"] = c.Views,
                ["created_at"] = Time(c.CreatedAt),
                ["thumbnail_url"] = BaseUrl + "images/clip/" + c.Id + "-480x272.png",
                ["duration"] = c.Duration,
                ["vod_offset"] = null,
                ["is_featured"] = c.IsFeatured,
            };
        }

        private Reply Clips(Request req)
        {
            var bid = req.Q("broadcaster_id");
            var ids = req.QAll("id");
            if (bid == null && ids.Count == 0 && req.Q("game_id") == null)
            {
                throw new HelixException(400, "One of broadcaster_id, game_id or id is required.");
            }
            // The filters are combined, so broadcaster_id, game_id and id may all be given
            // together. Twitch treats these three parameters as mutually exclusive.
            IEnumerable<Clip> list = State.Clips.Where(c => (bid == null || c.BroadcasterId == bid) && (ids.Count == 0 || ids.Contains(c.Id))
                && (req.Q("game_id") == null || State.ChannelOf(c.BroadcasterId).GameId == req.Q("game_id")));
            if (req.Q("started_at") != null)
            {
                if (!DateTime.TryParse(req.Q("started_at"), null, System.Globalization.DateTimeStyles.AdjustToUniversal, out var from))
                {
                    throw new HelixException(400, "The started_at parameter is not an RFC3339 time.");
                }
                var to = from.AddDays(7);
                if (req.Q("ended_at") != null && !DateTime.TryParse(req.Q("ended_at"), null, System.Globalization.DateTimeStyles.AdjustToUniversal, out to))
                {
                    throw new HelixException(400, "The ended_at parameter is not an RFC3339 time.");
                }
                list = list.Where(c => c.CreatedAt >= from && c.CreatedAt <= to);
            }
            if (req.Q("is_featured") != null)
            {
                var featured = req.Q("is_featured") == "true";
                list = list.Where(c => c.IsFeatured == featured);
            }
            var page = Page(req, list.OrderByDescending(c => c.Views), 20, 100, out var cursor);
            return Data(page.Select(c => (JsonNode)ClipJson(c)), cursor);
        }

        private Reply CreateClip(Request req)
        {
            var b = TargetUser(Need(req, "broadcaster_id"), "broadcaster_id");
            if (!State.ChannelOf(b.Id).Live)
            {
                throw new HelixException(404, "The broadcaster in broadcaster_id is not streaming live.");
            }
            var c = AddClip(b, State.FindUser(req.Token.UserId), State.ChannelOf(b.Id).Title);
            var reply = new Reply { Status = 202, Body = new JsonObject { ["data"] = Array(new[] { new JsonObject { ["id"] = c.Id, ["edit_url"] = BaseUrl + "clip/" + c.Id + "/edit" } }) } };
            reply.Note = "clip " + c.Id;
            return reply;
        }

        public Clip AddClip(User b, User creator, string title)
        {
            var c = new Clip
            {
                Id = b.DisplayName + "Clip" + RandomToken(8) + "Slug",
                BroadcasterId = b.Id,
                Creator = creator,
                Title = title,
                CreatedAt = DateTime.UtcNow,
                Duration = 30,
            };
            State.Clips.Add(c);
            return c;
        }
    }
}
