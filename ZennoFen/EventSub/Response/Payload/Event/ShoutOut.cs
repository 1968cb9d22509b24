/*
 * Models the shoutout-received, stream-online and stream-offline events. Timestamps stay as raw
 * text, and ViewerCount is a decimal that is 0 when absent.
 */
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    /// <summary>
    /// Another broadcaster shouted this channel out.
    /// </summary>
    public class ShoutOutReceive : Parent
    {
        [JsonPropertyName("from_broadcaster_user_id")]
        public string? FromBroadcasterUserId { get; set; }

        [JsonPropertyName("from_broadcaster_user_login")]
        public string? FromBroadcasterUserLogin { get; set; }

        [JsonPropertyName("from_broadcaster_user_name")]
        public string? FromBroadcasterUserName { get; set; }

        [JsonPropertyName("viewer_count")]
        public decimal ViewerCount { get; set; }

        [JsonPropertyName("started_at")]
        public string? StartedAt { get; set; }
    }

    public class StreamOnline : Parent
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("type")]
        public string? Type { get; set; }

        [JsonPropertyName("started_at")]
        public string? StartedAt { get; set; }
    }

    /// <summary>
    /// Declares no fields of its own, so an offline event carries only what Parent defines.
    /// </summary>
    public class StreamOffline : Parent
    {
    }
}
