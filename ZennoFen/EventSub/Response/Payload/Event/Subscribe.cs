/*
 * Models the three subscription events: a new sub, a gifted batch, and a resub message with its
 * text. Each one exposes the wire field tier as SubTier, and counts are decimals.
 */
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    public class Subscribe : Parent
    {
        [JsonPropertyName("tier")]
        public string? SubTier { get; set; }

        [JsonPropertyName("is_gift")]
        public bool IsGift { get; set; }
    }

    public class SubscribeGift : Parent
    {
        [JsonPropertyName("tier")]
        public string? SubTier { get; set; }

        [JsonPropertyName("total")]
        public decimal Total { get; set; }

        /// <summary>
        /// Nullable, so an absent or null cumulative_total stays null instead of becoming 0, which
        /// keeps it apart from a real zero; StreakMonths below works the same way.
        /// </summary>
        [JsonPropertyName("cumulative_total")]
        public decimal? CumulativeTotal { get; set; }

        [JsonPropertyName("is_anonymous")]
        public bool IsAnonymous { get; set; }
    }

    public class SubscribeMessage : Parent
    {
        [JsonPropertyName("tier")]
        public string? SubTier { get; set; }

        [JsonPropertyName("message")]
        public SubscribeMessageText? Message { get; set; }

        [JsonPropertyName("cumulative_months")]
        public decimal CumulativeMonths { get; set; }

        [JsonPropertyName("streak_months")]
        public decimal? StreakMonths { get; set; }
    }

    public class SubscribeMessageText
    {
        [JsonPropertyName("text")]
        public string? Text { get; set; }
    }
}
