/*
 * PowerUpList reads a reply's "data" array into PowerUpLine entries that keep only id and title;
 * other keys are skipped when reading.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.CustomPowerUp
{
    public class PowerUpList
    {
        [JsonPropertyName("data")]
        public List<PowerUpLine> Data { get; set; }
    }

    public class PowerUpLine
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }
    }
}
