/*
 * A message with the shared metadata plus a payload whose subscription section is read through
 * RevocationPayload.
 */
using System.Text.Json.Serialization;
using ZennoFen.EventSub.Response.Payload;
using ZennoFen.EventSub.Response.Payload.Event;

namespace ZennoFen.EventSub.Response
{
    public class Revocation : Parent
    {
        [JsonPropertyName("payload")]
        public RevocationPayload? Payload { get; set; }
    }
}
