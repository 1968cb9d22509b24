/*
 * Defines the base message type, which carries only the metadata object, and the metadata fields
 * mapped from snake_case JSON names. Type is not stored: it is recomputed from the
 * subscription_type string through GetSubType.Get on every read and is skipped by JSON, so only
 * the raw string is read or written.
 */
using System.Text.Json.Serialization;
using ZennoFen.TwitchAPIs.EventSub;

namespace ZennoFen.EventSub.Response
{
    public class Parent
    {
        [JsonPropertyName("metadata")]
        public Metadata? Metadata { get; set; }
    }

    public class Metadata
    {
        [JsonPropertyName("message_id")]
        public string? MessageId { get; set; }

        [JsonPropertyName("message_type")]
        public string? MessageType { get; set; }

        [JsonPropertyName("message_timestamp")]
        public string? MessageTimestamp { get; set; }

        [JsonPropertyName("subscription_type")]
        public string? SubscriptionType { get; set; }

        [JsonIgnore]
        public SubscriptionType Type
        {
            get
            {
                return GetSubType.Get(SubscriptionType);
            }
        }

        /// <summary>
        /// Defaults to an empty string rather than null when absent, unlike the other metadata
        /// strings.
        /// </summary>
        [JsonPropertyName("subscription_version")]
        public string SubscriptionVersion { get; set; } = string.Empty;
    }
}
