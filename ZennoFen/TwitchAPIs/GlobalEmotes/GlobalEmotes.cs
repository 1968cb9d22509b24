using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.GlobalEmotes
{
    public class GlobalEmotes
    {
        [JsonPropertyName("data")]
        public List<GlobalEmoteLine> Data { get; set; }

        /// <summary>
        /// Image URL with {{id}}, {{format}}, {{theme_mode}} and {{scale}} placeholders.
        /// </summary>
        [JsonPropertyName("template")]
        public string Template { get; set; }
    }

    /// <summary>
    /// Lower-cased, these names are Twitch's "static" and "animated".
    /// </summary>
    public enum Format { Static, Animated }

    public enum Scale { Url1x, Url2x, Url4x }

    /// <summary>
    /// Lower-cased, these names are Twitch's "light" and "dark".
    /// </summary>
    public enum ThemeMode { Light, Dark }
}
