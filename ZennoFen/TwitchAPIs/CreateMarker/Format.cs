/*
 * Request body with user_id and description, written under those JSON names.
 */
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.CreateMarker
{
    public class Format
    {
        [JsonPropertyName("user_id")]
        public string UserId { get; set; }

        [JsonPropertyName("description")]
        public string Description { get; set; }
    }
}
