/*
 * Models automatic channel point redemptions that arrive as EventSub events, plus small shapes for
 * unlocked emotes, custom rewards and custom power-ups. System.Text.Json fills each property from
 * the snake_case name in its JsonPropertyName attribute. Numbers are read into decimal, and absent
 * fields leave nulls or zeros.
 */
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    /// <summary>
    /// An automatic (built-in) channel point reward was redeemed.
    /// </summary>
    public class AutomaticChannelPoint : Parent
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("reward")]
        public AutomaticChannelPointReward? Reward { get; set; }

        /// <summary>
        /// Defaults to an empty string, so a payload without user_input gives "" rather than null;
        /// a JSON null still sets null.
        /// </summary>
        [JsonPropertyName("user_input")]
        public string UserInput { get; set; } = string.Empty;

        [JsonPropertyName("redeemed_at")]
        public string? RedeemedAt { get; set; }
    }

    /// <summary>
    /// Twitch's reward type names, matched case-sensitively.
    /// </summary>
    public enum AutomaticChannelPointRewardType
    {
        /// <summary>
        /// Unknown is listed first, so it is the enum's default value 0; the other members are
        /// spelled exactly like the text on the wire.
        /// </summary>
        Unknown,
        celebration,
        single_message_bypass_sub_mode,
        random_sub_emote_unlock,
        chosen_sub_emote_unlock,
        chosen_modified_sub_emote_unlock,
        send_highlighted_message,
        message_effect,
        gigantify_an_emote
    }

    public class AutomaticChannelPointUnlockedEmote
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("name")]
        public string? Name { get; set; }
    }

    public class CustomChannelPointReward
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("title")]
        public string? Title { get; set; }

        /// <summary>
        /// A missing cost leaves 0.
        /// </summary>
        [JsonPropertyName("cost")]
        public decimal Cost { get; set; }

        [JsonPropertyName("prompt")]
        public string? Prompt { get; set; }
    }

    public class CustomPowerUpField
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("title")]
        public string? Title { get; set; }

        [JsonPropertyName("bits")]
        public decimal Bits { get; set; }
    }
}
