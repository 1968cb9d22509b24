using System.Collections.Generic;
using System.Text.Json.Serialization;
using ZennoFen.TwitchAPIs.GlobalEmotes;

namespace ZennoFen.TwitchAPIs.ChannelEmotes
{
    /// <summary>
    /// A channel's emotes have the global emotes' fields (and a few more not read here).
    /// </summary>
    public class ChannelEmotes
    {
        [JsonPropertyName("data")]
        public List<GlobalEmoteLine> Data { get; set; }

        [JsonPropertyName("template")]
        public string Template { get; set; }
    }
}
