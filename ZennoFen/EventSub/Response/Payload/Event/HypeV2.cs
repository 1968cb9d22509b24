/*
 * Holds the fields shared by version 2 hype train events, read from their snake_case JSON names.
 * StartedAt stays as raw text, TopContributions is null when the list is absent, and IsSharedTrain
 * reads false when is_shared_train is missing.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    /// <summary>
    /// Fields shared by the version 2 hype train events.
    /// </summary>
    public class HypeParentV2 : Parent
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("total")]
        public decimal Total { get; set; }

        [JsonPropertyName("level")]
        public int Level { get; set; }

        [JsonPropertyName("started_at")]
        public string? StartedAt { get; set; }

        [JsonPropertyName("top_contributions")]
        public List<HypeContribution>? TopContributions { get; set; }

        [JsonPropertyName("type")]
        public string? Type { get; set; }

        [JsonPropertyName("is_shared_train")]
        public bool IsSharedTrain { get; set; }
    }
}
