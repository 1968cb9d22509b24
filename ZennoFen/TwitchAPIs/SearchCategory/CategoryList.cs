/*
 * Reads a category search reply: "data" lists CategoryData entries with id, name and box art URL,
 * all kept as strings.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.SearchCategory
{
    public class CategoryList
    {
        [JsonPropertyName("data")]
        public List<CategoryData> Data { get; set; }
    }

    public class CategoryData
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("box_art_url")]
        public string BoxArtURL { get; set; }
    }
}
