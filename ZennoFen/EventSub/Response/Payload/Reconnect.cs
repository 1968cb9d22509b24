/*
 * Reconnect reads its session section as SessionPayload. ReconnectPayload maps a session-shaped
 * object with id, status, connection time, keepalive timeout and reconnect URL.
 */
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload
{
    public class Reconnect : PayloadParent
    {
        [JsonPropertyName("session")]
        public SessionPayload? Session { get; set; }
    }

    public class ReconnectPayload
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("status")]
        public string? Status { get; set; }

        [JsonPropertyName("connected_at")]
        public string? ConnectedAt { get; set; }

        /// <summary>
        /// Nullable, so a missing timeout stays null instead of becoming 0.
        /// </summary>
        [JsonPropertyName("keepalive_timeout_seconds")]
        public int? KeepaliveTimeoutSeconds { get; set; }

        [JsonPropertyName("reconnect_url")]
        public string? ReconnectUrl { get; set; }
    }
}
