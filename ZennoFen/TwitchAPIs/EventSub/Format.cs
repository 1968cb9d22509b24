/*
 * Defines the JSON request body for an EventSub subscription: the type string, version, a
 * condition object of type T and the transport. The three condition bases differ only in which id
 * fields they serialise, and each constructor copies its one argument into all of them. Setting
 * Type stores the matching string and picks the version in the same step, so Version must be
 * assigned after Type if it needs a different value.
 */
using System;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.EventSub
{
    public class ConditionParent { }

    public class ConditionB : ConditionParent
    {
        [JsonPropertyName("broadcaster_user_id")]
        public string BroadcasterUserId { get; set; }

        public ConditionB(string settionid)
        {
            BroadcasterUserId = settionid;
        }
    }
    public class ConditionBAndM : ConditionParent
    {
        [JsonPropertyName("broadcaster_user_id")]
        public string BroadcasterUserId { get; set; }

        [JsonPropertyName("moderator_user_id")]
        public string ModeratorUserId { get; set; }

        public ConditionBAndM(string settionid)
        {
            BroadcasterUserId = settionid;
            ModeratorUserId = settionid;
        }
    }
    public class ConditionBAndU : ConditionParent
    {
        [JsonPropertyName("broadcaster_user_id")]
        public string BroadcasterUserId { get; set; }

        [JsonPropertyName("user_id")]
        public string UserId { get; set; }

        public ConditionBAndU(string settionid)
        {
            BroadcasterUserId = settionid;
            UserId = settionid;
        }
    }



    public class Format<T> where T : ConditionParent
    {
        /// <summary>
        /// Not serialised; it is a view over TypeString, and reading it maps the string back
        /// through GetSubType.Get, giving Unknown for strings not in the table.
        /// </summary>
        [JsonIgnore]
        public SubscriptionType Type 
        { 
            get { return GetSubType.Get(TypeString);} 
            set 
            { 
                // A value with no table key yields an empty TypeString.
                TypeString = GetSubType.RGet(value);
                // For example, Type = ChannelFollow gives type "channel.follow" and version "2",
                // while StreamOnline falls to the default and gets "1".
                switch (value)
                {
                    case SubscriptionType.ChannelFollow:
                    case SubscriptionType.HypeBeginV2:
                    case SubscriptionType.HypeProgressV2:
                    case SubscriptionType.HypeEndV2:
                    Version = "2";
                    break;
                    case SubscriptionType.CustomPowerUpBeta:
                    Version = "beta";
                    break;
                    default:
                    Version = "1";
                    break;
                }
            } 
        }


        [JsonPropertyName("type")]
        public string TypeString { get; set; }

        [JsonPropertyName("version")]
        public string Version { get; set; }

        [JsonPropertyName("condition")]
        public T Condition { get; set; }

        [JsonPropertyName("transport")]
        public Transport Transport { get; set; }

    }

    public class Transport
    {
        [JsonPropertyName("session_id")]
        public string SessionId { get; set; }

        /// <summary>
        /// Defaults to "websocket", so only SessionId has to be filled in.
        /// </summary>
        [JsonPropertyName("method")]
        public string Method { get; set; } = "websocket";

    }
}
