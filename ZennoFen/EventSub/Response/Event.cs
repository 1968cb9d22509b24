/*
 * Message shape with the shared metadata from Parent plus a payload whose event section is
 * deserialized as T.
 */
using System.Text.Json.Serialization;
using ZennoFen.EventSub.Response.Payload.Event;
using ZennoFen.EventSub.Response.Payload;

namespace ZennoFen.EventSub.Response
{
    public class Event<T> : Parent where T : Payload.Event.Parent
    {
        [JsonPropertyName("payload")]
        public EventPayload<T>? Payload { get; set; }
    }
}
