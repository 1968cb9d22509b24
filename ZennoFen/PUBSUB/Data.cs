/*
 * Defines the data shapes for Twitch PubSub traffic. A Frame is the outer envelope, and its
 * FrameData carries the topic name and the topic's message as text that holds JSON of its own.
 * ChannelPoint and Subscription each pair that FrameData with a typed form of the message,
 * ChannelPointMessage or SubscriptionMessage, whose JSON names fit their topic. PUBSUBError holds
 * a message and an exception.
 */
using System;
using System.Text.Json.Serialization;

namespace ZennoFen.PUBSUB
{
    /// <summary>
    /// The topics a client can listen to; combine them to ask for several at once.
    /// </summary>
    [Flags]
    public enum Topic
    {
        /// <summary>
        /// The values are powers of two, so they combine without overlap: ChannelPoints |
        /// ChannelSubscription is 3, and a further topic would take 4.
        /// </summary>
        ChannelPoints = 1,
        ChannelSubscription = 2
    }

    public class PUBSUBError
    {
        /// <summary>
        /// Neither property has a default, so each stays null unless set.
        /// </summary>
        public string Message { get; set; }
        public Exception Exception { get; set; }
    }

    /// <summary>
    /// One PubSub frame: {"type":…, "nonce":…, "error":…, "data":{"topic":…, "message":"…"}}.
    /// </summary>
    public class Frame
    {
        [JsonPropertyName("type")]
        public string Type { get; set; }

        [JsonPropertyName("nonce")]
        public string Nonce { get; set; }

        [JsonPropertyName("error")]
        public string Error { get; set; }

        [JsonPropertyName("data")]
        public FrameData Data { get; set; }
    }

    public class FrameData
    {
        [JsonPropertyName("topic")]
        public string Topic { get; set; }

        /// <summary>
        /// The topic's own JSON, as text.
        /// </summary>
        [JsonPropertyName("message")]
        public string Message { get; set; }
    }

    /// <summary>
    /// A channel point reward redeemed (topic channel-points-channel-v1).
    /// </summary>
    public class ChannelPoint
    {
        /// <summary>
        /// Data keeps the frame data as received, and Analyzed holds the typed ChannelPointMessage;
        /// nothing in this class links the two, so each is set on its own.
        /// </summary>
        public FrameData Data { get; set; }
        public ChannelPointMessage Analyzed { get; set; }
    }

    public class ChannelPointMessage
    {
        [JsonPropertyName("type")]
        public string Type { get; set; }

        [JsonPropertyName("data")]
        public ChannelPointData Data { get; set; }
    }

    public class ChannelPointData
    {
        [JsonPropertyName("redemption")]
        public Redemption Redemption { get; set; }
    }

    public class Redemption
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("user")]
        public RedemptionUser User { get; set; }

        [JsonPropertyName("reward")]
        public RedemptionReward Reward { get; set; }

        /// <summary>
        /// Defaults to an empty string, so a redemption without user_input gives "" rather than
        /// null.
        /// </summary>
        [JsonPropertyName("user_input")]
        public string UserInput { get; set; } = string.Empty;
    }

    public class RedemptionUser
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("login")]
        public string Login { get; set; }

        [JsonPropertyName("display_name")]
        public string DisplayName { get; set; }
    }

    public class RedemptionReward
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }
    }

    /// <summary>
    /// A subscription event (topic channel-subscribe-events-v1).
    /// </summary>
    public class Subscription
    {
        public FrameData Data { get; set; }
        public SubscriptionMessage Analyzed { get; set; }
    }

    /// <summary>
    /// A static holder, so the enum is written Subsc.EventType wherever it is used.
    /// </summary>
    public static class Subsc
    {
        /// <summary>
        /// The "context" of a subscription event.
        /// </summary>
        public enum EventType { Sub, Resub, SubGift, ReSubGift, AnonSubGift, AnonReSubGift }
    }

    public class SubscriptionMessage
    {
        [JsonPropertyName("user_name")]
        public string UserName { get; set; } = string.Empty;

        [JsonPropertyName("display_name")]
        public string DisplayName { get; set; } = string.Empty;

        [JsonPropertyName("user_id")]
        public string UserId { get; set; } = string.Empty;

        [JsonPropertyName("sub_plan")]
        public string SubTier { get; set; } = string.Empty;

        [JsonPropertyName("sub_plan_name")]
        public string SubPlanName { get; set; } = string.Empty;

        [JsonPropertyName("cumulative_months")]
        public int CumulativeMonths { get; set; }

        /// <summary>
        /// Has no default, so it stays null when context is absent, and EventType then reports Sub.
        /// </summary>
        [JsonPropertyName("context")]
        public string Context { get; set; }

        /// <summary>
        /// Computed from Context on every read and skipped by the serializer.
        /// </summary>
        [JsonIgnore]
        public Subsc.EventType EventType
        {
            get
            {
                // Matches are ordinal and case-sensitive: "resubgift" gives ReSubGift, while
                // "sub", null, "ReSub" or any unlisted text all fall to Sub.
                switch (Context)
                {
                    case "resub": return Subsc.EventType.Resub;
                    case "subgift": return Subsc.EventType.SubGift;
                    case "resubgift": return Subsc.EventType.ReSubGift;
                    case "anonsubgift": return Subsc.EventType.AnonSubGift;
                    case "anonresubgift": return Subsc.EventType.AnonReSubGift;
                    default: return Subsc.EventType.Sub;
                }
            }
        }

        /// <summary>
        /// Starts as an empty SubMessage, so SubMessage.Message reads "" when sub_message is
        /// absent; a JSON null would still replace it with null.
        /// </summary>
        [JsonPropertyName("sub_message")]
        public SubMessage SubMessage { get; set; } = new SubMessage();

        /// <summary>
        /// The recipient fields default to empty strings and stay that way when the JSON has no
        /// recipient.
        /// </summary>
        [JsonPropertyName("recipient_id")]
        public string RecipientId { get; set; } = string.Empty;

        [JsonPropertyName("recipient_user_name")]
        public string RecipientUserName { get; set; } = string.Empty;

        [JsonPropertyName("recipient_display_name")]
        public string RecipientDisplayName { get; set; } = string.Empty;
    }

    public class SubMessage
    {
        [JsonPropertyName("message")]
        public string Message { get; set; } = string.Empty;
    }
}
