/*
 * Maps the welcome payload, whose session section gives the session id, status, connection time
 * and reconnect URL as strings, and the keepalive timeout as a nullable int.
 */
using System.Text.Json.Serialization;
using ZennoFen.EventSub.Response.Payload.Event;

namespace ZennoFen.EventSub.Response.Payload
{
    public class SessionWelcome : PayloadParent
    {
        [JsonPropertyName("session")]
        public SessionPayload? Session { get; set; }
    }

    public class SessionPayload
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("status")]
        public string? Status { get; set; }

        [JsonPropertyName("connected_at")]
        public string? ConnectedAt { get; set; }

        /// <summary>
        /// Null when absent rather than 0, so a missing timeout can be told apart from zero.
        /// </summary>
        [JsonPropertyName("keepalive_timeout_seconds")]
        public int? KeepaliveTimeoutSeconds { get; set; }

        [JsonPropertyName("reconnect_url")]
        public string? ReconnectUrl { get; set; }
    }
}
