/*
 * Models custom channel-point rewards: RewardList reads a reply of RewardLine entries,
 * RewardLineForCreation is the body for a new reward, and RewardLineForUpdate copies a fetched
 * RewardLine so its values can be changed and sent back.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.ChannelPointRewards
{
    public class RewardList
    {
        [JsonPropertyName("data")]
        public List<RewardLine> Data { get; set; }
    }

    /// <summary>
    /// One custom reward as Twitch returns it; shown by its title.
    /// </summary>
    public class RewardLine
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonPropertyName("prompt")]
        public string Prompt { get; set; }

        [JsonPropertyName("cost")]
        public int Cost { get; set; }

        [JsonPropertyName("is_enabled")]
        public bool Is_enabled { get; set; }

        [JsonPropertyName("is_paused")]
        public bool Is_paused { get; set; }

        [JsonPropertyName("is_user_input_required")]
        public bool Is_user_input_required { get; set; }

        /// <summary>
        /// Returns null when the reply had no title.
        /// </summary>
        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>
    /// Has no id or is_paused, so a new reward's body carries only these five keys; Cost and
    /// Is_user_input_required go out as 0 and false when left unset.
    /// </summary>
    public class RewardLineForCreation
    {
        [JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonPropertyName("cost")]
        public int Cost { get; set; }

        [JsonPropertyName("prompt")]
        public string Prompt { get; set; }

        /// <summary>
        /// Starts true, so a body built without setting it is sent with is_enabled true.
        /// </summary>
        [JsonPropertyName("is_enabled")]
        public bool Is_enabled { get; set; } = true;

        [JsonPropertyName("is_user_input_required")]
        public bool Is_user_input_required { get; set; }
    }

    /// <summary>
    /// Body of a reward update; Id goes into the query, not the body.
    /// </summary>
    public class RewardLineForUpdate
    {
        /// <summary>
        /// Copies every value of the given reward, so an update restates all fields. Edits to this
        /// copy leave the source RewardLine unchanged, and a null reward throws
        /// NullReferenceException.
        /// </summary>
        public RewardLineForUpdate(RewardLine reward)
        {
            Id = reward.Id;
            Title = reward.Title;
            Prompt = reward.Prompt;
            Cost = reward.Cost;
            Is_enabled = reward.Is_enabled;
            Is_paused = reward.Is_paused;
            Is_user_input_required = reward.Is_user_input_required;
        }

        [JsonIgnore]
        public string Id { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonPropertyName("prompt")]
        public string Prompt { get; set; }

        [JsonPropertyName("cost")]
        public int Cost { get; set; }

        [JsonPropertyName("is_enabled")]
        public bool Is_enabled { get; set; }

        [JsonPropertyName("is_paused")]
        public bool Is_paused { get; set; }

        [JsonPropertyName("is_user_input_required")]
        public bool Is_user_input_required { get; set; }
    }
}
