/*
 * Adds nothing to Parent, so deserializing into it reads only the metadata.
 */
using System.Text.Json.Serialization;
using ZennoFen.EventSub.Response.Payload;
using ZennoFen.EventSub.Response.Payload.Event;

namespace ZennoFen.EventSub.Response
{
    public class Analyze : Parent
    {
    }
}
