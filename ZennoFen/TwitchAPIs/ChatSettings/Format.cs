using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace ZennoFen.TwitchAPIs.ChatSettings
{
    /// <summary>
    /// The chat modes to turn on and off in one update. ToString gives the JSON body, holding only
    /// the modes named in on or off (on wins when a mode is in both).
    /// </summary>
    public class Format
    {
        [Flags]
        public enum Keys
        {
            None = 0,
            EmotesOnly = 1,
            FollowersOnly = 2,
            SlowMode = 4,
            SubscribersOnly = 8,
            UniqueMode = 16
        }

        private static readonly Dictionary<Keys, string> names = new Dictionary<Keys, string>()
        {
            { Keys.EmotesOnly, "emote_mode" },
            { Keys.FollowersOnly, "follower_mode" },
            { Keys.SlowMode, "slow_mode" },
            { Keys.SubscribersOnly, "subscriber_mode" },
            { Keys.UniqueMode, "unique_chat_mode" },
        };

        private readonly Keys on;
        private readonly Keys off;

        public Format(Keys on, Keys off)
        {
            this.on = on;
            this.off = off;
        }

        public override string ToString()
        {
            var body = names.Where(x => ((on | off) & x.Key) != 0).ToDictionary(x => x.Value, x => (on & x.Key) != 0);
            return JsonSerializer.Serialize(body);
        }
    }
}
