/*
 * Maps goal events. A shared base holds id, type, description, current and target amounts and
 * start time, and begin, progress and end subclasses extend it; only the end subclass adds fields,
 * the achieved flag and end time. The raw type string is converted to the nested TypeList enum on
 * every read.
 */
using System;
using System.Text.Json.Serialization;

namespace ZennoFen.EventSub.Response.Payload.Event
{
    public class GoalParent : Parent
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("type")]
        public string? _Type { get; set; }

        [JsonIgnore]
        public TypeList Type
        {
            get
            {
                // A null or empty string returns unknown before any parsing is attempted.
                if (string.IsNullOrEmpty(this._Type))
                {
                    return TypeList.unknown;
                }
                TypeList type;
                // Member names match the JSON strings exactly, so "new_bit" parses to new_bit.
                // Numeric strings parse too: "3" gives subscription_count, while "42" is not
                // defined and falls through to unknown.
                if (Enum.TryParse<TypeList>(this._Type, out type) && Enum.IsDefined(typeof(TypeList), type))
                {
                    return type;
                }
                return TypeList.unknown;
            }
        }

        [JsonPropertyName("description")]
        public string? Description { get; set; }

        [JsonPropertyName("current_amount")]
        public decimal CurrentAmount { get; set; }

        [JsonPropertyName("target_amount")]
        public decimal TargetAmount { get; set; }

        [JsonPropertyName("started_at")]
        public string? StartedAt { get; set; }

        /// <summary>
        /// unknown is 0, so a default-initialized TypeList also reads as unknown.
        /// </summary>
        public enum TypeList
        {
            unknown = 0,
            follow,
            subscription,
            subscription_count,
            new_subscription,
            new_subscription_count,
            new_bit,
            new_cheerer
        }
    }

    public class GoalBegin : GoalParent
    {
    }

    public class GoalProgress : GoalParent
    {
    }

    public class GoalEnd : GoalParent
    {
        [JsonPropertyName("is_achieved")]
        public bool IsAchieved { get; set; }

        [JsonPropertyName("ended_at")]
        public string? EndedAt { get; set; }
    }

}
