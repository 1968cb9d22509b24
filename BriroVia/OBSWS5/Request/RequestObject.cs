using System.Text.Json.Serialization;

namespace BriroVia.OBSWS5.Request
{
    /// <summary>
    /// A message to the server: "op" is the opcode (1 Identify, 6 Request), "d" its body.
    /// </summary>
    public class RequestObject<T>
    {
        [JsonPropertyName("op")]
        public int Op { get; set; }
        [JsonPropertyName("d")]
        public T D { get; set; }
    }
}
