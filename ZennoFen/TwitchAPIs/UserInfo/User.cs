/*
 * Reads a user lookup reply: "data" lists User entries with id, login, display name, description,
 * picture URL and creation time.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.UserInfo
{
    public class UserList
    {
        /// <summary>
        /// Has no initializer, so it is null, not empty, when the reply lacks "data".
        /// </summary>
        [JsonPropertyName("data")]
        public List<User> Data { get; set; }
    }

    public class User
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("login")]
        public string Login { get; set; }

        [JsonPropertyName("display_name")]
        public string DisplayName { get; set; }

        [JsonPropertyName("description")]
        public string Description { get; set; }

        [JsonPropertyName("profile_image_url")]
        public string ProfileImageUrl { get; set; }

        /// <summary>
        /// Kept as the raw text (RFC 3339).
        /// </summary>
        [JsonPropertyName("created_at")]
        public string CreatedAt { get; set; }
    }
}
