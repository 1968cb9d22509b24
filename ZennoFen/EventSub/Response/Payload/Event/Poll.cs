/*
 * Maps poll begin, progress and end events, each with title, choice list, bits and channel-point
 * voting settings, and start and end times. Only the end event adds a status and a computed
 * Winner. Each stage has its own pair of voting-setting classes with the same two fields, and each
 * uses its own choice type. Winner scans the end choices and returns the title, or the
 * comma-joined titles, with the highest vote count.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    public class PollBegin : Parent
    {
        [JsonPropertyName("title")]
        public string? Title { get; set; }

        [JsonPropertyName("choices")]
        public List<PollBeginChoice>? Choices { get; set; }

        [JsonPropertyName("bits_voting")]
        public PollBeginBitsVoting? BitsVoting { get; set; }

        [JsonPropertyName("channel_points_voting")]
        public PollBeginCPVoting? ChannelPointsVoting { get; set; }

        [JsonPropertyName("started_at")]
        public string? StartedAt { get; set; }

        [JsonPropertyName("ends_at")]
        public string? EndsAt { get; set; }
    }

    /// <summary>
    /// The voting-setting classes all share this shape: an enabled flag and an integer cost per
    /// vote.
    /// </summary>
    public class PollBeginBitsVoting
    {
        [JsonPropertyName("is_enabled")]
        public bool IsEnabled { get; set; }

        [JsonPropertyName("amount_per_vote")]
        public int AmountPerVote { get; set; }
    }

    public class PollBeginCPVoting
    {
        [JsonPropertyName("is_enabled")]
        public bool IsEnabled { get; set; }

        [JsonPropertyName("amount_per_vote")]
        public int AmountPerVote { get; set; }
    }

    public class PollEnd : Parent
    {
        [JsonPropertyName("title")]
        public string? Title { get; set; }

        [JsonPropertyName("choices")]
        public List<PollEndChoice>? Choices { get; set; }

        [JsonPropertyName("bits_voting")]
        public PollEndBitsVoting? BitsVoting { get; set; }

        [JsonPropertyName("channel_points_voting")]
        public PollEndCPVoting? ChannelPointsVoting { get; set; }

        [JsonPropertyName("started_at")]
        public string? StartedAt { get; set; }

        [JsonPropertyName("ends_at")]
        public string? EndsAt { get; set; }

        [JsonPropertyName("status")]
        public string? Status { get; set; }

        [JsonIgnore]
        public string Winner
        {
            get
            {
                // w gathers the leading title or titles, and v holds the best vote count so far,
                // starting at 0.
                string w = string.Empty;
                decimal v = 0;
                // Choices is iterated directly, so reading Winner while Choices is null throws a
                // NullReferenceException. An empty list returns an empty string.
                foreach (PollEndChoice choice in this.Choices)
                {
                    // A strictly higher count replaces the result and drops any earlier ties. For
                    // titles A, B, C with votes 3, 5, 5, the result goes A, then B, then "B, C".
                    if (v < choice.Votes)
                    {
                        v = choice.Votes;
                        w = choice.Title;
                    }
                    else if (v == choice.Votes)
                    {
                        // The separator is skipped while w is empty, so the first title gets no
                        // leading comma.
                        w += (string.IsNullOrEmpty(w) ? string.Empty : ", ") + choice.Title;
                    }
                }
                return w;
            }
        }
    }

    public class PollEndBitsVoting
    {
        [JsonPropertyName("is_enabled")]
        public bool IsEnabled { get; set; }

        [JsonPropertyName("amount_per_vote")]
        public int AmountPerVote { get; set; }
    }

    public class PollEndCPVoting
    {
        [JsonPropertyName("is_enabled")]
        public bool IsEnabled { get; set; }

        [JsonPropertyName("amount_per_vote")]
        public int AmountPerVote { get; set; }
    }

    public class PollProgress : Parent
    {
        [JsonPropertyName("title")]
        public string? Title { get; set; }

        [JsonPropertyName("choices")]
        public List<PollProgressChoice>? Choices { get; set; }

        [JsonPropertyName("bits_voting")]
        public PollProgressBitsVoting? BitsVoting { get; set; }

        [JsonPropertyName("channel_points_voting")]
        public PollProgressCPVoting? ChannelPointsVoting { get; set; }

        [JsonPropertyName("started_at")]
        public string? StartedAt { get; set; }

        [JsonPropertyName("ends_at")]
        public string? EndsAt { get; set; }
    }

    public class PollProgressBitsVoting
    {
        [JsonPropertyName("is_enabled")]
        public bool IsEnabled { get; set; }

        [JsonPropertyName("amount_per_vote")]
        public int AmountPerVote { get; set; }
    }

    public class PollProgressCPVoting
    {
        [JsonPropertyName("is_enabled")]
        public bool IsEnabled { get; set; }

        [JsonPropertyName("amount_per_vote")]
        public int AmountPerVote { get; set; }
    }
}
