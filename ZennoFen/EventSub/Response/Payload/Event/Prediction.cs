/*
 * Models prediction progress, lock and end events. All three list their outcomes with
 * PredictionBeginOutcome, and the end event adds the winning outcome id and a status, which Winner
 * joins to give the winning title.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    public class PredictionProgress : Parent
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("title")]
        public string? Title { get; set; }

        [JsonPropertyName("outcomes")]
        public List<PredictionBeginOutcome>? Outcomes { get; set; }
    }

    public class PredictionLock : Parent
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("title")]
        public string? Title { get; set; }

        [JsonPropertyName("outcomes")]
        public List<PredictionBeginOutcome>? Outcomes { get; set; }
    }

    public class PredictionEnd : Parent
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("title")]
        public string? Title { get; set; }

        [JsonPropertyName("winning_outcome_id")]
        public string? WinningOutcomeId { get; set; }

        [JsonPropertyName("outcomes")]
        public List<PredictionBeginOutcome>? Outcomes { get; set; }

        /// <summary>
        /// "resolved", "canceled".
        /// </summary>
        [JsonPropertyName("status")]
        public string? Status { get; set; }

        /// <summary>
        /// Title of the winning outcome; empty when there is none.
        /// </summary>
        [JsonIgnore]
        public string Winner
        {
            get
            {
                // For example, outcomes a/Yes and b/No with WinningOutcomeId b give No. Null
                // Outcomes, no matching id or a null Title all fall through ?? to an empty string,
                // and with duplicate ids the first match wins. JsonIgnore keeps the property out
                // of JSON reading and writing.
                return Outcomes?.FirstOrDefault(x => x.Id == WinningOutcomeId)?.Title ?? string.Empty;
            }
        }
    }
}
