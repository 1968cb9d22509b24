/*
 * Maps a prediction start event: title, id, start time, outcome list and lock time. The lock time
 * defaults to an empty string, while the other fields stay null when absent.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    public class PredictionBegin : Parent
    {
        [JsonPropertyName("title")]
        public string? Title { get; set; }

        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("started_at")]
        public string? StartedAt { get; set; }

        [JsonPropertyName("outcomes")]
        public List<PredictionBeginOutcome>? Outcomes { get; set; }

        [JsonPropertyName("locks_at")]
        public string LocksAt { get; set; } = string.Empty;
    }
}
