/*
 * Records read from Streamlabs Desktop JSON-RPC results. PStream deserializes the scene, item and
 * audio lists into them. It passes each ResourceId back as the resource of follow-up calls: a
 * scene's to list its items, an item's to set visibility, and an audio source's to set muting.
 */
using System.Text.Json.Serialization;

namespace BriroVia.SLOB
{
    /// <summary>
    /// A scene as Streamlabs Desktop describes it; ResourceId addresses it in later calls.
    /// </summary>
    public class Scene
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }
        [JsonPropertyName("name")]
        public string Name { get; set; }
        [JsonPropertyName("resourceId")]
        public string ResourceId { get; set; }
    }

    public class SceneItem
    {
        [JsonPropertyName("sceneItemId")]
        public string SceneItemId { get; set; }
        [JsonPropertyName("sourceId")]
        public string SourceId { get; set; }
        [JsonPropertyName("name")]
        public string Name { get; set; }
        /// <summary>
        /// Holds the state as of the last read; a toggle flips this stored value, not a live one.
        /// </summary>
        [JsonPropertyName("visible")]
        public bool Visible { get; set; }
        [JsonPropertyName("resourceId")]
        public string ResourceId { get; set; }
    }

    public class AudioSource
    {
        [JsonPropertyName("sourceId")]
        public string SourceId { get; set; }
        [JsonPropertyName("name")]
        public string Name { get; set; }
        [JsonPropertyName("muted")]
        public bool Muted { get; set; }
        [JsonPropertyName("resourceId")]
        public string ResourceId { get; set; }
    }
}
