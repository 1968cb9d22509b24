/*
 * Shapes that System.Text.Json reads OBS response data into. List properties start as empty lists,
 * so a reply without that array leaves an empty list rather than null. A reply that sends an
 * explicit null still yields null.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using OBSBody = BriroVia.OBSWS5.Response.Body;

namespace BriroVia.OBSWS5.Response.Body.ResponseData
{
    public class FromGetSceneList
    {
        [JsonPropertyName("currentProgramSceneName")]
        public string CurrentProgramSceneName { get; set; }
        [JsonPropertyName("scenes")]
        public List<OBSBody.SingleScene> Scenes { get; set; } = new List<OBSBody.SingleScene>();
    }

    public class FromGetCurrentProgramScene
    {
        [JsonPropertyName("currentProgramSceneName")]
        public string CurrentProgramSceneName { get; set; }
    }

    public class SceneItemId
    {
        [JsonPropertyName("sceneItemId")]
        public int _SceneItemId { get; set; }
    }

    public class FromGetSceneItemList
    {
        [JsonPropertyName("sceneItems")]
        public List<OBSBody.SingleSceneItem> SceneItems { get; set; } = new List<OBSBody.SingleSceneItem>();
    }

    public class FromGetSourceFilterList
    {
        [JsonPropertyName("filters")]
        public List<OBSBody.SingleFilter> Filters { get; set; } = new List<OBSBody.SingleFilter>();
    }

    public class SceneItemEnabled
    {
        [JsonPropertyName("sceneItemEnabled")]
        public bool _SceneItemEnabled { get; set; }
    }

    public class InputList
    {
        [JsonPropertyName("inputs")]
        public List<OBSBody.SingleInput> Inputs { get; set; } = new List<OBSBody.SingleInput>();
    }

    /// <summary>
    /// ImageData is a data URI ("data:image/png;base64,...").
    /// </summary>
    public class SourceScreenShot
    {
        [JsonPropertyName("imageData")]
        public string ImageData { get; set; }
    }

    public class InputMonitorType
    {
        /// <summary>
        /// Kept as the raw string OBS sends, such as OBS_MONITORING_TYPE_NONE, rather than as an
        /// enum.
        /// </summary>
        [JsonPropertyName("monitorType")]
        public string MonitorType { get; set; }
    }

    /// <summary>
    /// OBS keys the tracks "1" to "6".
    /// </summary>
    public class InputAudioTracks
    {
        /// <summary>
        /// Starts at 1 so that a member's integer value is its dictionary key: Track3 gives "3".
        /// </summary>
        public enum TrackList { Track1 = 1, Track2, Track3, Track4, Track5, Track6 }

        [JsonPropertyName("inputAudioTracks")]
        public Dictionary<string, bool> Tracks { get; set; } = new Dictionary<string, bool>();

        public bool GetTrackEnabled(TrackList track)
        {
            // A missing key and a false value both give false. With Tracks {"1": true}, Track1
            // gives true and Track2 gives false.
            return Tracks.TryGetValue(((int)track).ToString(), out bool enabled) && enabled;
        }
    }
}
