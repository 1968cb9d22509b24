/*
 * Drives a plugin session with the VTube Studio API over one WebSocket: it builds JSON requests,
 * sends them, and routes each reply back to a callback registered under the request's ID. After
 * SetInfos or the full constructor, callers run CreateWSSession and then WSConnect. Opening the
 * socket starts a chain of callbacks that checks session state, obtains and sends an
 * authentication token, subscribes to model load events and fills the model and hotkey caches.
 * Caller threads and socket event handlers share the pending-request table, the caches and the
 * forceClosing and booted flags. Status changes and failures leave through OnStatusUpdated and
 * OnVTSError instead of exceptions, and a close that was not requested reconnects after a delay.
 */
using BriroVia.VTS.Request;
using BriroVia.VTS.Response;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;
using System.Threading.Tasks;
using WebSocketSharp;

namespace BriroVia.VTS
{
    /// <summary>
    /// Client for VTube Studio API
    /// </summary>
    public class Client
    {
        /// <summary>
        /// Counter behind NextID; it starts at 1, so the first request carries ID "1".
        /// </summary>
        private int _internalId = 1;
        /// <summary>
        /// NEXT TRANSACTION ID
        /// </summary>
        private string NextID
        {
            // Post-increment returns the current value and then advances it, so successive reads
            // give "1", "2", "3"; these IDs key eventList, which is how replies find their
            // callbacks.
            get { return (_internalId++).ToString(); }
        }

        /// <summary>
        /// Event list of transactions requested. Replies are handled while an earlier reply's callback
        /// still adds and removes entries, so the list is a concurrent one.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentDictionary<string, EventReciever> eventList = new System.Collections.Concurrent.ConcurrentDictionary<string, EventReciever>();

        /// <summary>
        /// VTS direct WebSocket API.
        /// </summary>
        WebSocket? ws;

        private string addr = "";
        private string port = "";
        /// <summary>
        /// Supplies developer, name, icon and token to the authentication requests; the token
        /// received from the API is written back into it.
        /// </summary>
        private PluginInfo? pInfo;
        /// <summary>
        /// Last status handed to SetStatus; it is only read to pass along with OnStatusUpdated.
        /// </summary>
        private CalbetiaServicesStatus InternalStatus;
        public delegate void OBSWSStatusUpdateHandler(object sender, CalbetiaServicesStatus e);
        public delegate void VTSErrorHandler(object sender, ErrorArgs e);

        #region Props

        /// <summary>
        /// Model list currently loaded by VTube Studio.
        /// </summary>
        private readonly List<DataSingleModel> models = new List<DataSingleModel>();
        /// <summary>
        /// Hotkey list currently loaded by VTube Studio.
        /// </summary>
        private readonly List<DataSingleHotkey> hotkeys = new List<DataSingleHotkey>();

        /// <summary>
        /// Hotkeys grouped by the model ID that each hotkeys reply reports; DoHotkeyByName searches
        /// this map, not the flat hotkeys list.
        /// </summary>
        private readonly Dictionary<string, List<DataSingleHotkey>> hotkeysByModel = new Dictionary<string, List<DataSingleHotkey>>();

        /// <summary>
        /// Model list currently loaded by VTube Studio.
        /// </summary>
        public List<string> GetModelList()
        {
            // Returns a fresh list of names, so callers can change it without touching the cache;
            // it stays empty until the AvailableModelsRequest reply has been handled.
            return models.Select(x => x.ModelName).ToList();
        }
        /// <summary>
        /// Hotkey list currently loaded by VTube Studio.
        /// </summary>
        public List<string> GetHotkeyList()
        {
            // Names come from the hotkeys of every model, so the same name can appear more than
            // once when several models define it.
            return hotkeys.Select(x => x.Name).ToList();
        }

        #endregion



        /// <summary>
        /// Empty Constructor.
        /// </summary>
        public Client()
        {
        }
        /// <summary>
        /// Only stores settings; an existing socket keeps its address until CreateWSSession builds
        /// a new one.
        /// </summary>
        public void SetInfos(PluginInfo _pInfo, string _addr, string _port)
        {
            pInfo = _pInfo;
            addr = _addr;
            port = _port;
        }
        /// <summary>
        /// Constructor receiving a set information only need told.
        /// </summary>
        /// <param name="_pInfo">PluginInfo</param>
        /// <param name="_addr">Address of API</param>
        /// <param name="_port">Port of API</param>
        public Client(PluginInfo _pInfo, string _addr, string _port)
        {
            pInfo = _pInfo;
            addr = _addr;
            port = _port;
        }
        public event OBSWSStatusUpdateHandler? OnStatusUpdated;
        public event VTSErrorHandler? OnVTSError;


        /// <summary>
        /// Stores the status before raising the event, so handlers receive the value just set; the
        /// event runs on the calling thread, which is often a socket event thread.
        /// </summary>
        private void SetStatus(CalbetiaServicesStatus value)
        {
            InternalStatus = value;
            if (OnStatusUpdated != null) { OnStatusUpdated(this, InternalStatus); }
        }

        /// <summary>
        /// True from a successful CreateWSSession until a close requested by StopWS has gone
        /// through Ws_OnClose.
        /// </summary>
        public bool Booted { get { return booted; }}

        #region WS
        /// <summary>
        /// Create Websocket.
        /// </summary>
        public void CreateWSSession()
        {
            try
            {
                // Only constructs the socket; no connection is made until WSConnect. Clearing
                // forceClosing here lets a later close that was not requested reconnect again.
                ws = new WebSocket(addr + ":" + port);
                forceClosing = false;
                booted = true;
            }
            catch (Exception e)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                if (OnVTSError != null) { OnVTSError(this, new ErrorArgs() { Code = ErrorCode.WSError, Message = e.Message, StackTrace = e.StackTrace }); }
            }
        }
        bool booted = false;
        bool forceClosing = false;

        /// <summary>
        /// Stop Websocket.
        /// </summary>
        public void StopWS()
        {
            try
            {
                // Set before closing, so Ws_OnClose sees it and clears booted instead of
                // reconnecting.
                forceClosing = true;
                if (ws != null)
                {
                    // A socket that is not open is left as it is, and no status change is raised
                    // here.
                    if (ws.IsAlive)
                    {
                        // The close runs in the background; Offline is set at once, and Ws_OnClose
                        // sets it again when the close completes.
                        ws.CloseAsync();
                        SetStatus(CalbetiaServicesStatus.Offline);
                    }
                }
            }
            catch (Exception e)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                if (OnVTSError != null) { OnVTSError(this, new ErrorArgs() { Code = ErrorCode.WSError, Message = e.Message, StackTrace = e.StackTrace }); }
            }
        }
        #endregion


        #region API

        /* REQUEST */

        ///<summary>
        ///RAW message > Request type > Callback method > REGISTER EVENT LIST
        ///</summary>
        ///<param name="_reqType">Request type.</param>
        ///<param name="_callback">Callback method.</param>
        ///<param name="_option1">[OPTIONAL] Option pos. 1.</param>
        ///<returns>Raw message</returns>
        public string SendRequest(Request.Type _reqType, Func<ResponseObject, bool>? _callback, object _option1)
        {
            try
            {
                // The ID is taken, the message built and the receiver registered before sending,
                // so a reply that arrives straight away already finds its entry in eventList.
                var id = NextID;
                var rawMessage = MakeRequest(id, _reqType, _option1);
                // The entry is registered even when _callback is null. It is removed when a
                // reply's receiver reports Return or the API answers with APIError; if the socket
                // is not open, the message is not sent and the entry stays.
                eventList.TryAdd(id, new EventReciever(_reqType, _callback));
                SendRawText(rawMessage);
                return rawMessage;
            }
            catch (Exception e)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                if (OnVTSError != null) { OnVTSError(this, new ErrorArgs() { Code = ErrorCode.WSError, Message = e.Message, StackTrace = e.StackTrace }); }
            }
            // Reached only after a failure has been reported through the events, so callers get
            // null instead of the raw message.
            return null;
        }

        /// <summary>
        /// Builds one JSON message whose MessageType is the enum member's name and whose RequestID
        /// is _mid. _option1 is cast to string for model and hotkey IDs and to Request.Event.Type
        /// for subscriptions, so a value of the wrong type throws InvalidCastException.
        /// </summary>
        public string MakeRequest(string _mid, Request.Type _type, object _option1)
        {
            string rawMessage = "";
            switch (_type)
            {
                // Token requests send the plugin icon along with the developer and plugin name.
                case Request.Type.AuthenticationTokenRequest:
                    rawMessage = JsonSerializer.Serialize(
                        new RequestAuth
                        {
                            RequestID = _mid,
                            MessageType = _type.ToString(),
                            Data = new AuthTokenData
                            {
                                PluginDeveloper = pInfo.PluginDeveloper,
                                PluginName = pInfo.PluginName,
                                PluginIcon = pInfo.PluginIcon
                            }
                        }, jsSeOpt);
                    break;
                // The authentication step sends the token stored in pInfo in place of the icon; it
                // is called after the token reply has filled that value.
                case Request.Type.AuthenticationRequest:
                    rawMessage = JsonSerializer.Serialize(
                       new RequestAuth
                       {
                            RequestID = _mid,
                            MessageType = _type.ToString(),
                            Data = new AuthTokenData
                            {
                                PluginDeveloper = pInfo.PluginDeveloper,
                                PluginName = pInfo.PluginName,
                                AuthenticationToken = pInfo.AuthenticationToken
                            }
                       }, jsSeOpt);
                    break;
                case Request.Type.ModelLoadRequest:
                    rawMessage = JsonSerializer.Serialize(
                       new Request.ModelLoad
                       {
                           RequestID = _mid,
                           MessageType = _type.ToString(),
                           Data = new ObjectModelLoadData
                           {
                               ModelID = (string)_option1
                           }
                       }, jsSeOpt);
                    break;
                case Request.Type.HotkeyTriggerRequest:
                    rawMessage = JsonSerializer.Serialize(
                       new ExecHotkey
                       {
                           RequestID = _mid,
                           MessageType = _type.ToString(),
                           Data = new ObjectHotkeyID
                           {
                               HotkeyID = (string)_option1
                           }
                       }, jsSeOpt);
                    break;

                // With a model ID, the request carries it in Data so the reply lists that model's
                // hotkeys; with null, the message has no Data at all.
                case Request.Type.HotkeysInCurrentModelRequest:
                    if (_option1 != null)
                    {
                        rawMessage = JsonSerializer.Serialize(
                       new Request.ModelLoad
                       {
                           RequestID = _mid,
                           MessageType = _type.ToString(),
                           Data = new ObjectModelLoadData
                           {
                               ModelID = (string)_option1
                           }
                       }, jsSeOpt);
                    }
                    else
                    {
                        rawMessage = JsonSerializer.Serialize(
                       new RequestObject
                       {
                           RequestID = _mid,
                           MessageType = _type.ToString(),
                       }, jsSeOpt);
                    }
                    break;
                case Request.Type.EventSubscriptionRequest:
                    // The subscription data is always built with the flag true.
                    rawMessage = JsonSerializer.Serialize(
                       new EventSubscription
                       {
                           RequestID = _mid,
                           MessageType = _type.ToString(),
                           Data = new EventSubscriptionData((Request.Event.Type)_option1, true)
                       }, jsSeOpt);
                    break;
                // Types with no payload, such as APIStateRequest and AvailableModelsRequest, are
                // sent as a bare envelope of ID and type.
                default:
                    rawMessage = JsonSerializer.Serialize(
                        new RequestObject
                        {
                            RequestID = _mid,
                            MessageType = _type.ToString(),
                        }, jsSeOpt);
                    break;
            }
            return rawMessage;
        }
        private readonly JsonSerializerOptions jsSeOpt = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.Create(UnicodeRanges.All)
        };
        /// <summary>
        /// Options passed to every deserialization of replies in Ws_OnMessage.
        /// </summary>
        private readonly JsonSerializerOptions jsDeOpt = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };


        /// <summary>
        /// Turns "\r\n" and "\r" into "\n" and then removes every "\n", so "a\r\nb\rc" is sent as
        /// "abc" on a single line.
        /// </summary>
        public void SendRawWOLFC(string text)
        {
            SendRawText(string.Copy(text.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "")));
        }


        /// <summary>
        /// Send raw message.
        /// </summary>
        /// <param name="str">Message.</param>
        public void SendRawText(string str)
        {
            try
            {
                // A socket that is not open drops the message without raising an error.
                if (ws.IsAlive)
                {
                    ws.Send(str);
                }
            }
            catch (Exception e)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                if (OnVTSError != null) { OnVTSError(this, new ErrorArgs() { Code = ErrorCode.WSError, Message = e.Message, StackTrace = e.StackTrace }); }
            }
        }

        /*  WS API METHODS */

        /// <summary>
        /// Start WS Connection.
        /// </summary>
        public void WSConnect()
        {
            try
            {
                // Handlers are attached to the current socket object. Ws_OnClose detaches them
                // before dropping it, so each new socket gets its own single set.
                ws.OnClose += Ws_OnClose;
                ws.OnError += Ws_OnError;
                ws.OnMessage += Ws_OnMessage;
                ws.OnOpen += Ws_OnOpen;
                // This is the blocking connect of WebSocketSharp; once the socket opens, Ws_OnOpen
                // starts the authentication chain.
                ws.Connect();
            }
            catch (Exception e)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                if (OnVTSError != null) { OnVTSError(this, new ErrorArgs() { Code = ErrorCode.WSError, Message = e.Message, StackTrace = e.StackTrace }); }
            }
        }

        /// <summary>
        /// Set Event Subscription.
        /// </summary>
        /// <param name="_type">Target Event Type</param>
        /// <param name="isSubscribe">[OPT] Default:TRUE Subscribe.</param>
        private void SetEventSubscription(Request.Event.Type _type, bool isSubscribe = true)
        {
            // No callback is given, so nothing here reacts to the subscription reply; later
            // ModelLoadedEvent messages are handled directly in Ws_OnMessage.
            SendRequest(Request.Type.EventSubscriptionRequest, null, _type);
        }

        /// <summary>
        /// Send auth token request.
        /// </summary>
        private bool SendReqAuthToken()
        {
            try
            {
                // The token reply's callback performs the next step itself, so the flow is a
                // chain: token reply, then AuthenticationRequest, then on its reply the event
                // subscription and the model fetch.
                SendRequest(Request.Type.AuthenticationTokenRequest, new Func<ResponseObject, bool>((response) =>
                {
                    var t = (FromAuthToken)response;
                    // A null or empty token ends the chain with an APIError notice and Error
                    // status.
                    if (t.Data.AuthenticationToken != null && t.Data.AuthenticationToken.Length > 0)
                    {
                        pInfo.AuthenticationToken = t.Data.AuthenticationToken;
                        SendRequest(Request.Type.AuthenticationRequest, new Func<ResponseObject, bool>((response2) =>
                        {
                            // Runs on the thread pool, so the reply handler returns without
                            // waiting for the model list.
                            Task.Run(async () =>
                            {
                                SetEventSubscription(Request.Event.Type.ModelLoadedEvent);
                                await GetAvailableModels().ConfigureAwait(continueOnCapturedContext: false);
                            });
                            return true;
                        }), null);
                        // Set as soon as the AuthenticationRequest is sent, before its reply
                        // arrives; the reply's callback does not inspect the result.
                        SetStatus(CalbetiaServicesStatus.Online);
                    }
                    else
                    {
                        SetStatus(CalbetiaServicesStatus.Error);
                        if (OnVTSError != null) { OnVTSError(this, new ErrorArgs() { Code = ErrorCode.APIError, Message = "no token", StackTrace = "" }); }
                    }
                    return true;
                }), null);
            }
            catch (Exception e)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                if (OnVTSError != null) { OnVTSError(this, new ErrorArgs() { Code = ErrorCode.WSError, Message = e.Message, StackTrace = e.StackTrace }); }
            }
            // Always returns true; failures are reported through the events instead.
            return true;
        }

        /// <summary>
        /// The request is sent inside Task.Run. The awaited task ends once the request is sent, not
        /// when the models reply arrives, and the caches fill later in the callback.
        /// </summary>
        public async Task GetAvailableModels()
        {
            await Task.Run(() =>
            {
                SendRequest(Request.Type.AvailableModelsRequest, new Func<ResponseObject, bool>((response) =>
                {
                    try
                    {
                        // The model list is replaced under its lock, so UpdateModelLoadedStatus
                        // cannot run against a half-filled list.
                        lock (models)
                        {
                            models.Clear();
                            models.AddRange(((AvailableModels)response).Data.AvailableModels);
                        }
                        // Both hotkey caches are emptied before one hotkeys request per model goes
                        // out, so hotkeys of models no longer listed disappear; until the replies
                        // come back, the caches stay partial.
                        hotkeys.Clear();
                        hotkeysByModel.Clear();
                        lock (models)
                        {
                            foreach (var model in models)
                            {
                                // Each model gets its own request carrying its ModelID, and each
                                // reply appends on its own. For models A and B, hotkeys ends up
                                // with the entries of A and B, and hotkeysByModel with keys A and
                                // B, in the order the replies arrive.
                                SendRequest(Request.Type.HotkeysInCurrentModelRequest, new Func<ResponseObject, bool>((response2) =>
                                {
                                    try
                                    {
                                        var l = (HotkeysInCurrent)response2;
                                        lock (hotkeys)
                                        {
                                            hotkeys.AddRange(l.Data.AvailableHotkeys);
                                        }
                                        lock (hotkeysByModel)
                                        {
                                            // The key comes from the reply, not from the loop
                                            // variable, so a repeated reply for one model appends
                                            // to its existing list.
                                            if (hotkeysByModel.ContainsKey(l.Data.ModelID))
                                            {
                                                hotkeysByModel[l.Data.ModelID].AddRange(l.Data.AvailableHotkeys);
                                            }
                                            else
                                            {
                                                // The reply's own list object becomes the map value,
                                                // and later replies for the same model append into
                                                // it.
                                                hotkeysByModel.Add(l.Data.ModelID, l.Data.AvailableHotkeys);
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        throw;
                                    }
                                    return true;
                                }), model.ModelID);
                            }
                        }
                        // Set after all hotkey requests are sent, not after their replies.
                        SetStatus(CalbetiaServicesStatus.Online);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    return true;
                }), null);
            }).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Refreshes hotkeys for the models already cached, without asking for the model list
        /// again; like GetAvailableModels, it returns once the requests are sent.
        /// </summary>
        public async Task GetAvailableHotkeys()
        {
            await Task.Run(() =>
            {
                hotkeys.Clear();
                hotkeysByModel.Clear();
                // With an empty model cache, no request is sent and both hotkey caches stay empty.
                foreach (var model in models)
                {

                    SendRequest(Request.Type.HotkeysInCurrentModelRequest, new Func<ResponseObject, bool>((response) =>
                    {
                        try
                        {
                            var l = (HotkeysInCurrent)response;
                            lock (hotkeys)
                            {
                                hotkeys.AddRange(l.Data.AvailableHotkeys);
                            }
                            lock (hotkeysByModel)
                            {
                                if (hotkeysByModel.ContainsKey(l.Data.ModelID))
                                {
                                    hotkeysByModel[l.Data.ModelID].AddRange(l.Data.AvailableHotkeys);
                                }
                                else
                                {
                                    hotkeysByModel.Add(l.Data.ModelID, l.Data.AvailableHotkeys);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                        return true;
                    }), model.ModelID);
                }
            }).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Completes when the ModelLoadRequest is sent; the ModelLoadedEvent that follows is what
        /// updates the ModelLoaded flags.
        /// </summary>
        public async Task SwitchModelByID(string id)
        {
            await Task.Run(() =>
            {
                SendRequest(Request.Type.ModelLoadRequest, null, id);
            }).ConfigureAwait(continueOnCapturedContext: false);
        }

        public async Task SwitchModelByName(string name)
        {
            // Every model with exactly that name is requested in turn; with no match, nothing is
            // sent.
            foreach (var model in models.Where(x => x.ModelName == name))
            {
                await SwitchModelByID(model.ModelID).ConfigureAwait(continueOnCapturedContext: false);
            }
        }

        public async Task DoHotkeyByID(string id)
        {
            await Task.Run(() =>
            {
                SendRequest(Request.Type.HotkeyTriggerRequest, null, id);
            }).ConfigureAwait(continueOnCapturedContext: false);
        }

        public async Task DoHotkeyByName(string name)
        {
            // Only models flagged ModelLoaded are searched; the model list sets that flag, and
            // ModelLoadedEvent messages keep it current.
            List<string> loadedModelIds = this.models.Where(x => x.ModelLoaded == true).Select(x => x.ModelID).ToList();
            OUTPUTDEBUG("VTS Loaded Models: " + string.Join(", ", loadedModelIds));
            OUTPUTDEBUG("VTS Available Models: " + string.Join(", ", hotkeysByModel.Keys));
            foreach (string mId in loadedModelIds)
            {
                if (hotkeysByModel.ContainsKey(mId))
                {
                    // Every hotkey whose name matches exactly is triggered, one request each and
                    // in order, so two hotkeys named "Smile" in a loaded model give two trigger
                    // requests.
                    foreach (var hotkey in hotkeysByModel[mId].Where(x => x.Name == name))
                    {
                        await DoHotkeyByID(hotkey.HotkeyID).ConfigureAwait(continueOnCapturedContext: false);
                        OUTPUTDEBUG("VTS HOTKEY: " + hotkey.Name + " of " + mId + " has done.");
                    }
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Raise when WS connection opened sucessfully.
        /// </summary>
        private void Ws_OnOpen(object? sender, EventArgs e)
        {
            try
            {
                // The first request after opening asks for the API state; the status stays
                // NotAuthenticated until the chain started by its reply moves it.
                SendRequest(Request.Type.APIStateRequest, new Func<ResponseObject, bool>((response) =>
                {
                    var apiState = (FromAPIState)response;
                    // An already authenticated session needs no token, so the callback does
                    // nothing more and returns true.
                    if (!apiState.Data.CurrentSessionAuthenticated)
                    {
                        try
                        {
                            return SendReqAuthToken();
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                    return true;
                }), null);
                // Set right after sending, before any reply arrives.
                SetStatus(CalbetiaServicesStatus.NotAuthenticated);
            }
            catch (Exception ex)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                if (OnVTSError != null) { OnVTSError(this, new ErrorArgs() { Code = ErrorCode.WSError, Message = ex.Message, StackTrace = ex.StackTrace }); }
            }
        }
        /// <summary>
        /// Raise when websocket client recieved some message returned by API.
        /// </summary>
        private async void Ws_OnMessage(object? sender, MessageEventArgs e)
        {
            try
            {
                // A first pass reads only the common fields, MessageType and RequestID; each case
                // then deserializes the full text again into its specific type where it needs
                // more.
                var response = JsonSerializer.Deserialize<ResponseObject>(e.Data, jsDeOpt);
                switch (response.MessageType)
                {
                    // An empty message type is treated as an error; null does not match this case
                    // and falls through to default.
                    case "":
                        SetStatus(CalbetiaServicesStatus.Error);
                        if (OnVTSError != null) { OnVTSError(this, new ErrorArgs() { Code = ErrorCode.APIError, Message = "no message type error", StackTrace = "" }); }
                        break;
                    case "APIError":
                        var err = JsonSerializer.Deserialize<ResponseError>(e.Data, jsDeOpt);
                        SetStatus(CalbetiaServicesStatus.Error);
                        if (OnVTSError != null) { OnVTSError(this, new ErrorArgs() { Code = ErrorCode.APIError, Message = err.Data.Message, StackTrace = "" }); }
                        // The pending entry is dropped, so its callback never runs for the failed
                        // request.
                        if (eventList.ContainsKey(response.RequestID))
                        {
                            eventList.TryRemove(response.RequestID, out _);
                        }
                        break;
                    // The API pushes event messages without a request from this client, so they
                    // are handled here rather than through eventList.
                    case "ModelLoadedEvent":
                        ModelLoadedEvent me = JsonSerializer.Deserialize<ModelLoadedEvent>(e.Data, jsDeOpt);
                        UpdateModelLoadedStatus(me.Data.ModelID, me.Data.ModelLoaded);
                        OUTPUTDEBUG(me.Data.ModelName + " is " + (me.Data.ModelLoaded ? "loaded." : "unloaded."));
                        break;
                    default:
                        // Replies with no ID or no pending entry are ignored. The receiver parses
                        // the text and runs its work, and it is removed only when its Return is
                        // true; otherwise it stays registered under the same ID.
                        if (!string.IsNullOrEmpty(response.RequestID) && eventList.ContainsKey(response.RequestID))
                        {
                            EventReciever ev = eventList[response.RequestID];
                            ev.Analyze(e.Data);
                            // Any exception from the receiver's work lands in the catch below,
                            // because an async void handler has no caller to receive it.
                            await ev.DoSomething().ConfigureAwait(continueOnCapturedContext: false);
                            if (ev.Return)
                            {
                                eventList.TryRemove(response.RequestID, out _);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                if (OnVTSError != null) { OnVTSError(this, new ErrorArgs() { Code = ErrorCode.APIError, Message = ex.Message, StackTrace = ex.StackTrace }); }
            }
        }
        /// <summary>
        /// Raise when websocket client got some errors.
        /// </summary>
        private void Ws_OnError(object? sender, WebSocketSharp.ErrorEventArgs e)
        {
            // Socket errors are only reported; reconnection is left to Ws_OnClose.
            SetStatus(CalbetiaServicesStatus.Error);
            if (OnVTSError != null) { OnVTSError(this, new ErrorArgs() { Code = ErrorCode.WSError, Message = e.Message, StackTrace = e.Exception.StackTrace }); }
        }
        /// <summary>
        /// Raise when websocket connection closed.
        /// </summary>
        private async void Ws_OnClose(object? sender, WebSocketSharp.CloseEventArgs e)
        {
            try
            {
                SetStatus(CalbetiaServicesStatus.Offline);
                // Detaching before dropping the socket stops late events from the old object from
                // reaching these handlers.
                ws.OnClose -= Ws_OnClose;
                ws.OnError -= Ws_OnError;
                ws.OnMessage -= Ws_OnMessage;
                ws.OnOpen -= Ws_OnOpen;
                OUTPUTDEBUG("VTS Connection Closed.");
                ws = null;
                // The three-second wait comes before the flag is checked, so a StopWS call made
                // during the wait still prevents the reconnect.
                await Task.Delay(3000).ConfigureAwait(continueOnCapturedContext: false);
                if (!forceClosing)
                {
                    // Reconnecting builds a new socket from the current addr and port and attaches
                    // the handlers again.
                    CreateWSSession();
                    WSConnect();
                }
                else
                {
                    // booted turns false only on this path, after a close that StopWS requested.
                    booted = false;
                }
            }
            catch (Exception ex)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                if (OnVTSError != null) { OnVTSError(this, new ErrorArgs() { Code = ErrorCode.WSError, Message = ex.Message, StackTrace = ex.StackTrace }); }
            }
        }
        #endregion

        #region OTHER

        /// <summary>
        /// Sets the flag on the first model whose ID matches. An unknown ID changes nothing, for
        /// example when the event arrives before the model list has been cached.
        /// </summary>
        private void UpdateModelLoadedStatus(string modelId, bool loaded)
        {
            try
            {
                lock (models)
                {
                    var models_sel = models.Where(x => x.ModelID == modelId).ToArray();
                    if (models_sel.Length > 0)
                    {
                        models_sel[0].ModelLoaded = loaded;
                    }
                }
            }
            catch (Exception e)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                if (OnVTSError != null) { OnVTSError(this, new ErrorArgs() { Code = ErrorCode.InternalError, Message = e.Message, StackTrace = e.StackTrace }); }
            }
        }

        /// <summary>
        /// The body is empty, so debug strings built by callers are discarded.
        /// </summary>
        private void OUTPUTDEBUG(string str)
        {
        }
        #endregion
    }
}
