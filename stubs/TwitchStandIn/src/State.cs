// Stand-in for Twitch used to run the project on this machine: the in-memory state (users, tokens,
// channels, rewards, redemptions, polls, predictions, clips, subscriptions, follows, EventSub
// subscriptions) that every answer of the stand-in is built from.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace TwitchStandIn
{
    public class User
    {
        public string Id;
        public string Login;
        public string DisplayName;
        public string Description = "";
        public DateTime CreatedAt;
        public string BroadcasterType = "";
        public string Color = "#1E90FF";
        public bool ChattedHere;

        public JsonObject ToJson(string baseUrl)
        {
            return new JsonObject
            {
                ["id"] = Id,
                ["login"] = Login,
                ["display_name"] = DisplayName,
                ["type"] = "",
                ["broadcaster_type"] = BroadcasterType,
                ["description"] = Description,
                ["profile_image_url"] = baseUrl + "images/profile/" + Id + ".png",
                ["offline_image_url"] = "",
                ["view_count"] = 0,
                ["created_at"] = Server.Time(CreatedAt),
            };
        }
    }

    public class Token
    {
        public string AccessToken;
        public string UserId;
        public string ClientId;
        public List<string> Scopes = new List<string>();
        public DateTime ExpiresAt;
    }

    public class Channel
    {
        public string BroadcasterId;
        public string Title = "";
        public string GameId = "";
        public string Language = "en";
        public List<string> Tags = new List<string>();
        public bool Live;
        public string StreamId;
        public DateTime StartedAt;
        public int Viewers;
        public HashSet<string> Mods = new HashSet<string>();
        public HashSet<string> Vips = new HashSet<string>();
        public Dictionary<string, DateTime?> Bans = new Dictionary<string, DateTime?>();
        public string PendingRaidTo;
        public Dictionary<string, object> ChatSettings = new Dictionary<string, object>
        {
            ["emote_mode"] = false, ["follower_mode"] = false, ["follower_mode_duration"] = null,
            ["slow_mode"] = false, ["slow_mode_wait_time"] = null, ["subscriber_mode"] = false,
            ["unique_chat_mode"] = false, ["non_moderator_chat_delay"] = false, ["non_moderator_chat_delay_duration"] = null,
        };
    }

    public class Category
    {
        public string Id;
        public string Name;
    }

    public class Reward
    {
        public string Id = Guid.NewGuid().ToString();
        public string BroadcasterId;
        public string Title;
        public string Prompt = "";
        public int Cost;
        public bool IsEnabled = true;
        public bool IsPaused;
        public bool IsUserInputRequired;
        public string BackgroundColor = "#9147FF";
        public bool SkipQueue;
        public string CreatorClientId;
        public JsonObject Extra = new JsonObject();

        public object Clone()
        {
            var copy = (Reward)MemberwiseClone();
            copy.Extra = (JsonObject)Extra.DeepClone();
            return copy;
        }

        public JsonObject Short()
        {
            return new JsonObject { ["id"] = Id, ["title"] = Title, ["prompt"] = Prompt, ["cost"] = Cost };
        }
    }

    public class Redemption
    {
        public string Id = Guid.NewGuid().ToString();
        public Reward Reward;
        public User User;
        public string Input;
        public string Status = "UNFULFILLED";
        public DateTime RedeemedAt;
    }

    public class PowerUp
    {
        public string Id = Guid.NewGuid().ToString();
        public string Title;
        public int Bits;
        public string Prompt = "";
    }

    public class Choice
    {
        public string Id = Guid.NewGuid().ToString();
        public string Title;
        public int Votes;
        public int ChannelPointsVotes;
        public string Color;
        public int Users;
        public int ChannelPoints;
        public List<Tuple<User, int>> TopPredictors = new List<Tuple<User, int>>();
    }

    public class Poll
    {
        public string Id = Guid.NewGuid().ToString();
        public string BroadcasterId;
        public string Title;
        public List<Choice> Choices = new List<Choice>();
        public bool ChannelPointsVotingEnabled;
        public int ChannelPointsPerVote;
        public string Status = "ACTIVE";
        public int Duration;
        public DateTime StartedAt;
        public DateTime? EndedAt;
    }

    public class Prediction
    {
        public string Id = Guid.NewGuid().ToString();
        public string BroadcasterId;
        public string Title;
        public List<Choice> Outcomes = new List<Choice>();
        public string WinningOutcomeId;
        public int Window;
        public string Status = "ACTIVE";
        public DateTime CreatedAt;
        public DateTime? EndedAt;
        public DateTime? LockedAt;
    }

    public class Clip
    {
        public string Id;
        public string BroadcasterId;
        public User Creator;
        public string Title;
        public int Views;
        public DateTime CreatedAt;
        public double Duration;
        public bool IsFeatured;
    }

    public class Sub
    {
        public User User;
        public string Tier = "1000";
        public bool IsGift;
        public User Gifter;
        public int Months = 1;
    }

    public class Follow
    {
        public User User;
        public DateTime FollowedAt;
    }

    public class EventSubSubscription
    {
        public string Id = Guid.NewGuid().ToString();
        public string Type;
        public string Version;
        public JsonObject Condition;
        public string SessionId;
        public string Status = "enabled";
        public DateTime CreatedAt;
        public string ClientId;
        public string UserId;

        public JsonObject ToJson()
        {
            // The transport's connected_at reuses the subscription's creation time, while Twitch
            // reports when the WebSocket session connected.
            return new JsonObject
            {
                ["id"] = Id,
                ["status"] = Status,
                ["type"] = Type,
                ["version"] = Version,
                ["condition"] = Condition.DeepClone(),
                ["transport"] = new JsonObject
                {
                    ["method"] = "websocket",
                    ["session_id"] = SessionId,
                    ["connected_at"] = Server.Time(CreatedAt),
                },
                ["created_at"] = Server.Time(CreatedAt),
                ["cost"] = 0,
            };
        }
    }

    public class State
    {
        public readonly List<User> Users = new List<User>();
        public readonly Dictionary<string, Token> Tokens = new Dictionary<string, Token>();
        public readonly Dictionary<string, Channel> Channels = new Dictionary<string, Channel>();
        public readonly List<Category> Categories = new List<Category>();
        public readonly List<Reward> Rewards = new List<Reward>();
        public readonly List<Redemption> Redemptions = new List<Redemption>();
        public readonly List<PowerUp> PowerUps = new List<PowerUp>();
        public readonly List<Poll> Polls = new List<Poll>();
        public readonly List<Prediction> Predictions = new List<Prediction>();
        public readonly List<Clip> Clips = new List<Clip>();
        public readonly Dictionary<string, List<Sub>> Subs = new Dictionary<string, List<Sub>>();
        public readonly Dictionary<string, List<Follow>> Follows = new Dictionary<string, List<Follow>>();
        public readonly List<EventSubSubscription> EventSubs = new List<EventSubSubscription>();
        public readonly List<string> GlobalEmotes = new List<string> { "Kappa", "PogChamp", "LUL", "BibleThump", "SeemsGood", "HeyGuys", "VoHiYo", "CoolCat" };
        public readonly Dictionary<string, List<string>> ChannelEmotes = new Dictionary<string, List<string>>();

        private int nextUserId = 2000;

        public User FindUser(string loginOrId)
        {
            if (loginOrId == null) { return null; }
            var key = loginOrId.TrimStart('@', '#').ToLowerInvariant();
            return Users.FirstOrDefault(u => u.Login == key || u.Id == key);
        }

        public User AddUser(string login, string displayName = null, string id = null)
        {
            login = login.TrimStart('@', '#').ToLowerInvariant();
            var user = FindUser(login);
            if (user != null) { return user; }
            user = new User
            {
                Id = id ?? (nextUserId++).ToString(),
                Login = login,
                DisplayName = displayName ?? char.ToUpperInvariant(login[0]) + login.Substring(1),
                CreatedAt = DateTime.UtcNow.AddDays(-(30 + login.Length * 97 % 2000)),
            };
            Users.Add(user);
            return user;
        }

        public Channel ChannelOf(string broadcasterId)
        {
            if (!Channels.TryGetValue(broadcasterId, out var ch))
            {
                ch = new Channel { BroadcasterId = broadcasterId };
                Channels[broadcasterId] = ch;
            }
            return ch;
        }

        public List<Sub> SubsOf(string broadcasterId)
        {
            if (!Subs.TryGetValue(broadcasterId, out var list)) { list = new List<Sub>(); Subs[broadcasterId] = list; }
            return list;
        }

        public List<Follow> FollowsOf(string broadcasterId)
        {
            if (!Follows.TryGetValue(broadcasterId, out var list)) { list = new List<Follow>(); Follows[broadcasterId] = list; }
            return list;
        }

        public string GameName(string gameId)
        {
            return Categories.FirstOrDefault(c => c.Id == gameId)?.Name ?? "";
        }

        /// <summary>
        /// The users, channels, rewards and clips a fresh stand-in starts with.
        /// </summary>
        public void Seed(string streamerLogin, string streamerId, string botLogin, string botId)
        {
            var now = DateTime.UtcNow;
            var streamer = AddUser(streamerLogin, null, streamerId);
            streamer.BroadcasterType = "affiliate";
            streamer.Description = "Streams on the stand-in.";
            AddUser(botLogin, null, botId);
            foreach (var v in new[] { "alice", "bob", "carol", "dave" }) { AddUser(v); }
            var other = AddUser("otherstreamer", "OtherStreamer", "3000");
            other.BroadcasterType = "partner";
            other.Description = "Another channel, for raids and shoutouts.";
            var noclips = AddUser("noclips", "NoClips", "3001");
            noclips.Description = "Please no clips [no te3 clips]";

            Categories.AddRange(new[]
            {
                new Category { Id = "509658", Name = "Just Chatting" },
                new Category { Id = "27471", Name = "Minecraft" },
                new Category { Id = "33214", Name = "Fortnite" },
                new Category { Id = "509660", Name = "Art" },
                new Category { Id = "26936", Name = "Music" },
                new Category { Id = "1469308723", Name = "Software and Game Development" },
                new Category { Id = "491931", Name = "Escape from Tarkov" },
                new Category { Id = "516575", Name = "VALORANT" },
                new Category { Id = "27546", Name = "World of Warcraft" },
                new Category { Id = "490100", Name = "Lost Ark" },
                new Category { Id = "1285", Name = "Mario Kart 8" },
            });

            var ch = ChannelOf(streamer.Id);
            ch.Title = "Testing the stream helper";
            ch.GameId = "509658";
            ch.Language = "ja";
            ch.Tags.Add("Japanese");
            ch.Mods.Add(FindUser(botLogin).Id);
            var och = ChannelOf(other.Id);
            och.Title = "Building a castle";
            och.GameId = "27471";
            och.Live = true;
            och.StreamId = "41000000001";
            och.StartedAt = now.AddHours(-2);
            och.Viewers = 57;
            ChannelOf(noclips.Id).Title = "Quiet channel";

            Rewards.Add(new Reward { BroadcasterId = streamer.Id, Title = "Hydrate", Cost = 100, Prompt = "Drink some water" });
            Rewards.Add(new Reward { BroadcasterId = streamer.Id, Title = "Say something", Cost = 300, Prompt = "Type what to read out", IsUserInputRequired = true });
            Rewards.Add(new Reward { BroadcasterId = streamer.Id, Title = "Song request", Cost = 500, Prompt = "Song title", IsUserInputRequired = true });
            PowerUps.Add(new PowerUp { Title = "Confetti", Bits = 100 });
            PowerUps.Add(new PowerUp { Title = "Scream", Bits = 300, Prompt = "What to scream" });

            var alice = FindUser("alice");
            var bob = FindUser("bob");
            foreach (var b in new[] { streamer, other })
            {
                for (int i = 0; i < 5; i++)
                {
                    Clips.Add(new Clip
                    {
                        Id = b.DisplayName + "Clip" + (i + 1) + "Slug",
                        BroadcasterId = b.Id,
                        Creator = i % 2 == 0 ? alice : bob,
                        Title = b.DisplayName + " highlight " + (i + 1),
                        Views = 1000 - i * 180,
                        CreatedAt = now.AddDays(-(i * 4 + 1)),
                        Duration = 12.5 + i * 4,
                        IsFeatured = i % 2 == 1,
                    });
                }
            }

            SubsOf(streamer.Id).Add(new Sub { User = streamer, Tier = "3000" });
            SubsOf(streamer.Id).Add(new Sub { User = alice, Tier = "1000", Months = 5 });
            FollowsOf(streamer.Id).Add(new Follow { User = alice, FollowedAt = now.AddDays(-100) });
            FollowsOf(streamer.Id).Add(new Follow { User = bob, FollowedAt = now.AddDays(-20) });
            ChannelEmotes[streamer.Id] = new List<string> { streamerLogin.Substring(0, Math.Min(4, streamerLogin.Length)) + "Hi", streamerLogin.Substring(0, Math.Min(4, streamerLogin.Length)) + "Love" };
            ChannelEmotes[other.Id] = new List<string> { "othrWave" };
        }
    }
}
