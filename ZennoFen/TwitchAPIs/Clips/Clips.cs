/*
 * Reads a page of clips: "data" holds one Data per clip, and "pagination" holds the cursor for the
 * next page.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.Clips
{
    /// <summary>
    /// Both start as empty objects, so a new Format, or a reply lacking these keys, gives an empty
    /// list and a null Cursor instead of null.
    /// </summary>
    public class Format
    {
        [JsonPropertyName("data")]
        public List<Data> Data { get; set; } = new List<Data>();

        [JsonPropertyName("pagination")]
        public TwitchAPIPagination Pagination { get; set; } = new TwitchAPIPagination();
    }

    public class Data
    {
        /// <summary>
        /// The clip's slug.
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("url")]
        public string Url { get; set; }

        [JsonPropertyName("embed_url")]
        public string EmbedUrl { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonPropertyName("view_count")]
        public int ViewCount { get; set; }

        /// <summary>
        /// RFC 3339 text, so it sorts by time.
        /// </summary>
        [JsonPropertyName("created_at")]
        public string CreatedAt { get; set; }

        /// <summary>
        /// decimal keeps a fractional length such as 29.9 exactly as sent.
        /// </summary>
        [JsonPropertyName("duration")]
        public decimal Duration { get; set; }

        [JsonPropertyName("is_featured")]
        public bool IsFeatured { get; set; }
    }
}
