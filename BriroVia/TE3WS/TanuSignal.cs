/*
 * A JSON message carrying a Signal string, null until set, with Type defaulting to "Signal".
 */
using System.Text.Json.Serialization;

namespace BriroVia.TE3WS
{
    public class TanuSignal
    {
        [JsonPropertyName("Signal")]
        public string Signal { get; set; }
        [JsonPropertyName("Type")]
        public string Type { get; set; } = "Signal";
    }
}
