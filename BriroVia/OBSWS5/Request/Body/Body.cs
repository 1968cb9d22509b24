/*
 * Request bodies sent to OBS. Identify carries the RPC version, the authentication string and the
 * event subscriptions. ForRequest<T> wraps any request with its type, its id and typed parameters.
 */
using System.Text.Json.Serialization;

namespace BriroVia.OBSWS5.Request.Body
{
    public class Identify
    {
        [JsonPropertyName("rpcVersion")]
        public int RpcVersion { get; set; } = 1;
        [JsonPropertyName("authentication")]
        public string Authentication { get; set; }
        [JsonPropertyName("eventSubscriptions")]
        public int EventSubscriptions { get; set; }
    }

    /// <summary>
    /// A null RequestData is left out, for requests that take no parameters.
    /// </summary>
    public class ForRequest<T>
    {
        [JsonPropertyName("requestType")]
        public string RequestType { get; set; }
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }
        [JsonPropertyName("requestData")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public T RequestData { get; set; }
    }
}
