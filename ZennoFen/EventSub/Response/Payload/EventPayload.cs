/*
 * Payload holding a subscription descriptor and an event body deserialized as the caller-chosen T,
 * which must derive from the event base class. EventSubscription keeps the id, status and raw type
 * string. Its Type is a read-only conversion through GetSubType.Get that JSON skips.
 */
using System.Text.Json.Serialization;
using ZennoFen.EventSub.Response.Payload.Event;
using ZennoFen.TwitchAPIs.EventSub;

namespace ZennoFen.EventSub.Response.Payload
{
    public class EventPayload<T> : PayloadParent where T : Event.Parent
    {
        [JsonPropertyName("subscription")]
        public EventSubscription? Subscription { get; set; }

        [JsonPropertyName("event")]
        public T? Event { get; set; }
    }

    public class EventSubscription
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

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
