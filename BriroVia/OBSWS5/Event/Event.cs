/*
 * Shapes that System.Text.Json reads incoming op 5 event messages into, using the names "op" and
 * "d" as they appear on the wire. ForAnalyze reads only eventType and eventIntent, which is enough
 * to tell which event arrived. CurrentProgramSceneChanged reads the same message fully. Its body
 * inherits those two fields and adds the new scene's name and UUID.
 */
using System.Text.Json.Serialization;

namespace BriroVia.OBSWS5.Event
{
    /// <summary>
    /// An op 5 event, read only far enough to learn its type.
    /// </summary>
    public class ForAnalyze
    {
        [JsonPropertyName("op")]
        public int Op { get; set; }
        [JsonPropertyName("d")]
        public Body.ForAnalyze D { get; set; }
    }

    public class CurrentProgramSceneChanged
    {
        [JsonPropertyName("op")]
        public int Op { get; set; }
        [JsonPropertyName("d")]
        public Body.CurrentProgramSceneChanged D { get; set; }
    }
}

namespace BriroVia.OBSWS5.Event.Body
{
    public class ForAnalyze
    {
        [JsonPropertyName("eventType")]
        public string EventType { get; set; }
        [JsonPropertyName("eventIntent")]
        public int EventIntent { get; set; }
    }

    public class CurrentProgramSceneChanged : ForAnalyze
    {
        [JsonPropertyName("eventData")]
        public SceneData EventData { get; set; }
    }

    public class SceneData
    {
        [JsonPropertyName("sceneName")]
        public string SceneName { get; set; }
        [JsonPropertyName("sceneUuid")]
        public string SceneUuid { get; set; }
    }
}
