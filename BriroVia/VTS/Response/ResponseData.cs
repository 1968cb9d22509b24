/*
 * Payload shapes found under data in replies: current model details, available models, hotkeys,
 * errors, authentication token, authentication result and API state. Most derive from the empty
 * DataBody, while the per-item classes for models and hotkeys stand alone and override ToString to
 * return their name. Names are matched exactly as written in the attributes, since
 * System.Text.Json compares property names case-sensitively by default, and members absent from
 * the JSON keep their default value.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace BriroVia.VTS.Response
{
    /// <summary>
    /// Empty base that adds no JSON members of its own.
    /// </summary>
    public class DataBody
    {

    }
    public class DataBodyFromCurrentModel : DataBody
    {
        [JsonPropertyName("modelLoaded")]
        public bool ModelLoaded { get; set; }
        [JsonPropertyName("modelName")]
        public string ModelName { get; set; }
        [JsonPropertyName("modelID")]
        public string ModelID { get; set; }
        [JsonPropertyName("vtsModelName")]
        public string VtsModelName { get; set; }
        [JsonPropertyName("vtsModelIconName")]
        public string VtsModelIconName { get; set; }
        [JsonPropertyName("live2DModelName")]
        public string Live2DModelName { get; set; }
        /// <summary>
        /// Numeric fields use decimal, so a value such as 1.25 is kept exactly; the counts below
        /// also accept fractional input.
        /// </summary>
        [JsonPropertyName("modelLoadTime")]
        public decimal ModelLoadTime { get; set; }
        [JsonPropertyName("timeSinceModelLoaded")]
        public decimal TimeSinceModelLoaded { get; set; }
        [JsonPropertyName("numberOfLive2DParameters")]
        public decimal NumberOfLive2DParameters { get; set; }
        [JsonPropertyName("numberOfLive2DArtmeshes")]
        public decimal NumberOfLive2DArtmeshes { get; set; }
        [JsonPropertyName("hasPhysicsFile")]
        public bool HasPhysicsFile { get; set; }
        [JsonPropertyName("numberOfTextures")]
        public decimal NumberOfTextures { get; set; }
        [JsonPropertyName("textureResolution")]
        public decimal TextureResolution { get; set; }
        /// <summary>
        /// Stays null when the reply has no modelPosition object.
        /// </summary>
        [JsonPropertyName("modelPosition")]
        public DataPosition ModelPosition { get; set; }
    }
    public class DataPosition
    {
        [JsonPropertyName("positionX")]
        public decimal PositionX { get; set; }
        [JsonPropertyName("positionY")]
        public decimal PositionY { get; set; }
        [JsonPropertyName("rotation")]
        public decimal Rotation { get; set; }
        [JsonPropertyName("size")]
        public decimal Size { get; set; }
    }
    public class DataSingleModel
    {
        [JsonPropertyName("modelLoaded")]
        public bool ModelLoaded { get; set; }
        [JsonPropertyName("modelName")]
        public string ModelName { get; set; }
        [JsonPropertyName("modelID")]
        public string ModelID { get; set; }
        [JsonPropertyName("vtsModelName")]
        public string VtsModelName { get; set; }
        [JsonPropertyName("vtsModelIconName")]
        public string VtsModelIconName { get; set; }

        /// <summary>
        /// Anything that renders the item through ToString shows the model name, or nothing when
        /// the reply lacked modelName.
        /// </summary>
        public override string ToString()
        {
            return ModelName;
        }
    }
    public class DataSingleHotkey
    {
        [JsonPropertyName("name")]
        public string Name { get; set; }
        [JsonPropertyName("type")]
        public string Type { get; set; }
        [JsonPropertyName("description")]
        public string Description { get; set; }
        [JsonPropertyName("file")]
        public string File { get; set; }
        [JsonPropertyName("hotkeyID")]
        public string HotkeyID { get; set; }

        /// <summary>
        /// Same pattern as the model item: the hotkey's name, null when absent.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
    public class DataBodyAvailableModels : DataBody
    {
        /// <summary>
        /// Declared int, unlike the decimal counts elsewhere, so a fractional or out-of-range JSON
        /// number here makes deserialization throw JsonException.
        /// </summary>
        [JsonPropertyName("numberOfModels")]
        public int NumberOfModels { get; set; }
        /// <summary>
        /// Null when the reply omits the array and empty for an empty array; NumberOfModels is read
        /// separately and is not derived from the list's count.
        /// </summary>
        [JsonPropertyName("availableModels")]
        public List<DataSingleModel> AvailableModels { get; set; }
    }
    public class DataBodyHotkeysList : DataBody
    {
        [JsonPropertyName("modelLoaded")]
        public bool ModelLoaded { get; set; }
        [JsonPropertyName("modelName")]
        public string ModelName { get; set; }
        [JsonPropertyName("modelID")]
        public string ModelID { get; set; }
        /// <summary>
        /// Same null-versus-empty rule as AvailableModels.
        /// </summary>
        [JsonPropertyName("availableHotkeys")]
        public List<DataSingleHotkey> AvailableHotkeys { get; set; }
    }
    public class DataBodyError : DataBody
    {
        [JsonPropertyName("errorID")]
        public decimal ErrorID { get; set; }
        [JsonPropertyName("message")]
        public string Message { get; set; }
    }
    public class DataBodyFromAuthToken : DataBody
    {
        [JsonPropertyName("authenticationToken")]
        public string AuthenticationToken { get; set; }
    }
    /// <summary>
    /// Authenticated falls back to false and Reason to null when their fields are missing.
    /// </summary>
    public class DataBodyFromAuth : DataBody
    {
        [JsonPropertyName("authenticated")]
        public bool Authenticated { get; set; }
        [JsonPropertyName("reason")]
        public string Reason { get; set; }
    }
    public class DataBodyFromAPIState : DataBody
    {
        /// <summary>
        /// Missing fields leave false for the flags and null for the version string.
        /// </summary>
        [JsonPropertyName("active")]
        public bool Active { get; set; }
        [JsonPropertyName("vTubeStudioVersion")]
        public string VTubeStudioVersion { get; set; }
        [JsonPropertyName("currentSessionAuthenticated")]
        public bool CurrentSessionAuthenticated { get; set; }
    }
}
