/*
 * Reads pages of channel-point redemptions and builds the body that sets a redemption's status;
 * each DataObj carries the redeeming user, any text they typed and the reward it was for.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.CustomRewardRedemption
{
    /// <summary>
    /// Redemption states, sent by name.
    /// </summary>
    public enum StatusList { CANCELED, FULFILLED, UNFULFILLED }

    public class Redemption
    {
        [JsonPropertyName("data")]
        public List<DataObj> Data { get; set; } = new List<DataObj>();

        [JsonPropertyName("pagination")]
        public TwitchAPIPagination Pagination { get; set; } = new TwitchAPIPagination();
    }

    public class DataObj
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("user_id")]
        public string UserId { get; set; }

        [JsonPropertyName("user_login")]
        public string UserLogin { get; set; }

        [JsonPropertyName("user_name")]
        public string UserName { get; set; }

        [JsonPropertyName("user_input")]
        public string UserInput { get; set; }

        /// <summary>
        /// Kept as the raw string, so compare it with a StatusList name such as "FULFILLED" rather
        /// than with the enum.
        /// </summary>
        [JsonPropertyName("status")]
        public string Status { get; set; }

        [JsonPropertyName("reward")]
        public RewardObj Reward { get; set; }
    }

    public class RewardObj
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }
    }

    /// <summary>
    /// Status is a string, so a StatusList value goes in by name: StatusList.CANCELED.ToString()
    /// gives "CANCELED".
    /// </summary>
    public class StatusLoader
    {
        [JsonPropertyName("status")]
        public string Status { get; set; }
    }
}
