/*
 * A message with the shared metadata plus a payload that carries the session details through
 * SessionWelcome.
 */
using System.Text.Json.Serialization;
using ZennoFen.EventSub.Response.Payload;
using ZennoFen.EventSub.Response.Payload.Event;

namespace ZennoFen.EventSub.Response
{
    public class Welcome : Parent
    {
        [JsonPropertyName("payload")]
        public SessionWelcome? Payload { get; set; }
    }
}
