/*
 * Reads a page of subscribers: each DataLine names one user with a tier and a gift flag, and
 * pagination holds the cursor.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.Subscribers
{
    public class SubscriberList
    {
        /// <summary>
        /// Comes from the top-level "total", independent of how many entries this page's Data
        /// holds.
        /// </summary>
        [JsonPropertyName("total")]
        public int Total { get; set; }

        [JsonPropertyName("data")]
        public List<DataLine> Data { get; set; } = new List<DataLine>();

        [JsonPropertyName("pagination")]
        public TwitchAPIPagination Pagination { get; set; } = new TwitchAPIPagination();
    }

    public class DataLine
    {
        [JsonPropertyName("user_id")]
        public string User_id { get; set; }

        [JsonPropertyName("user_login")]
        public string User_login { get; set; }

        [JsonPropertyName("user_name")]
        public string User_name { get; set; }

        [JsonPropertyName("tier")]
        public string Tier { get; set; }

        [JsonPropertyName("is_gift")]
        public bool Is_gift { get; set; }
    }
}
