/*
 * Holds the choice and outcome items listed inside poll and prediction events. The begin shapes
 * carry only an id and a title, and predictions add a color. Progress and end choices also carry a
 * decimal vote count, which stays 0 when votes is absent. PredictionBeginOutcome is reused by
 * every prediction event.
 */
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    public class PollBeginChoice
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("title")]
        public string? Title { get; set; }
    }

    public class PollProgressChoice
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("title")]
        public string? Title { get; set; }

        [JsonPropertyName("votes")]
        public decimal Votes { get; set; }
    }

    public class PollEndChoice
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("title")]
        public string? Title { get; set; }

        [JsonPropertyName("votes")]
        public decimal Votes { get; set; }
    }

    public class PredictionBeginOutcome
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("title")]
        public string? Title { get; set; }

        [JsonPropertyName("color")]
        public string? Color { get; set; }
    }
}
