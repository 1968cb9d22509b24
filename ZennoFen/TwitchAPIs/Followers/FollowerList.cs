/*
 * JSON model for one page of follower results: a total count, one PersonData per follow link
 * giving the follower's (from_) and followed user's (to_) id, login and display name, and a
 * pagination object for further pages.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.Followers
{
    public class FollowerList
    {
        [JsonPropertyName("total")]
        public int Total { get; set; }

        [JsonPropertyName("data")]
        public List<PersonData> Data {  get; set; }

        [JsonPropertyName("pagination")]
        public TwitchAPIPagination Pagination { get; set; }


    }
    public class PersonData
    {
        [JsonPropertyName("from_id")]
        public string From_id { get; set; }

        [JsonPropertyName("from_login")]
        public string From_login { get; set; }

        [JsonPropertyName("from_name")]
        public string From_name { get; set; }

        [JsonPropertyName("to_id")]
        public string To_id { get; set; }

        [JsonPropertyName("to_login")]
        public string To_login { get; set; }

        [JsonPropertyName("to_name")]
        public string To_name { get; set; }

        /// <summary>
        /// Kept as the raw JSON string; nothing here parses it into a date.
        /// </summary>
        [JsonPropertyName("followed_at")]
        public string Followed_at { get; set; }
    }

}
