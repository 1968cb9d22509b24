/*
 * Adds the follow time, kept as a raw string, to the shared event fields.
 */
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    public class Follow : Parent
    {
        [JsonPropertyName("followed_at")]
        public string? FollowedAt { get; set; }
    }
}
