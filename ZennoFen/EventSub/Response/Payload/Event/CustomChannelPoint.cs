/*
 * Maps a custom reward redemption: id, status and redemption time as raw strings, and the nested
 * reward object. The viewer's input defaults to empty rather than null when absent.
 */
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    public class CustomChannelPoint : Parent
    {
        [JsonPropertyName("redeemed_at")]
        public string? RedeemedAt { get; set; }

        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("status")]
        public string? Status { get; set; }

        [JsonPropertyName("reward")]
        public CustomChannelPointReward? Reward { get; set; }

        [JsonPropertyName("user_input")]
        public string UserInput { get; set; } = string.Empty;
    }
}
