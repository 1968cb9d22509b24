/*
 * A JSON message whose Type defaults to "CommandList" and whose Commands list starts empty rather
 * than null.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace BriroVia.TE3WS
{
    public class CommandList
    {
        [JsonPropertyName("Type")]
        public string Type { get; set; } = "CommandList";
        [JsonPropertyName("Commands")]
        public List<string> Commands { get; set; } = new List<string>();
    }
}
