/*
 * Maps an automatic reward object, which does not derive from the event base class. Its type
 * string becomes an enum on every read.
 */
using System;
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    public class AutomaticChannelPointReward
    {
        [JsonPropertyName("type")]
        public string? TypeString { get; set; }

        [JsonIgnore]
        public AutomaticChannelPointRewardType Type
        {
            get
            {
                AutomaticChannelPointRewardType type;
                // Enum.TryParse also accepts numeric strings, so IsDefined turns a number naming
                // no member into Unknown. A null string or one matching no member also gives
                // Unknown.
                if (Enum.TryParse<AutomaticChannelPointRewardType>(this.TypeString, out type) && Enum.IsDefined(typeof(AutomaticChannelPointRewardType), type))
                {
                    return type;
                }
                return AutomaticChannelPointRewardType.Unknown;
            }
        }

        [JsonPropertyName("cost")]
        public decimal Cost { get; set; }

        [JsonPropertyName("unlocked_emote")]
        public AutomaticChannelPointUnlockedEmote? UnlockedEmote { get; set; }
    }
}
