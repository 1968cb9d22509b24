/*
 * Outgoing request messages: a shared envelope with request ID, message type and default API name
 * and version, and subclasses that attach a typed payload under the JSON key data. Payload classes
 * hold the fields for authentication, model loading, hotkey execution and event subscription.
 */
using System.Text.Json.Serialization;

namespace BriroVia.VTS.Request
{
    public class RequestObject
    {
        [JsonPropertyName("requestID")]
        public string RequestID { get; set; }
        [JsonPropertyName("messageType")]
        public string MessageType { get; set; }
        /// <summary>
        /// These defaults are written on every request unless replaced, while RequestID and
        /// MessageType stay null until the caller sets them.
        /// </summary>
        [JsonPropertyName("apiName")]
        public string ApiName { get; set; } = "VTubeStudioPublicAPI";
        [JsonPropertyName("apiVersion")]
        public string ApiVersion { get; set; } = "1.0";
    }
    public class AuthTokenData
    {
        [JsonPropertyName("pluginName")]
        public string PluginName { get; set; }
        [JsonPropertyName("pluginDeveloper")]
        public string PluginDeveloper { get; set; }
        /// <summary>
        /// Backed by a field initialised to an empty string, so an icon never assigned is written
        /// as "" rather than null.
        /// </summary>
        [JsonPropertyName("pluginIcon")]
        public string PluginIcon { get => _pluginIcon; set => _pluginIcon = value; }
        [JsonIgnore]
        protected string _pluginIcon = "";
        [JsonPropertyName("authenticationToken")]
        public string AuthenticationToken { get; set; }
    }
    public class ObjectModelLoadData
    {
        [JsonPropertyName("modelID")]
        public string ModelID { get; set; }
    }
    public class ObjectHotkeyID
    {
        [JsonPropertyName("hotkeyID")]
        public string HotkeyID { get; set; }
    }
    public class EventSubscriptionData
    {
        [JsonPropertyName("eventName")]
        public string EventName { get; set; }
        [JsonPropertyName("subscribe")]
        public bool Subscribe { get; set; }
        [JsonPropertyName("config")]
        public EventSubscriptionConfigParent Config { get; set; }

        /// <summary>
        /// System.Text.Json uses this public parameterless constructor when reading the type.
        /// </summary>
        public EventSubscriptionData()
        {
        }
        public EventSubscriptionData(Event.Type _t)
        {
            // The enum member's name becomes the event name, so a member named X yields "X";
            // Subscribe stays false and Config stays null.
            EventName = _t.ToString();
        }
        public EventSubscriptionData(Event.Type _t, bool isSubscribe)
        {
            EventName = _t.ToString();
            Subscribe = isSubscribe;
        }
    }
    /// <summary>
    /// Empty base for subscription settings; an instance of exactly this type serializes as an
    /// empty JSON object.
    /// </summary>
    public class EventSubscriptionConfigParent
    {
    }
    public class RequestAuth : RequestObject
    {
        [JsonPropertyName("data")]
        public AuthTokenData Data { get; set; }
    }
    public class ModelLoad : RequestObject
    {
        [JsonPropertyName("data")]
        public ObjectModelLoadData Data { get; set; }
    }
    public class ExecHotkey : RequestObject
    {
        [JsonPropertyName("data")]
        public ObjectHotkeyID Data { get; set; }
    }
    public class EventSubscription : RequestObject
    {
        [JsonPropertyName("data")]
        public EventSubscriptionData Data { get; set; }
    }
}
