/*
 * Maps a bits event: the amount as a decimal and the raw type string. Type converts that string
 * through BitsType.GetType on every read.
 */
using System.Text.Json.Serialization;
using ZennoFen.TwitchAPIs.EventSub;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    public class BitsUsed : Parent
    {
        [JsonPropertyName("bits")]
        public decimal Bits { get; set; }

        [JsonPropertyName("type")]
        public string? _Type { get; set; }

        public BitsType.BType Type
        {
            get
            {
                return BitsType.GetType(_Type);
            }
        }
    }
}
