/*
 * Request body holding only the message text.
 */
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.Wisper
{
    public class Format
    {
        [JsonPropertyName("message")]
        public string Message { get; set; }
    }
}
