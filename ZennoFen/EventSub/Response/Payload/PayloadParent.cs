/*
 * Empty base for the payload classes; it maps no fields itself.
 */
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload
{
    public class PayloadParent
    {
    }
}
