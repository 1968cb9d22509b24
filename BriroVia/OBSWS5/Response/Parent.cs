/*
 * Models the outer envelope of a message, with its opcode under "op" and its body under "d". There
 * is one subclass per body shape from the Body namespace, each redeclaring D with the matching
 * type. RawText and IndentedText are text fields kept out of JSON entirely. EventReciever.Analyze
 * fills IndentedText after deserializing one of these envelopes.
 */
using OBSBody = BriroVia.OBSWS5.Response.Body;
using System.Text.Json.Serialization;

namespace BriroVia.OBSWS5.Response
{
    public class Parent
    {
        [JsonPropertyName("op")]
        public int Op { get; set; }

        /// <summary>
        /// JsonIgnore keeps both fields out of reading and writing. They start as empty strings
        /// rather than null.
        /// </summary>
        [JsonIgnore]
        public string RawText = "";
        [JsonIgnore]
        public string IndentedText = "";
    }

    /// <summary>
    /// Reading into this envelope keeps only the opcode and the body's requestId.
    /// </summary>
    public class ForAnalyze : Parent
    {
        [JsonPropertyName("d")]
        public new OBSBody.ForAnalyze D { get; set; }
    }

    public class Simple : Parent
    {
        [JsonPropertyName("d")]
        public new OBSBody.Simple D { get; set; }
    }

    public class Hello : Parent
    {
        [JsonPropertyName("d")]
        public new OBSBody.Hello D { get; set; }
    }

    public class FromGetSceneList : Parent
    {
        /// <summary>
        /// An envelope lacking "d" keeps this fresh body, so D is non-null unless "d" is explicitly
        /// null. The same holds for the current-scene and input-list envelopes, while the others
        /// leave D null.
        /// </summary>
        [JsonPropertyName("d")]
        public new OBSBody.FromGetSceneList D { get; set; } = new OBSBody.FromGetSceneList();
    }

    public class FromGetCurrentProgramScene : Parent
    {
        [JsonPropertyName("d")]
        public new OBSBody.FromGetCurrentProgramScene D { get; set; } = new OBSBody.FromGetCurrentProgramScene();
    }

    public class FromGetSceneItemList : Parent
    {
        [JsonPropertyName("d")]
        public new OBSBody.FromGetSceneItemList D { get; set; }
    }

    public class FromGetSourceFilterList : Parent
    {
        [JsonPropertyName("d")]
        public new OBSBody.FromGetSourceFilterList D { get; set; }
    }
    public class FromGetSourceFilter : Parent
    {
        [JsonPropertyName("d")]
        public new OBSBody.FromGetSourceFilter D { get; set; }
    }
    public class FromGetSceneItemId : Parent
    {
        [JsonPropertyName("d")]
        public new OBSBody.FromGetSceneItemId D { get; set; }
    }
    public class FromGetSceneItemEnabled : Parent
    {
        [JsonPropertyName("d")]
        public new OBSBody.FromGetSceneItemEnabled D { get; set; }
    }

    public class FromGetInputList : Parent
    {
        [JsonPropertyName("d")]
        public new OBSBody.FromGetInputList D { get; set; } = new OBSBody.FromGetInputList();
    }
    public class FromGetInputMute : Parent
    {
        [JsonPropertyName("d")]
        public new OBSBody.FromGetInputMute D { get; set; }
    }

    public class OBSScreenShot : Parent
    {
        [JsonPropertyName("d")]
        public new OBSBody.OBSScreenShot D { get; set; }
    }

    public class FromGetInputMonitoringType : Parent
    {
        [JsonPropertyName("d")]
        public new OBSBody.MonitoringType D { get; set; }
    }
    public class FromGetInputAudioTracks : Parent
    {
        [JsonPropertyName("d")]
        public new OBSBody.AudioTracks D { get; set; }
    }
}
