/*
 * Turns one JSON reply text into a typed response object, chosen by the request type fixed at
 * construction, then hands it to an optional callback and records a success flag that Return
 * exposes. Analyze must run before DoSomething, because DoSomething passes whatever Analyze last
 * stored in data, which is null until then. The flag becomes true after a successful Analyze and
 * is then overwritten by the callback's result, or set true again when no callback was given.
 */
using BriroVia.VTS.Response;
using System;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;
using System.Threading.Tasks;

namespace BriroVia.VTS
{
    public class EventReciever
    {
        /// <summary>
        /// Last parsed response; replaced on each Analyze call and read by DoSomething.
        /// </summary>
        private ResponseObject data;
        private readonly Request.Type reqType;
        private readonly Func<ResponseObject, bool> _callback;
        bool _ret;
        public bool Return { get => _ret; }

        /// <summary>
        /// Used only to produce IndentedText; allowing all Unicode ranges keeps non-ASCII
        /// characters readable instead of turning them into escape sequences.
        /// </summary>
        private readonly JsonSerializerOptions jsSeOptIndent = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.Create(UnicodeRanges.All),
            WriteIndented = true
        };
        private readonly JsonSerializerOptions jsDeOpt = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };

        public EventReciever(Request.Type _reqType, Func<ResponseObject, bool> _cb)
        {
            reqType = _reqType;
            _callback = _cb;
        }
        public void Analyze(string text)
        {
            // JSON that cannot be read throws JsonException; if the text is the JSON literal null,
            // Deserialize returns null and the following IndentedText assignment throws
            // NullReferenceException. In both cases _ret keeps its previous value.
            try
            {
                switch (reqType)
                {
                    // Unlisted request types fall back to the base envelope, so only the shared
                    // fields such as requestID and messageType are kept.
                    default:
                        data = JsonSerializer.Deserialize<ResponseObject>(text, jsDeOpt);
                        data.IndentedText = JsonSerializer.Serialize(data, jsSeOptIndent);
                        _ret = true;
                        break;
                    case Request.Type.AuthenticationTokenRequest:
                        data = JsonSerializer.Deserialize<FromAuthToken>(text, jsDeOpt);
                        // Casting makes the subclass the generic type argument, so its data member
                        // appears in IndentedText; serializing as ResponseObject would write only
                        // the base fields.
                        data.IndentedText = JsonSerializer.Serialize((FromAuthToken)data, jsSeOptIndent);
                        _ret = true;
                        break;
                    case Request.Type.AuthenticationRequest:
                        data = JsonSerializer.Deserialize<FromAuth>(text, jsDeOpt);
                        data.IndentedText = JsonSerializer.Serialize((FromAuth)data, jsSeOptIndent);
                        _ret = true;
                        break;
                    case Request.Type.APIStateRequest:
                        data = JsonSerializer.Deserialize<FromAPIState>(text, jsDeOpt);
                        data.IndentedText = JsonSerializer.Serialize((FromAPIState)data, jsSeOptIndent);
                        _ret = true;
                        break;
                    case Request.Type.CurrentModelRequest:
                        data = JsonSerializer.Deserialize<CurrentModel>(text, jsDeOpt);
                        data.IndentedText = JsonSerializer.Serialize((CurrentModel)data, jsSeOptIndent);
                        _ret = true;
                        break;
                    case Request.Type.AvailableModelsRequest:
                        data = JsonSerializer.Deserialize<AvailableModels>(text, jsDeOpt);
                        data.IndentedText = JsonSerializer.Serialize((AvailableModels)data, jsSeOptIndent);
                        _ret = true;
                        break;
                    case Request.Type.ModelLoadRequest:
                        data = JsonSerializer.Deserialize<Response.ModelLoad>(text, jsDeOpt);
                        data.IndentedText = JsonSerializer.Serialize((Response.ModelLoad)data, jsSeOptIndent);
                        _ret = true;
                        break;
                    case Request.Type.HotkeysInCurrentModelRequest:
                        data = JsonSerializer.Deserialize<HotkeysInCurrent>(text, jsDeOpt);
                        data.IndentedText = JsonSerializer.Serialize((HotkeysInCurrent)data, jsSeOptIndent);
                        _ret = true;
                        break;
                }
                // Set after the switch so every branch keeps the exact received text alongside the
                // reformatted copy.
                data.RawText = text;
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace; nothing is rolled back, so
                // data may already hold the newly deserialized object.
                throw;
            }
        }
        public async Task DoSomething()
        {
            if (_callback != null)
            {
                try
                {
                    // The callback runs on a thread-pool thread and its bool becomes _ret;
                    // ConfigureAwait(false) means the method does not resume on the caller's
                    // synchronization context. An exception from the callback reaches the awaiter
                    // and leaves _ret unchanged.
                    await Task.Run(() => _ret = _callback(data)).ConfigureAwait(false);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            else
            {
                // Without a callback the outcome counts as success.
                _ret = true;
            }
        }
    }
}
