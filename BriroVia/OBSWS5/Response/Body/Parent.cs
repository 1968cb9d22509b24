/*
 * Defines the shapes of the "d" body of response messages as System.Text.Json targets. Each
 * request-specific class repeats requestId, requestStatus and requestType and adds a responseData
 * typed either from the ResponseData namespace or from the helper classes defined here. Those
 * helpers cover status, filter, filter settings, input, scene item and scene. Keys absent from the
 * JSON leave properties at their defaults, which are null, zero, false or the initializer value,
 * and unknown keys are skipped. The ToString overrides on the helper classes return the item's
 * name wherever such an object is turned into text.
 */
using System.Text.Json.Serialization;
using OBSRes = BriroVia.OBSWS5.Response.Body.ResponseData;

namespace BriroVia.OBSWS5.Response.Body
{
    /// <summary>
    /// The common base adds no JSON members, so deriving from it changes nothing about which keys
    /// are read.
    /// </summary>
    public class Parent {
    }

    /// <summary>
    /// Reading any response body into this class yields only its requestId, because every other key
    /// is ignored.
    /// </summary>
    public class ForAnalyze : Parent
    {
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }
    }

    /// <summary>
    /// Authentication stays null when the greeting carries no authentication object. Its Challenge
    /// and Salt match the challenge and salt arguments of S64Service.GetAuthKey.
    /// </summary>
    public class Hello : Parent
    {
        [JsonPropertyName("obsWebSocketVersion")]
        public string ObsWebSocketVersion { get; set; }
        [JsonPropertyName("rpcVersion")]
        public decimal RpcVersion { get; set; }
        [JsonPropertyName("authentication")]
        public AuthObject Authentication { get; set; }
    }
    public class AuthObject
    {
        [JsonPropertyName("challenge")]
        public string Challenge { get; set; }
        [JsonPropertyName("salt")]
        public string Salt { get; set; }

    }

    public class FromGetSceneList : Parent
    {
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }
        [JsonPropertyName("requestStatus")]
        public RequestStatus RequestStatus { get; set; }
        [JsonPropertyName("requestType")]
        public string RequestType { get; set; }
        [JsonPropertyName("responseData")]
        public new OBSRes.FromGetSceneList ResponseData { get; set; } = new OBSRes.FromGetSceneList();
    }

    public class FromGetCurrentProgramScene : Parent
    {
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }
        [JsonPropertyName("requestStatus")]
        public RequestStatus RequestStatus { get; set; }
        [JsonPropertyName("requestType")]
        public string RequestType { get; set; }
        [JsonPropertyName("responseData")]
        public new OBSRes.FromGetCurrentProgramScene ResponseData { get; set; } = new OBSRes.FromGetCurrentProgramScene();
    }

    public class Simple : Parent
    {
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }
        [JsonPropertyName("requestStatus")]
        public RequestStatus RequestStatus { get; set; }
        [JsonPropertyName("requestType")]
        public string RequestType { get; set; }
    }
    public class FromGetSceneItemId : Parent
    {
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }
        [JsonPropertyName("requestStatus")]
        public RequestStatus RequestStatus { get; set; }
        [JsonPropertyName("requestType")]
        public string RequestType { get; set; }
        /// <summary>
        /// With no initializer, this is null whenever responseData is absent, unlike the
        /// scene-list, current-scene and input-list classes.
        /// </summary>
        [JsonPropertyName("responseData")]
        public new OBSRes.SceneItemId ResponseData { get; set; }
    }

    public class FromGetSceneItemList : Parent
    {
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }
        [JsonPropertyName("requestStatus")]
        public RequestStatus RequestStatus { get; set; }
        [JsonPropertyName("requestType")]
        public string RequestType { get; set; }
        [JsonPropertyName("responseData")]
        public new OBSRes.FromGetSceneItemList ResponseData { get; set; }
    }

    public class FromGetSourceFilterList : Parent
    {
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }
        [JsonPropertyName("requestStatus")]
        public RequestStatus RequestStatus { get; set; }
        [JsonPropertyName("requestType")]
        public string RequestType { get; set; }
        [JsonPropertyName("responseData")]
        public new OBSRes.FromGetSourceFilterList ResponseData { get; set; }
    }
    public class FromGetSourceFilter : Parent
    {
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }
        [JsonPropertyName("requestStatus")]
        public RequestStatus RequestStatus { get; set; }
        [JsonPropertyName("requestType")]
        public string RequestType { get; set; }
        /// <summary>
        /// The payload type here is the SingleFilter defined below, not a class from the
        /// ResponseData namespace.
        /// </summary>
        [JsonPropertyName("responseData")]
        public SingleFilter ResponseData { get; set; }
    }
    public class FromGetSceneItemEnabled : Parent
    {
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }
        [JsonPropertyName("requestStatus")]
        public RequestStatus RequestStatus { get; set; }
        [JsonPropertyName("requestType")]
        public string RequestType { get; set; }
        [JsonPropertyName("responseData")]
        public new OBSRes.SceneItemEnabled ResponseData { get; set; }
    }

    public class FromGetInputList : Parent
    {
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }
        [JsonPropertyName("requestStatus")]
        public RequestStatus RequestStatus { get; set; }
        [JsonPropertyName("requestType")]
        public string RequestType { get; set; }
        [JsonPropertyName("responseData")]
        public new OBSRes.InputList ResponseData { get; set; } = new OBSRes.InputList();
    }
    public class FromGetInputMute : Parent
    {
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }
        [JsonPropertyName("requestStatus")]
        public RequestStatus RequestStatus { get; set; }
        [JsonPropertyName("requestType")]
        public string RequestType { get; set; }
        [JsonPropertyName("responseData")]
        public new InputMuteObject ResponseData { get; set; }
    }

    public class RequestStatus
    {
        [JsonPropertyName("code")]
        public int Code { get; set; }
        [JsonPropertyName("result")]
        public bool Result { get; set; }
        [JsonPropertyName("comment")]
        public string Comment { get; set; } = "";
    }

    public class SingleFilter
    {
        [JsonPropertyName("filterEnabled")]
        public bool FilterEnabled { get; set; }
        [JsonPropertyName("filterIndex")]
        public int FilterIndex { get; set; }
        [JsonPropertyName("filterKind")]
        public string FilterKind { get; set; }
        [JsonPropertyName("filterName")]
        public string FilterName { get; set; }
        [JsonPropertyName("filterSettings")]
        public FilterSettingsObject FilterSettings { get; set; }

        /// <summary>
        /// This returns null when filterName was absent, so callers relying on the text should
        /// expect that.
        /// </summary>
        public override string ToString()
        {
            return this.FilterName;
        }
    }

    public class SingleInput
    {
        [JsonPropertyName("inputKind")]
        public string InputKind { get; set; }
        [JsonPropertyName("inputName")]
        public string InputName { get; set; }
        [JsonPropertyName("unversionedInputKind")]
        public string UnversionedInputKind { get; set; }

        public override string ToString()
        {
            return this.InputName;
        }
    }

    public class InputMuteObject
    {
        [JsonPropertyName("inputMuted")]
        public bool InputMuted { get; set; }
    }

    /// <summary>
    /// One flat class gathers the settings keys of several filter kinds, grouped by the comments. A
    /// given filter sends only its own keys, so the rest stay 0, false or null. A key sent with
    /// another JSON type, such as a string where a number is declared, throws JsonException.
    /// </summary>
    public class FilterSettingsObject
    {
        [JsonPropertyName("color")]
        public decimal Color { get; set; }
        [JsonPropertyName("image_path")]
        public string ImagePath { get; set; }
        [JsonPropertyName("stretch")]
        public bool Stretch { get; set; }
        [JsonPropertyName("type")]
        public string Type { get; set; }

        //image mask
        [JsonPropertyName("luma_max")]
        public decimal LumaMax { get; set; }
        [JsonPropertyName("luma_max_smooth")]
        public decimal LumaMaxSmooth { get; set; }
        [JsonPropertyName("luma_min")]
        public decimal LumaMin { get; set; }
        [JsonPropertyName("luma_min_smooth")]
        public decimal LumaMinSmooth { get; set; }

        //lut
        [JsonPropertyName("clut_amount")]
        public decimal ClutAmount { get; set; }

        //key_color, luma_key
        [JsonPropertyName("brightness")]
        public decimal Brightness { get; set; }
        [JsonPropertyName("contrast")]
        public decimal Contrast { get; set; }
        [JsonPropertyName("gamma")]
        public decimal Gamma { get; set; }
        [JsonPropertyName("key_color")]
        public decimal KeyColor { get; set; }
        /// <summary>
        /// The property name differs from its JSON key, and the key_color_type string is what is
        /// read here.
        /// </summary>
        [JsonPropertyName("key_color_type")]
        public string KeyColorName { get; set; }
        [JsonPropertyName("opacity")]
        public decimal Opacity { get; set; }
        [JsonPropertyName("similarity")]
        public decimal Similarity { get; set; }

        //crop
        [JsonPropertyName("bottom")]
        public decimal Bottom { get; set; }
        [JsonPropertyName("left")]
        public decimal Left { get; set; }
        [JsonPropertyName("right")]
        public decimal Right { get; set; }
        [JsonPropertyName("top")]
        public decimal Top { get; set; }

        [JsonPropertyName("smoothness")]
        public decimal Smoothness { get; set; }
        [JsonPropertyName("spill")]
        public decimal Spill { get; set; }

        //scroll
        [JsonPropertyName("sharpness")]
        public decimal Sharpness { get; set; }
        [JsonPropertyName("cx")]
        public decimal Cx { get; set; }
        [JsonPropertyName("cy")]
        public decimal Cy { get; set; }
        [JsonPropertyName("limit_cx")]
        public bool LimitCx { get; set; }
        [JsonPropertyName("limit_cy")]
        public bool LimitCy { get; set; }
        [JsonPropertyName("speed_x")]
        public decimal SpeedX { get; set; }
        [JsonPropertyName("speed_y")]
        public decimal SpeedY { get; set; }

        //source_clone
        [JsonPropertyName("resolution")]
        public string Resolution { get; set; }

        //spectralization
        [JsonPropertyName("sampling")]
        public string Sampling { get; set; }
        [JsonPropertyName("undistort")]
        public bool Undistort { get; set; }

        //video_delay
        [JsonPropertyName("delay_ms")]
        public int DelayMS { get; set; }

        //Color:Correction
        [JsonPropertyName("color_add")]
        public decimal ColorAdd { get; set; }
        [JsonPropertyName("color_multiply")]
        public decimal ColorMultiply { get; set; }
        [JsonPropertyName("hue_shift")]
        public decimal HueShift { get; set; }
        [JsonPropertyName("saturation")]
        public decimal Saturation { get; set; }
    }

    public class SingleSceneItem
    {
        [JsonPropertyName("inputKind")]
        public string InputKind { get; set; }
        /// <summary>
        /// The nullable bool keeps a missing or null isGroup distinguishable from an explicit
        /// false.
        /// </summary>
        [JsonPropertyName("isGroup")]
        public bool? IsGroup { get; set; }
        [JsonPropertyName("sceneItemId")]
        public int SceneItemId { get; set; }
        [JsonPropertyName("sceneItemIndex")]
        public int SceneItemIndex { get; set; }
        [JsonPropertyName("sourceName")]
        public string SourceName { get; set; }
        [JsonPropertyName("sourceType")]
        public string SourceType { get; set; }
        /// <summary>
        /// This returns the source name, which is null if sourceName was absent.
        /// </summary>
        public override string ToString()
        {
            return this.SourceName;
        }
    }

    public class SingleScene
    {
        [JsonPropertyName("sceneIndex")]
        public int SceneIndex { get; set; }
        [JsonPropertyName("sceneName")]
        public string SceneName { get; set; }

        public override string ToString()
        {
            return this.SceneName;
        }
    }

    /// <summary>
    /// Only responseData is read, so the request id and status of a screenshot reply are not kept.
    /// </summary>
    public class OBSScreenShot : Parent
    {
        [JsonPropertyName("responseData")]
        public OBSRes.SourceScreenShot ResponseData { get; set; }
    }

    /// <summary>
    /// Serves as the body of Response.FromGetInputMonitoringType. AudioTracks below plays the same
    /// role for Response.FromGetInputAudioTracks.
    /// </summary>
    public class MonitoringType : Parent
    {
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }
        [JsonPropertyName("requestStatus")]
        public RequestStatus RequestStatus { get; set; }
        [JsonPropertyName("requestType")]
        public string RequestType { get; set; }
        [JsonPropertyName("responseData")]
        public OBSRes.InputMonitorType ResponseData { get; set; }
    }

    public class AudioTracks : Parent
    {
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }
        [JsonPropertyName("requestStatus")]
        public RequestStatus RequestStatus { get; set; }
        [JsonPropertyName("requestType")]
        public string RequestType { get; set; }
        [JsonPropertyName("responseData")]
        public OBSRes.InputAudioTracks ResponseData { get; set; }
    }
}
