/*
 * Turns one response text into a typed object and hands it to a callback. The request kind given
 * at construction picks the target shape. Analyze must run before DoSomething. Analyze
 * deserializes the text into the Response class for that kind, stores it in data and attaches an
 * indented re-serialization. DoSomething then passes that same object to the callback on a
 * thread-pool task and keeps its boolean answer in Return. Without a callback, Return is simply
 * set to true. Request kinds without their own case fall back to the Simple shape.
 */
using BriroVia.OBSWS5.Response;
using System;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Encodings.Web;
using System.Text.Unicode;
using Type = BriroVia.OBSWS5.Request.Type;

namespace BriroVia.OBSWS5
{
    public class EventReciever
    {
        /// <summary>
        /// Holds the last object Analyze produced. It is null until Analyze runs, and DoSomething
        /// would then pass null to the callback.
        /// </summary>
        Response.Parent data;
        readonly Type reqType;
        readonly Func<Response.Parent, bool> _callback;
        /// <summary>
        /// Every Analyze branch sets this to true. DoSomething then replaces it with the callback's
        /// answer, or with true when there is no callback.
        /// </summary>
        bool _ret;
        public bool Return { get { return _ret; } }

        readonly JsonSerializerOptions jsSeOptIndent = new JsonSerializerOptions() { Encoder = JavaScriptEncoder.Create(UnicodeRanges.All), WriteIndented = true };
        /// <summary>
        /// Property matching is case-sensitive by default, so the JsonPropertyName spellings on the
        /// response classes must match the incoming keys exactly.
        /// </summary>
        readonly JsonSerializerOptions jsDeOpt = new JsonSerializerOptions() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public EventReciever(Type _reqType, Func<Response.Parent, bool> _cb)
        {
            reqType = _reqType;
            _callback = _cb;
        }

        /// <summary>
        /// The text must be the whole message, opcode and "d" included. Malformed JSON throws
        /// JsonException. A literal null deserializes to null, and the next line then throws
        /// NullReferenceException.
        /// </summary>
        public void Analyze(string text)
        {
            switch (reqType)
            {
                case Type.GetSceneList:
                    data = System.Text.Json.JsonSerializer.Deserialize<FromGetSceneList>(text, jsDeOpt);
                    // The cast matters: Serialize infers its type argument from the static type,
                    // and with Parent only Op would be written. The concrete type makes D and its
                    // nested response data appear in IndentedText.
                    data.IndentedText = System.Text.Json.JsonSerializer.Serialize((FromGetSceneList)data, jsSeOptIndent);
                    _ret = true;
                    break;
                case Type.GetSceneItemList:
                    data = System.Text.Json.JsonSerializer.Deserialize<FromGetSceneItemList>(text, jsDeOpt);
                    data.IndentedText = System.Text.Json.JsonSerializer.Serialize((FromGetSceneItemList)data, jsSeOptIndent);
                    _ret = true;
                    break;
                case Type.GetSourceFilterList:
                    data = System.Text.Json.JsonSerializer.Deserialize<FromGetSourceFilterList>(text, jsDeOpt);
                    data.IndentedText = System.Text.Json.JsonSerializer.Serialize((FromGetSourceFilterList)data, jsSeOptIndent);
                    _ret = true;
                    break;
                case Type.GetSourceFilter:
                    data = System.Text.Json.JsonSerializer.Deserialize<FromGetSourceFilter>(text, jsDeOpt);
                    data.IndentedText = System.Text.Json.JsonSerializer.Serialize((FromGetSourceFilter)data, jsSeOptIndent);
                    _ret = true;
                    break;
                case Type.GetSceneItemId:
                    data = System.Text.Json.JsonSerializer.Deserialize<FromGetSceneItemId>(text, jsDeOpt);
                    data.IndentedText = System.Text.Json.JsonSerializer.Serialize((FromGetSceneItemId)data, jsSeOptIndent);
                    _ret = true;
                    break;
                case Type.GetSceneItemEnabled:
                    data = System.Text.Json.JsonSerializer.Deserialize<FromGetSceneItemEnabled>(text, jsDeOpt);
                    data.IndentedText = System.Text.Json.JsonSerializer.Serialize((FromGetSceneItemEnabled)data, jsSeOptIndent);
                    _ret = true;
                    break;
                case Type.GetCurrentProgramScene:
                    data = System.Text.Json.JsonSerializer.Deserialize<FromGetCurrentProgramScene>(text, jsDeOpt);
                    data.IndentedText = System.Text.Json.JsonSerializer.Serialize((FromGetCurrentProgramScene)data, jsSeOptIndent);
                    _ret = true;
                    break;
                case Type.GetInputList:
                    data = System.Text.Json.JsonSerializer.Deserialize<FromGetInputList>(text, jsDeOpt);
                    data.IndentedText = System.Text.Json.JsonSerializer.Serialize((FromGetInputList)data, jsSeOptIndent);
                    _ret = true;
                    break;
                case Type.GetInputMute:
                    data = System.Text.Json.JsonSerializer.Deserialize<FromGetInputMute>(text, jsDeOpt);
                    data.IndentedText = System.Text.Json.JsonSerializer.Serialize((FromGetInputMute)data, jsSeOptIndent);
                    _ret = true;
                    break;
                // Screenshot replies use OBSScreenShot, whose body reads only responseData, not
                // the request id or status.
                case Type.GetSourceScreenshot:
                    data = System.Text.Json.JsonSerializer.Deserialize<OBSScreenShot>(text, jsDeOpt);
                    data.IndentedText = System.Text.Json.JsonSerializer.Serialize((OBSScreenShot)data, jsSeOptIndent);
                    _ret = true;
                    break;
                // The monitor-type request maps to FromGetInputMonitoringType, whose body class is
                // MonitoringType.
                case Type.GetInputAudioMonitorType:
                    data = System.Text.Json.JsonSerializer.Deserialize<FromGetInputMonitoringType>(text, jsDeOpt);
                    data.IndentedText = System.Text.Json.JsonSerializer.Serialize((FromGetInputMonitoringType)data, jsSeOptIndent);
                    _ret = true;
                    break;
                case Type.GetInputAudioTracks:
                    data = System.Text.Json.JsonSerializer.Deserialize<FromGetInputAudioTracks>(text, jsDeOpt);
                    data.IndentedText = System.Text.Json.JsonSerializer.Serialize((FromGetInputAudioTracks)data, jsSeOptIndent);
                    _ret = true;
                    break;
                // Simple keeps only the opcode and the request id, status and type, so any
                // responseData in the text is dropped here.
                default:
                    data = System.Text.Json.JsonSerializer.Deserialize<Simple>(text, jsDeOpt);
                    data.IndentedText = System.Text.Json.JsonSerializer.Serialize((Simple)data, jsSeOptIndent);
                    _ret = true;
                    break;
            }
        }

        /// <summary>
        /// Running the callback through Task.Run keeps a slow callback off the caller's thread. An
        /// exception thrown by the callback resurfaces at the caller's await.
        /// </summary>
        public async Task DoSomething()
        {
            if (_callback != null)
            {
                try
                {
                    await Task.Run(() =>
                    {
                        // The callback sees the object built by the most recent Analyze call, and
                        // its answer overwrites the true that Analyze set.
                        _ret = _callback(data);
                    }).ConfigureAwait(false);
                }
                catch (Exception) { throw; }
            }
            else { _ret = true; }
        }
    }
}
