/*
 * Models predictions: Predictions reads a page of SinglePrediction entries with their outcomes,
 * Creater is the body for a new prediction built from its outcome titles, and StatusUpdater is the
 * body that changes one's state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.Predictions
{
    public class Predictions
    {
        [JsonPropertyName("data")]
        public List<SinglePrediction> Data { get; set; } = new List<SinglePrediction>();

        [JsonPropertyName("pagination")]
        public TwitchAPIPagination Pagination { get; set; } = new TwitchAPIPagination();
    }

    public class SinglePrediction
    {
        [JsonPropertyName("id")]
        public string PredictionId { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }

        /// <summary>
        /// Null when the reply has no winning_outcome_id; otherwise compare it with the OutcomeId
        /// values in Outcomes.
        /// </summary>
        [JsonPropertyName("winning_outcome_id")]
        public string WinningOutcomeId { get; set; }

        [JsonPropertyName("outcomes")]
        public List<Outcome> Outcomes { get; set; } = new List<Outcome>();

        [JsonPropertyName("status")]
        public string Status { get; set; }
    }

    public class Outcome
    {
        [JsonPropertyName("id")]
        public string OutcomeId { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonPropertyName("color")]
        public string Color { get; set; }
    }

    public class OutcomeTitle
    {
        [JsonPropertyName("title")]
        public string Title { get; set; }
    }

    /// <summary>
    /// Body of a new prediction.
    /// </summary>
    public class Creater
    {
        /// <summary>
        /// Each title becomes an OutcomeTitle in the same order, so {"Red","Blue"} gives two
        /// outcomes. A null array throws ArgumentNullException, and the other fields are set
        /// afterwards.
        /// </summary>
        public Creater(string[] outcomes)
        {
            Outcomes = outcomes.Select(x => new OutcomeTitle() { Title = x }).ToList();
        }

        [JsonPropertyName("broadcaster_id")]
        public string BroadcasterId { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonPropertyName("outcomes")]
        public List<OutcomeTitle> Outcomes { get; set; }

        [JsonPropertyName("prediction_window")]
        public decimal PredictionWindow { get; set; }
    }

    /// <summary>
    /// Body that locks, resolves or cancels a prediction; the winner is sent only when set.
    /// </summary>
    public class StatusUpdater
    {
        /// <summary>
        /// Under default serializer options these go out as numbers (RESOLVED 0, CANCELED 1, LOCKED
        /// 2) unless the options in use carry a JsonStringEnumConverter.
        /// </summary>
        public enum StatusList { RESOLVED, CANCELED, LOCKED }

        [JsonPropertyName("broadcaster_id")]
        public string BroadcasterId { get; set; }

        [JsonPropertyName("id")]
        public string PredictionId { get; set; }

        [JsonPropertyName("status")]
        public StatusList Status { get; set; }

        /// <summary>
        /// For a LOCKED or CANCELED update left null, the body holds just broadcaster_id, id and
        /// status.
        /// </summary>
        [JsonPropertyName("winning_outcome_id")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string WinningOutcomeId { get; set; }
    }
}
