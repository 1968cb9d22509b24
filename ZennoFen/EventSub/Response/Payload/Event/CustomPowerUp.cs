/*
 * Maps a custom power-up redemption: id, status and redemption time as raw strings, and the nested
 * power-up object. The viewer's input defaults to empty rather than null when absent.
 */
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    public class CustomPowerUp : Parent
    {
        [JsonPropertyName("redeemed_at")]
        public string? RedeemedAt { get; set; }

        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("status")]
        public string? Status { get; set; }

        [JsonPropertyName("custom_power_up")]
        public CustomPowerUpField? PowerUp { get; set; }

        [JsonPropertyName("user_input")]
        public string UserInput { get; set; } = string.Empty;
    }
}
