using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.Announce
{
    /// <summary>
    /// Announcement colours, spelled as Twitch expects them.
    /// </summary>
    public enum Color
    {
        primary, blue, green, orange, purple
    }

    public class Format
    {
        [JsonPropertyName("message")]
        public string Message { get; set; }

        [JsonPropertyName("color")]
        public Color Color { get; set; }
    }
}
