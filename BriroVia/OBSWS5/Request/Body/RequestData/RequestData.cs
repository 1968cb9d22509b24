/*
 * Parameter objects that go into ForRequest<T>.RequestData, one class per parameter set. Sets that
 * share fields are built by inheritance, so SourceAndFilterNameAndFilterEnable writes sourceName,
 * filterName and filterEnabled together. Each class is written as one flat JSON object, under the
 * names its attributes give.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace BriroVia.OBSWS5.Request.Body.RequestData
{
    public class Parent
    {
    }

    public class SceneName
    {
        [JsonPropertyName("sceneName")]
        public string _SceneName { get; set; }
    }

    public class SourceName
    {
        [JsonPropertyName("sourceName")]
        public string _SourceName { get; set; }
    }

    public class SourceAndFilterName : SourceName
    {
        [JsonPropertyName("filterName")]
        public string _FilterName { get; set; }
    }

    public class SourceAndFilterNameAndFilterEnable : SourceAndFilterName
    {
        [JsonPropertyName("filterEnabled")]
        public bool _FilterEnabled { get; set; }
    }

    public class SceneAndSourceName : SceneName
    {
        /// <summary>
        /// Declared again here because SceneAndSourceName derives from SceneName, not from
        /// SourceName.
        /// </summary>
        [JsonPropertyName("sourceName")]
        public string _SourceName { get; set; }
    }

    public class SceneAndSceneItemId : SceneName
    {
        [JsonPropertyName("sceneItemId")]
        public int _SceneItemId { get; set; }
    }

    public class SceneAndSceneItemIdAndSceneItemEnabled : SceneAndSceneItemId
    {
        [JsonPropertyName("sceneItemEnabled")]
        public bool _SceneItemEnabled { get; set; }
    }

    public class InputName
    {
        [JsonPropertyName("inputName")]
        public string _InputName { get; set; }
    }

    public class InputNameAndInputMuted : InputName
    {
        [JsonPropertyName("inputMuted")]
        public bool _InputMuted { get; set; }
    }

    public class HotkeySequence
    {
        [JsonPropertyName("keyId")]
        public string KeyId { get; set; }
        [JsonPropertyName("keyModifiers")]
        public HotkeySequenceKeyModifiers KeyModifiers { get; set; }
    }

    public class HotkeySequenceKeyModifiers
    {
        [JsonPropertyName("shift")]
        public bool Shift { get; set; }
        [JsonPropertyName("control")]
        public bool Control { get; set; }
        [JsonPropertyName("alt")]
        public bool Alt { get; set; }
        [JsonPropertyName("command")]
        public bool Command { get; set; }
    }

    public class GetSourceScreenshot
    {
        [JsonPropertyName("sourceName")]
        public string SourceName { get; set; }
        /// <summary>
        /// Defaults to png, so callers need not set the format.
        /// </summary>
        [JsonPropertyName("imageFormat")]
        public string ImageFormat { get; set; } = "png";
        [JsonPropertyName("imageWidth")]
        public decimal ImageWidth { get; set; }
        [JsonPropertyName("imageHeight")]
        public decimal ImageHeight { get; set; }
    }

    public class SaveSourceScreenshot : GetSourceScreenshot
    {
        [JsonPropertyName("imageFilePath")]
        public string ImageFilePath { get; set; }
    }

    public class InputNameAndMonitorType : InputName
    {
        [JsonIgnore]
        public MonitorType _MonitorType { get; set; }
        /// <summary>
        /// Picks by the enum's integer value: 0 gives OBS_MONITORING_TYPE_NONE, 1 gives
        /// OBS_MONITORING_TYPE_MONITOR_ONLY, and 2 gives OBS_MONITORING_TYPE_MONITOR_AND_OUTPUT.
        /// Any other value throws IndexOutOfRangeException when the object is serialized.
        /// </summary>
        [JsonPropertyName("monitorType")]
        public string MonitorTypeName => new[] { "OBS_MONITORING_TYPE_NONE", "OBS_MONITORING_TYPE_MONITOR_ONLY", "OBS_MONITORING_TYPE_MONITOR_AND_OUTPUT" }[(int)_MonitorType];
    }

    public class InputNameAndAudioTracks : InputName
    {
        /// <summary>
        /// Keyed by track number as a string, for example {"1": true, "2": false}. Tracks left out
        /// of the dictionary are not sent.
        /// </summary>
        [JsonPropertyName("inputAudioTracks")]
        public Dictionary<string, bool> _AudioTracks { get; set; }
    }

    /// <summary>
    /// Generic so each input kind can supply its own settings shape, as InputSettingsForText does
    /// with text.
    /// </summary>
    public class SetInputSettings<T>
    {
        [JsonPropertyName("inputName")]
        public string InputName { get; set; }
        [JsonPropertyName("inputSettings")]
        public T InputSettings { get; set; }
    }

    public class InputSettingsForText
    {
        [JsonPropertyName("text")]
        public string Text { get; set; }
    }

    /// <summary>
    /// Written as an empty object.
    /// </summary>
    public class StreamRequest
    {
    }
}
