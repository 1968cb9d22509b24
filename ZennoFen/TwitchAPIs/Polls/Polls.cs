/*
 * Models polls: Polls reads a page of SinglePoll entries, Creater is the body for a new poll built
 * from its choice strings, and StatusUpdater is the body that ends one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.Polls
{
    public class Polls
    {
        [JsonPropertyName("data")]
        public List<SinglePoll> Data { get; set; } = new List<SinglePoll>();

        [JsonPropertyName("pagination")]
        public TwitchAPIPagination Pagination { get; set; } = new TwitchAPIPagination();
    }

    public class SinglePoll
    {
        [JsonPropertyName("id")]
        public string PollId { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonPropertyName("status")]
        public string Status { get; set; }
    }

    public class ChoiceTitle
    {
        [JsonPropertyName("title")]
        public string Title { get; set; }
    }

    /// <summary>
    /// Body of a new poll.
    /// </summary>
    public class Creater
    {
        /// <summary>
        /// Each string becomes a ChoiceTitle in the same order, so {"Yes","No"} gives
        /// [{"title":"Yes"},{"title":"No"}]. A null array throws ArgumentNullException, and the
        /// other fields are set after construction.
        /// </summary>
        public Creater(string[] choices)
        {
            Choices = choices.Select(x => new ChoiceTitle() { Title = x }).ToList();
        }

        [JsonPropertyName("broadcaster_id")]
        public string BroadcasterId { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonPropertyName("choices")]
        public List<ChoiceTitle> Choices { get; set; }

        [JsonPropertyName("duration")]
        public decimal Duration { get; set; }

        [JsonPropertyName("channel_points_voting_enabled")]
        public bool ChannelPointsVotingEnabled { get; set; }

        [JsonPropertyName("channel_points_per_vote")]
        public decimal ChannelPointsPerVote { get; set; }
    }

    /// <summary>
    /// With default serializer options the enum goes out as its number, TERMINATED as 0 and
    /// ARCHIVED as 1. Its name is written only if the options in use carry a
    /// JsonStringEnumConverter.
    /// </summary>
    public class StatusUpdater
    {
        public enum StatusList { TERMINATED, ARCHIVED }

        [JsonPropertyName("broadcaster_id")]
        public string BroadcasterId { get; set; }

        [JsonPropertyName("id")]
        public string PollId { get; set; }

        [JsonPropertyName("status")]
        public StatusList Status { get; set; }
    }
}
