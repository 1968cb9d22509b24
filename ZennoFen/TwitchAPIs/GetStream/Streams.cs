/*
 * One page of stream results: the StreamData list under data plus pagination for fetching the next
 * page.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.GetStream
{
    public class Streams
    {
        [JsonPropertyName("data")]
        public List<StreamData> Data { get; set; }

        [JsonPropertyName("pagination")]
        public TwitchAPIPagination Pagination {  get; set; }
    }
}
