/*
 * Shapes an event message: an empty EventResponse base and a model-loaded event carrying
 * messageType and a data object with load state, model name and model ID.
 */
using System.Text.Json.Serialization;

namespace BriroVia.VTS.Response
{
    public class EventResponse
    {
    }
    public class ModelLoadedEvent : EventResponse
    {
        [JsonPropertyName("messageType")]
        public string MessageType { get; set; }
        /// <summary>
        /// Null when the message has no data object.
        /// </summary>
        [JsonPropertyName("data")]
        public ModelLoadedEventData Data { get; set; }
    }
    public class EventResponseData
    {
    }
    public class ModelLoadedEventData : EventResponseData
    {
        [JsonPropertyName("modelLoaded")]
        public bool ModelLoaded { get; set; }
        [JsonPropertyName("modelName")]
        public string ModelName { get; set; }
        [JsonPropertyName("modelID")]
        public string ModelID { get; set; }
    }
}
