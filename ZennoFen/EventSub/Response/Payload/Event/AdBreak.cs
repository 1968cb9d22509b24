/*
 * Maps the ad-break event body: duration in seconds, start time as a raw string, and the automatic
 * flag, which is false when absent.
 */
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    public class AdBreak : Parent
    {
        [JsonPropertyName("duration_seconds")]
        public int DurationSeconds { get; set; }

        [JsonPropertyName("started_at")]
        public string? StartedAt { get; set; }

        [JsonPropertyName("is_automatic")]
        public bool IsAutomatic { get; set; } = false;
    }
}
