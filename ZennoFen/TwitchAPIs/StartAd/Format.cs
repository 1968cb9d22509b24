/*
 * Request body naming the broadcaster and the ad length as a JSON integer.
 */
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.StartAd
{
    public class Format
    {
        [JsonPropertyName("broadcaster_id")]
        public string BroadcasterId { get; set; }

        [JsonPropertyName("length")]
        public int Length { get; set; }
    }
}
