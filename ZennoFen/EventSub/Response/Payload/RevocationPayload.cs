/*
 * Maps a revocation payload whose subscription section carries a status and a raw type string.
 * Type converts that string through GetSubType.Get on every read and is not serialized.
 */
using System.Text.Json.Serialization;
using ZennoFen.TwitchAPIs.EventSub;

namespace ZennoFen.EventSub.Response.Payload
{
    public class RevocationPayload : PayloadParent
    {
        [JsonPropertyName("subscription")]
        public PayloadSubscription? Subscription { get; set; }
    }

    public class PayloadSubscription
    {
        [JsonPropertyName("status")]
        public string? Status { get; set; }

        [JsonPropertyName("type")]
        public string? TypeString { get; set; }

        [JsonIgnore]
        public SubscriptionType Type
        {
            get
            {
                return GetSubType.Get(TypeString);
            }
        }
    }
}
