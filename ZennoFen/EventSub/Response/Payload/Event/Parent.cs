/*
 * Base for every event body, holding broadcaster and user identity fields mapped from snake_case
 * JSON. Broadcaster fields stay null when absent, while the user fields default to empty strings,
 * so a body without user_id reads UserId as "" rather than null.
 */
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    public class Parent
    {
        [JsonPropertyName("broadcaster_user_id")]
        public string? BroadcasterUserId { get; set; }

        [JsonPropertyName("broadcaster_user_name")]
        public string? BroadcasterUserName { get; set; }

        [JsonPropertyName("broadcaster_user_login")]
        public string? BroadcasterUserLogin { get; set; }

        [JsonPropertyName("user_id")]
        public string UserId { get; set; } = string.Empty;

        [JsonPropertyName("user_name")]
        public string UserName { get; set; } = string.Empty;

        [JsonPropertyName("user_login")]
        public string UserLogin { get; set; } = string.Empty;
    }
}
