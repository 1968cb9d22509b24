/*
 * Shapes a ban or timeout request and its reply: the constructor wraps its arguments in one
 * BanData under "data", and ResponseFormat reads the returned list of ResponseLine entries, with
 * ids and times kept as raw strings.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.BanUser
{
    /// <summary>
    /// Body of a ban or timeout: {"data":{"user_id","duration","reason"}}. A duration of 0 is a
    /// ban and is left out.
    /// </summary>
    public class Format
    {
        public Format(string userId, int duration, string reason)
        {
            // The (int?) cast gives both branches one type, and Duration's WhenWritingNull rule
            // then drops the null. So a duration of 600 writes "duration":600, and 0 writes no
            // duration key.
            Data = new BanData() { UserId = userId, Duration = duration == 0 ? (int?)null : duration, Reason = reason };
        }

        [JsonPropertyName("data")]
        public BanData Data { get; set; }
    }

    public class BanData
    {
        [JsonPropertyName("user_id")]
        public string UserId { get; set; }

        [JsonPropertyName("duration")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public int? Duration { get; set; }

        [JsonPropertyName("reason")]
        public string Reason { get; set; }
    }

    public class ResponseFormat
    {
        [JsonPropertyName("data")]
        public List<ResponseLine> Data { get; set; }
    }

    public class ResponseLine
    {
        [JsonPropertyName("broadcaster_id")]
        public string BroadcasterId { get; set; }

        [JsonPropertyName("moderator_id")]
        public string ModeratorId { get; set; }

        [JsonPropertyName("user_id")]
        public string UserId { get; set; }

        [JsonPropertyName("created_at")]
        public string CreatedAt { get; set; }

        [JsonPropertyName("end_time")]
        public string EndTime { get; set; }
    }
}
