/*
 * Reply envelopes: a base with API name, version, timestamp, request ID and message type, and one
 * subclass per reply kind adding a typed data member. Five subclasses create an empty payload up
 * front, so a reply without a data key yields an empty object rather than null; AvailableModels,
 * ModelLoad and HotkeysInCurrent leave Data null in that case. An explicit JSON null for data
 * still sets Data to null in every subclass.
 */
using System.Text.Json.Serialization;

namespace BriroVia.VTS.Response
{
    public class ResponseObject
    {
        [JsonPropertyName("apiName")]
        public string ApiName { get; set; }
        [JsonPropertyName("apiVersion")]
        public string ApiVersion { get; set; }
        [JsonPropertyName("timestamp")]
        public decimal Timestamp { get; set; }
        [JsonPropertyName("requestID")]
        public string RequestID { get; set; }
        [JsonPropertyName("messageType")]
        public string MessageType { get; set; }
        /// <summary>
        /// Excluded from JSON in both directions; EventReciever fills RawText with the received
        /// text and IndentedText with a reformatted copy.
        /// </summary>
        [JsonIgnore]
        public string RawText { get; set; }
        [JsonIgnore]
        public string IndentedText { get; set; }
    }
    public class FromAPIState : ResponseObject
    {
        [JsonPropertyName("data")]
        public DataBodyFromAPIState Data { get; set; } = new DataBodyFromAPIState();
    }
    public class FromAuthToken : ResponseObject
    {
        [JsonPropertyName("data")]
        public DataBodyFromAuthToken Data { get; set; } = new DataBodyFromAuthToken();
    }
    public class FromAuth : ResponseObject
    {
        [JsonPropertyName("data")]
        public DataBodyFromAuth Data { get; set; } = new DataBodyFromAuth();
    }
    public class ResponseError : ResponseObject
    {
        [JsonPropertyName("data")]
        public DataBodyError Data { get; set; } = new DataBodyError();
    }
    public class CurrentModel : ResponseObject
    {
        [JsonPropertyName("data")]
        public DataBodyFromCurrentModel Data { get; set; } = new DataBodyFromCurrentModel();
    }
    public class AvailableModels : ResponseObject
    {
        [JsonPropertyName("data")]
        public DataBodyAvailableModels Data { get; set; }
    }
    public class ModelLoad : ResponseObject
    {
        /// <summary>
        /// Reuses the request payload type, so only modelID is read from the reply's data.
        /// </summary>
        [JsonPropertyName("data")]
        public Request.ObjectModelLoadData Data { get; set; }
    }
    public class HotkeysInCurrent : ResponseObject
    {
        [JsonPropertyName("data")]
        public DataBodyHotkeysList Data { get; set; }
    }
}
