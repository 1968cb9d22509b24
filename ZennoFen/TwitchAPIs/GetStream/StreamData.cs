/*
 * JSON model for one live stream entry, binding each snake_case field to a property; values are
 * kept as delivered except for the numeric and boolean fields.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.GetStream
{
    public class StreamData
    {
        [JsonPropertyName("id")]
        public string StreamId { get;set; }

        [JsonPropertyName("user_id")]
        public string UserId { get; set;}

        [JsonPropertyName("user_login")]
        public string UserLogin { get; set; }

        [JsonPropertyName("user_name")]
        public string UserName { get; set; }

        [JsonPropertyName("game_id")]
        public string GameId { get; set; }

        [JsonPropertyName("game_name")]
        public String GameName { get; set; }

        /// <summary>
        /// A plain string here, unrelated to the EventSub SubscriptionType enum.
        /// </summary>
        [JsonPropertyName("type")]
        public string Type { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonPropertyName("tags")]
        public List<string> Tags {  get; set; }

        /// <summary>
        /// Declared decimal, so any JSON number binds here, including a fractional one.
        /// </summary>
        [JsonPropertyName("viewer_count")]
        public decimal ViewerCount { get; set; }

        /// <summary>
        /// Timestamp left as its raw JSON string, not parsed.
        /// </summary>
        [JsonPropertyName("started_at")]
        public string StartedAt { get; set; }

        [JsonPropertyName("language")]
        public string Language { get; set; }

        [JsonPropertyName("thumbnail_url")]
        public string ThumbnailUrl { get; set; }

        [JsonPropertyName("is_mature")]
        public bool IsMature {  get; set; }
    }
}
