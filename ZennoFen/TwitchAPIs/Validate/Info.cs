/*
 * Deserializes the JSON reply of a token validation call. The client id, login, user id, scopes
 * and expiry describe a good token. A property missing from the reply keeps its default: 0 for the
 * numbers, null for the strings and the list.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.Validate
{
    /// <summary>
    /// Reply of the token validation; a bad token gives Status 401 and no login.
    /// </summary>
    public class Info
    {
        /// <summary>
        /// Stays 0 when the reply has no status field.
        /// </summary>
        [JsonPropertyName("status")]
        public int Status { get; set; }

        [JsonPropertyName("message")]
        public string Message { get; set; }

        [JsonPropertyName("client_id")]
        public string ClientId { get; set; }

        [JsonPropertyName("login")]
        public string LoginId { get; set; }

        [JsonPropertyName("user_id")]
        public string InternalID { get; set; }

        [JsonPropertyName("scopes")]
        public List<string> Scopes { get; set; }

        [JsonPropertyName("expires_in")]
        public int ExpiresIn { get; set; }
    }
}
