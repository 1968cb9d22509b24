/*
 * Maps hype train events in two families. Begin, progress and end classes build on HypeParent,
 * which holds id, total, level, start time, the golden-kappa flag and the top contributions. V2
 * classes for the same three stages build on HypeParentV2. HypeContribution describes one
 * contributor (id, login, name, raw type string and amount) and serves both in the top list and as
 * the last contribution. Timestamps stay raw strings and amounts are decimals.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    public class HypeParent : Parent
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("total")]
        public decimal Total { get; set; }

        [JsonPropertyName("level")]
        public int Level { get; set; }

        [JsonPropertyName("started_at")]
        public string? StartedAt { get; set; }

        [JsonPropertyName("is_golden_kappa_train")]
        public bool IsGoldenKappaTrain { get; set; }

        /// <summary>
        /// Left null when the field is absent; it is not defaulted to an empty list.
        /// </summary>
        [JsonPropertyName("top_contributions")]
        public List<HypeContribution>? TopContributions { get; set; }
    }

    /// <summary>
    /// HypeContribution does not derive from Parent, so it has no broadcaster fields, and its user
    /// fields are nullable instead of defaulting to empty.
    /// </summary>
    public class HypeContribution
    {
        [JsonPropertyName("user_id")]
        public string? UserId { get; set; }

        [JsonPropertyName("user_login")]
        public string? UserLogin { get; set; }

        [JsonPropertyName("user_name")]
        public string? UserName { get; set; }

        [JsonPropertyName("type")]
        public string? Type { get; set; }

        [JsonPropertyName("total")]
        public decimal Total { get; set; }
    }

    /// <summary>
    /// Begin and progress carry progress, goal, expiry and last contribution on top of the shared
    /// fields.
    /// </summary>
    public class HypeBegin : HypeParent
    {
        [JsonPropertyName("progress")]
        public decimal Progress { get; set; }

        [JsonPropertyName("goal")]
        public decimal Goal { get; set; }

        [JsonPropertyName("expires_at")]
        public string? ExpiresAt { get; set; }

        [JsonPropertyName("last_contribution")]
        public HypeContribution? LastContribution { get; set; }
    }

    /// <summary>
    /// Has the same extra fields as HypeBegin plus the all-time-high level and total. Both are
    /// decimals, while Level on HypeParent is an int.
    /// </summary>
    public class HypeBeginV2 : HypeParentV2
    {
        [JsonPropertyName("progress")]
        public decimal Progress { get; set; }

        [JsonPropertyName("goal")]
        public decimal Goal { get; set; }

        [JsonPropertyName("expires_at")]
        public string? ExpiresAt { get; set; }

        [JsonPropertyName("last_contribution")]
        public HypeContribution? LastContribution { get; set; }

        [JsonPropertyName("all_time_high_level")]
        public decimal AllTimeHighLevel { get; set; }

        [JsonPropertyName("all_time_high_total")]
        public decimal AllTimeHighTotal { get; set; }
    }

    public class HypeProgress : HypeParent
    {
        [JsonPropertyName("progress")]
        public decimal Progress { get; set; }

        [JsonPropertyName("goal")]
        public decimal Goal { get; set; }

        [JsonPropertyName("expires_at")]
        public string? ExpiresAt { get; set; }

        [JsonPropertyName("last_contribution")]
        public HypeContribution? LastContribution { get; set; }
    }

    /// <summary>
    /// Unlike HypeProgress, this class maps no last_contribution, so that field is not read into
    /// it.
    /// </summary>
    public class HypeProgressV2 : HypeParentV2
    {
        [JsonPropertyName("progress")]
        public decimal Progress { get; set; }

        [JsonPropertyName("goal")]
        public decimal Goal { get; set; }

        [JsonPropertyName("expires_at")]
        public string? ExpiresAt { get; set; }
    }

    /// <summary>
    /// End classes record the end and cooldown-end times in place of progress, goal, expiry and
    /// last contribution.
    /// </summary>
    public class HypeEnd : HypeParent
    {
        [JsonPropertyName("ended_at")]
        public string? EndedAt { get; set; }

        [JsonPropertyName("cooldown_ends_at")]
        public string? CooldownEndsAt { get; set; }
    }

    public class HypeEndV2 : HypeParentV2
    {
        [JsonPropertyName("ended_at")]
        public string? EndedAt { get; set; }

        [JsonPropertyName("cooldown_ends_at")]
        public string? CooldownEndsAt { get; set; }
    }
}
