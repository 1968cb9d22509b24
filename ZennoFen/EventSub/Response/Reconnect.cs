/*
 * A message with the shared metadata plus a payload read as the payload-namespace Reconnect class.
 */
using System.Text.Json.Serialization;
using ZennoFen.EventSub.Response.Payload;
using ZennoFen.EventSub.Response.Payload.Event;

namespace ZennoFen.EventSub.Response
{
    public class Reconnect : Parent
    {
        /// <summary>
        /// The Payload. prefix selects the payload class of the same name, not this class.
        /// </summary>
        [JsonPropertyName("payload")]
        public Payload.Reconnect? Payload { get; set; }
    }
}
