/*
 * Client for an OBS websocket server. SetUp opens a WebSocketSharp socket. Ws_OnMessage answers
 * the server's greeting with an Identify request, and once identified it calls GetAllInfo to fill
 * the scene, input, scene-item and filter caches. Every command goes through SendRequest, which
 * takes an id from the MID counter, builds the JSON in MakeRequest and, when given a callback,
 * parks it in eventList under that id until Ws_OnMessage sees a reply with the same id. The public
 * async methods therefore only wait for a request to be written; results arrive later in the
 * caches or in callbacks, and toggles chain a get request to a set request inside its reply
 * callback. Status changes and failures surface through OnStatusUpdated and OnError, and a dropped
 * socket is rebuilt after a pause unless WSClose was called.
 */
using BriroVia.OBSWS5.Response;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;
using System.Threading.Tasks;
using WebSocketSharp;

namespace BriroVia.OBSWS5
{
    /// <summary>
    /// Holds at most one socket at a time in ws. The cache properties and CurrentSceneName are
    /// written from reply callbacks on socket threads, so a reader can see them before the first
    /// replies arrive or while a reply is being applied.
    /// </summary>
    public class Client
    {
        /// <summary>
        /// Replaced by CreateWSSession on every connect and reconnect. WSConnect attaches the event
        /// handlers, and they are detached when the socket is replaced or closes normally.
        /// </summary>
        private WebSocket ws;
        /// <summary>
        /// Stored by SetUp together with port and joined into one address there; reconnects reuse
        /// that joined address rather than these two fields.
        /// </summary>
        private string serverAddr;
        private string port;
        private string _addr;
        /// <summary>
        /// Source of request ids through MID. The first request gets "1", the next "2", and so on;
        /// only MID changes it, so the count carries on across reconnects.
        /// </summary>
        private int internalId = 1;

        /// <summary>
        /// Set only when an op 2 message arrives and cleared by WSConnect. Ws_OnClose reads it
        /// together with OBSWS5Connected to tell a refused identification from an ordinary close.
        /// </summary>
        private bool OBSWS5Identified = false;
        /// <summary>
        /// Set by Ws_OnOpen, cleared by WSConnect and by the authentication-failure branch of
        /// Ws_OnClose.
        /// </summary>
        private bool OBSWS5Connected = false;
        private CalbetiaServicesStatus InternalStatus = CalbetiaServicesStatus.Offline;
        public delegate void OBSWSStatusUpdateHandler(object sender, CalbetiaServicesStatus e);
        /// <summary>
        /// Raised from SetStatus on whichever thread changed the status: the thread that called
        /// SetUp, a socket event thread or a reply callback, so handlers that touch a UI must
        /// marshal themselves.
        /// </summary>
        public event OBSWSStatusUpdateHandler OnStatusUpdated;
        /// <summary>
        /// Raises OnStatusUpdated on every call, even when the value is unchanged. SendRawText
        /// calls it with Online after each successful send, so listeners get one Online
        /// notification per request written.
        /// </summary>
        private void SetStatus(CalbetiaServicesStatus value)
        {
            InternalStatus = value;
            OnStatusUpdated?.Invoke(this, InternalStatus);
        }
        /// <summary>
        /// Written by the GetCurrentProgramScene reply callback, which only does so for a non-empty
        /// name, and by CurrentProgramSceneChanged events handled in Ws_OnMessage; SetSceneActive
        /// does not set it directly.
        /// </summary>
        public string CurrentSceneName { get; set; }

        /// <summary>
        /// Each awaited step only waits until its request is written to the socket; the replies
        /// fill the caches later, in Ws_OnMessage. The order matters because GetAllSceneItems walks
        /// SceneNames, which the GetSceneList reply fills, and GetAllFilters walks SceneItems,
        /// which the scene-item replies fill. Any exception stops the remaining steps and is
        /// reported as an APIError instead of being rethrown.
        /// </summary>
        public async Task GetAllInfo()
        {
            try
            {
                await GetCurrentSceneName().ConfigureAwait(false);
                await GetSceneList().ConfigureAwait(false);
                await GetInputList().ConfigureAwait(false);
                // Pause so that the GetSceneList reply has time to replace SceneNames before
                // GetAllSceneItems reads it; without it the loop could see an empty bag on first
                // connect and send no scene-item requests at all.
                await Task.Delay(2000).ConfigureAwait(false);
                await GetAllSceneItems().ConfigureAwait(false);
                // Second pause for the same reason: GetAllFilters takes its source names from
                // SceneItems, so every GetSceneItemList reply must have arrived first. A slower
                // reply leaves its scene's items out of the filter scan.
                await Task.Delay(2000).ConfigureAwait(false);
                await GetAllFilters().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }
        /// <summary>
        /// Sends GetSceneList and completes once the request is written. SceneNames is rebuilt
        /// later, on the socket thread, when the reply's callback runs.
        /// </summary>
        public async Task GetSceneList()
        {
            var t = Task.Run(() => {
                try
                {
                    // This request takes no options, so both are null and MakeRequest sends it
                    // with null request data.
                    SendRequest(Request.Type.GetSceneList, (Parent x) =>
                    {
                        try
                        {
                            // A null reply leaves SceneNames as it was; the callback still returns
                            // true.
                            if (x != null)
                            {
                                var cx = (FromGetSceneList)x;
                                // A new bag replaces the old one instead of being emptied, so
                                // scenes removed on the server drop out of the cache. Code that
                                // took a reference to the previous bag keeps seeing its old
                                // contents.
                                lock (SceneNames)
                                {
                                    // need to clear existing
                                    SceneNames = new ConcurrentBag<string>();
                                    // create
                                    foreach (var item in cx.D.ResponseData.Scenes.Select(y => y.SceneName))
                                    {
                                        SceneNames.Add(item);
                                    }
                                }
                            }
                            return true;
                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                    }, null, null);

                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: get scene list / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// Sends one GetSceneItemList per name in SceneNames, one after another, each awaited only
        /// until it is written. An empty SceneNames sends nothing. Keys in SceneItems are only
        /// added or overwritten, so a scene that was deleted keeps its last item list.
        /// </summary>
        public async Task GetAllSceneItems()
        {
            foreach (var sceneName in SceneNames)
            {
                // The callback runs after the loop has moved on, so it captures this per-iteration
                // copy as both the scene name in the request and the key for SceneItems.
                var _s = string.Copy(sceneName);
                var t = Task.Run(() => {
                    try
                    {
                        // The scene name in _s is the first option, which MakeRequest sends as the
                        // scene name; no second option is read for this request type.
                        SendRequest(Request.Type.GetSceneItemList, (Parent x) =>
                        {
                            try
                            {
                                var cx = (FromGetSceneItemList)x;
                                // ContainsKey followed by either the indexer or TryAdd acts as an
                                // upsert: a later reply for the same scene replaces the earlier
                                // list as a whole.
                                lock (SceneItems)
                                {
                                    // need to clear existing
                                    if (SceneItems.ContainsKey(_s))
                                    {
                                        SceneItems[_s] = cx.D.ResponseData.SceneItems;
                                    }
                                    else
                                    {
                                        SceneItems.TryAdd(_s, cx.D.ResponseData.SceneItems);
                                        
                                    }
                                }
                                return true;
                            }
                            catch (Exception ex)
                            {
                                throw;
                            }
                        }, _s, null);

                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                });
                await t.ConfigureAwait(false);
                if (t?.Exception != null)
                {
                    OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: get scene item list / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
                }

            }
        }
        /// <summary>
        /// Same pattern as GetSceneList but for inputs. GetInputList has no case of its own in
        /// MakeRequest, so it goes out through the default case with null request data.
        /// </summary>
        public async Task GetInputList()
        {
            var t = Task.Run(() => {
                try
                {
                    SendRequest(Request.Type.GetInputList, (Parent x) =>
                    {
                        try
                        {
                            if (x != null)
                            {
                                var cx = (FromGetInputList)x;
                                // The bag is replaced, not cleared, so inputs removed on the
                                // server disappear from InputNames after this reply.
                                lock (InputNames)
                                {
                                    // need to clear existing
                                    InputNames = new ConcurrentBag<string>();
                                    // create
                                    foreach (var item in cx.D.ResponseData.Inputs.Select(y => y.InputName))
                                    {
                                        InputNames.Add(item);
                                    }
                                }
                            }
                            return true;
                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                    }, null, null);

                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: get input list / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// Sends GetSourceFilterList once for every scene item in every cached scene. A source
        /// placed in two scenes is asked for twice, and its FilterItems entry holds whichever reply
        /// came last. For example, scenes with 3 and 2 items give 5 requests. With SceneItems still
        /// empty nothing is sent.
        /// </summary>
        public async Task GetAllFilters()
        {
            // need to get scene items first//
            Console.WriteLine("Scene Item Count: " + SceneItems.Count);
            // Iterates a ConcurrentDictionary, which tolerates replies updating SceneItems during
            // the walk; a list replaced mid-walk is read either before or after the change.
            foreach(var v in SceneItems.Values)
            {
                foreach(var _si in v)
                {
                    // and copy name from scene item list for send //
                    var _s = string.Copy(_si.SourceName);
                    // start task each scene items //
                    var t = Task.Run(() => {
                        try
                        {
                            // send request for filter name from item name //
                            SendRequest(Request.Type.GetSourceFilterList, (Parent x) =>
                            {
                                try
                                {
                                    // Filters are stored under the source name, not the scene
                                    // name, so FilterItems has one entry per distinct source
                                    // however many scenes use it.
                                    var cx = (FromGetSourceFilterList)x;
                                    lock (FilterItems)
                                    {
                                        // get filter list response //
                                        // need to clear existing record
                                        if (FilterItems.ContainsKey(_s))
                                        {
                                            FilterItems[_s] = cx.D.ResponseData.Filters;
                                        }
                                        else
                                        {
                                            FilterItems.TryAdd(_s, cx.D.ResponseData.Filters);
                                        }
                                    }
                                    return true;
                                }
                                catch (Exception ex)
                                {
                                    throw;
                                }
                            }, _s, null);

                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                    });
                    await t.ConfigureAwait(false);
                    if (t?.Exception != null)
                    {
                        OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: get filter list / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
                    }
                }
            }
        }
        /// <summary>
        /// GetCurrentProgramScene has no case of its own in MakeRequest and is sent by the default
        /// case with null request data.
        /// </summary>
        public async Task GetCurrentSceneName()
        {
            var t = Task.Run(() => {
                try
                {
                    SendRequest(Request.Type.GetCurrentProgramScene, (Parent x) =>
                    {
                        try
                        {
                            if (x != null)
                            {
                                var cx = (FromGetCurrentProgramScene)x;
                                // An empty or missing name in the reply keeps the previous
                                // CurrentSceneName rather than clearing it.
                                if (!string.IsNullOrEmpty(cx.D.ResponseData.CurrentProgramSceneName))
                                {
                                    CurrentSceneName = cx.D.ResponseData.CurrentProgramSceneName;
                                }
                            }
                            return true;
                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                    }, null, null);

                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: get current program scene / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// Sends SetCurrentProgramScene without a callback, so no reply is tracked;
        /// CurrentSceneName changes only when the server's scene-change event arrives. A null
        /// sceneName makes string.Copy throw ArgumentNullException, so the returned task faults
        /// before anything is sent.
        /// </summary>
        public async Task SetSceneActive(string sceneName)
        {
            var _sceneName = string.Copy(sceneName);
            var t = Task.Run(() => {
                try
                {
                    SendRequest(Request.Type.SetCurrentProgramScene, null, _sceneName, null);
                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: set current program scene / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// Walks every cached scene and returns a scene name and item id pair for each item whose
        /// SourceName equals the given name exactly (ordinal, case-sensitive). A source used in
        /// scenes A and B yields two pairs. An unknown name, or caches not yet filled, yields an
        /// empty list, and the callers then send nothing.
        /// </summary>
        private List<SceneNameAndSceneItemId> SearchSceneItemFromAllItems(string sceneItemName)
        {
            var _ret = new List<SceneNameAndSceneItemId>();
            foreach(var v in SceneItems.Keys)
            {
                foreach (var si in SceneItems[v])
                {
                    // The item id is stored as text here and parsed back with int.Parse in
                    // MakeRequest when a request is built from it.
                    if (si.SourceName == sceneItemName)
                    {
                        _ret.Add(new SceneNameAndSceneItemId()
                        {
                            SceneName = v,
                            SceneItemId = si.SceneItemId.ToString()
                        });
                    }
                }
            }
            return _ret;
        }
        /// <summary>
        /// Enables the item in every scene where it appears, sending one SetSceneItemEnabled per
        /// match and awaiting each send before the next. No request is tracked, so the method
        /// cannot tell whether the server accepted it.
        /// </summary>
        public async Task SetSceneItemEnabled(string sceneItemName)
        {
            var items = SearchSceneItemFromAllItems(sceneItemName);
            foreach(var item in items)
            {
                // Pairs with a null or empty scene name or id are skipped instead of sent, since
                // MakeRequest would otherwise parse an empty id with int.Parse and throw.
                if (item.SceneName != "" && item.SceneName != null && item.SceneItemId != "" && item.SceneItemId != null)
                {
                    var _sn = string.Copy(item.SceneName);
                    var _si = string.Copy(item.SceneItemId);
                    var t = Task.Run(() => {
                        try
                        {
                            SendRequest(Request.Type.SetSceneItemEnabled, null,
                                new string[] { _sn, _si }, true);
                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                    });
                    await t.ConfigureAwait(false);
                    if (t?.Exception != null)
                    {
                        OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: set scene item enabled / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
                    }
                }
            }
        }
        /// <summary>
        /// Same lookup and per-scene sending as SetSceneItemEnabled, with false as the enabled
        /// flag.
        /// </summary>
        public async Task SetSceneItemDisabled(string sceneItemName)
        {
            var items = SearchSceneItemFromAllItems(sceneItemName);
            foreach(var item in items)
            {
                if (item.SceneName != "" && item.SceneName != null && item.SceneItemId != "" && item.SceneItemId != null)
                {
                    var _sn = string.Copy(item.SceneName);
                    var _si = string.Copy(item.SceneItemId);
                    var t = Task.Run(() => {
                        try
                        {
                            SendRequest(Request.Type.SetSceneItemEnabled, null,
                                new string[] { _sn, _si }, false);
                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                    });
                    await t.ConfigureAwait(false);
                    if (t?.Exception != null)
                    {
                        OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: set scene item enabled / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
                    }
                }
            }
        }
        /// <summary>
        /// For each match, first asks for the item's current state with GetSceneItemEnabled, then,
        /// inside that reply's callback, sends SetSceneItemEnabled with the opposite value. Each
        /// scene's item is flipped from its own reported state, so items that differ across scenes
        /// stay different after the toggle.
        /// </summary>
        public async Task ToggleSceneItemEnabled(string sceneItemName)
        {
            var items = SearchSceneItemFromAllItems(sceneItemName);
            foreach (var item in items)
            {
                if (item.SceneName != "" && item.SceneName != null && item.SceneItemId != "" && item.SceneItemId != null)
                {
                    var _sn = string.Copy(item.SceneName);
                    var _si = string.Copy(item.SceneItemId);
                    var t = Task.Run(() => {
                        try
                        {
                            // The false second option is not read by MakeRequest for
                            // GetSceneItemEnabled, which uses only the scene name and id from the
                            // array.
                            SendRequest(Request.Type.GetSceneItemEnabled, (Parent x)=>
                            {
                                try
                                {
                                    var cx = (FromGetSceneItemEnabled)x;
                                    // Sent from the socket's message thread when the reply
                                    // arrives; it takes its own id from MID and has no callback,
                                    // so its result is not checked.
                                    SendRequest(Request.Type.SetSceneItemEnabled, null, 
                                        new string[] { _sn,_si }, !cx.D.ResponseData._SceneItemEnabled);
                                }
                                catch (Exception e)
                                {
                                    throw;
                                }
                                return true;
                            },
                                new string[] { _sn, _si },false);
                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                    });
                    await t.ConfigureAwait(false);
                    if (t?.Exception != null)
                    {
                        OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: toggle scene item enabled / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
                    }
                }
            }
        }
        /// <summary>
        /// Sends SetInputMute with true and no callback. A null inputName makes string.Copy throw
        /// before the request is built.
        /// </summary>
        public async Task SetInputMute(string inputName)
        {
            var _inputName = string.Copy(inputName);
            var t = Task.Run(() => {
                try
                {
                    SendRequest(Request.Type.SetInputMute, null,_inputName, true);
                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: set input mute / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// Same request as SetInputMute, with false as the muted flag.
        /// </summary>
        public async Task SetInputUnmute(string inputName)
        {
            var _inputName = string.Copy(inputName);
            var t = Task.Run(() => {
                try
                {
                    SendRequest(Request.Type.SetInputMute, null, _inputName, false);
                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: set input mute / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// Reads the mute state with GetInputMute and, in the reply callback, sends SetInputMute
        /// with its negation. If the input changes between the two requests, the set still uses the
        /// state read first.
        /// </summary>
        public async Task ToggleInputMute(string inputName)
        {
            var _inputName = string.Copy(inputName);
            var t = Task.Run(() => {
                try
                {
                    // The second option is null because MakeRequest reads only the input name for
                    // GetInputMute.
                    SendRequest(Request.Type.GetInputMute, (Parent x) =>
                    {
                        try
                        {
                            BriroVia.OBSWS5.Response.FromGetInputMute cx = (BriroVia.OBSWS5.Response.FromGetInputMute)x;
                            // set response result
                            SendRequest(Request.Type.SetInputMute, null,_inputName, !cx.D.ResponseData.InputMuted);
                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                        return true;
                    }, _inputName, null);

                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: toggle input muted / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }

        /// <summary>
        /// Sends a SetInputSettings request whose settings hold only the text field. Null for
        /// either argument makes string.Copy throw before anything is sent.
        /// </summary>
        public async Task SetTextValue(string sourceName, string textVal)
        {
            var _sourceName = string.Copy(sourceName);
            var _textVal = string.Copy(textVal);
            var t = Task.Run(() => {
                try
                {
                    // SetInputSettingsText is mapped to the wire name SetInputSettings inside
                    // MakeRequest.
                    SendRequest(Request.Type.SetInputSettingsText, null, _sourceName, _textVal);
                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: set text value / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// The first argument is sent as the source name and the second as the filter name, packed
        /// into a two-element array that MakeRequest reads by index 0 and 1.
        /// </summary>
        public async Task SetFilterEnabled(string sceneItemName,string filterName)
        {
            var _sceneItemName = string.Copy(sceneItemName);
            var _filterName = string.Copy(filterName);
            var t = Task.Run(() => {
                try
                {
                    SendRequest(Request.Type.SetSourceFilterEnabled, null, new string[] 
                        { _sceneItemName,_filterName }, true);
                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: set filter enabled / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// Same request as SetFilterEnabled, with false as the enabled flag.
        /// </summary>
        public async Task SetFilterDisabled(string sceneItemName, string filterName)
        {
            var _sceneItemName = string.Copy(sceneItemName);
            var _filterName = string.Copy(filterName);
            var t = Task.Run(() => {
                try
                {
                    SendRequest(Request.Type.SetSourceFilterEnabled, null, new string[]
                        { _sceneItemName,_filterName }, false);
                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: set filter disabled / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// GetSourceFilter reads the filter's current state, and its reply callback sends
        /// SetSourceFilterEnabled with the opposite FilterEnabled value for the same source and
        /// filter.
        /// </summary>
        public async Task ToggleFilterEnabled(string sceneItemName, string filterName)
        {
            var _sceneItemName = string.Copy(sceneItemName);
            var _filterName = string.Copy(filterName);
            var t = Task.Run(() => {
                try
                {
                    SendRequest(Request.Type.GetSourceFilter, (Parent x) =>
                    {
                        try
                        {
                            FromGetSourceFilter cx = (FromGetSourceFilter)x;
                            // set response result
                            SendRequest(Request.Type.SetSourceFilterEnabled, null, new string[]
                                        { _sceneItemName,_filterName }, !cx.D.ResponseData.FilterEnabled);
                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                        return true;
                    }, new string[]
                                        { _sceneItemName,_filterName }, null);

                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: toggle filter enabled / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// Each read returns the counter as text and then advances it, so two reads in a row give,
        /// say, "5" and then "6"; SendRequest reads it once per request.
        /// </summary>
        private string MID { get { return (internalId++).ToString(); } }
        /// <summary>
        /// MakeRequest turns the key into an OBS_-prefixed key id and tests each modifier flag
        /// separately, so one combined modifiers value can set several booleans.
        /// </summary>
        public async Task SendHotKeySequence(Keys.Key hotkey, Keys.KeyModifiers modifiers)
        {
            var t = Task.Run(() => {
                try
                {
                    SendRequest(Request.Type.TriggerHotkeyByKeySequence, null, hotkey, modifiers);
                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: send hotkey sequence / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// Both strings must parse with Enum.TryParse, which accepts member names, numeric strings
        /// and comma-separated names, so "Shift, Control" gives both modifiers. If either parse
        /// fails, nothing is sent and a GenericError is raised instead.
        /// </summary>
        public async Task SendHotKeySequence(string hotkey, string modifiers)
        {
            if (Enum.TryParse(hotkey,out Keys.Key _hk) 
                && Enum.TryParse(modifiers,out Keys.KeyModifiers _km))
            {
                // Delegates to the enum overload, which reports its own send failures through
                // OnError.
                var t = SendHotKeySequence(_hk, _km);
                await t.ConfigureAwait(false);
                if (t?.Exception != null)
                {
                    OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: send hotkey sequence / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
                }
            }
            else
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.GenericError, Message = "failed: parse error @ OBSWS5.Keys", StackTrace = "" });
            }
        }
        /// <summary>
        /// Width and height are truncated to int (1280.9 becomes 1280) and turned back into decimal
        /// in MakeRequest; a value outside the int range makes the cast throw OverflowException.
        /// The callback receives the reply's ImageData and its bool result is ignored.
        /// </summary>
        public async Task GetOBSSourceScreenshot(string sourceName, decimal width, decimal height, Func<string,bool> callback)
        {
            var t = Task.Run(() => {
                try
                {
                    // Packed as width then height; MakeRequest reads index 0 as the width and
                    // index 1 as the height.
                    int[] wh = new int[] { (int)width, (int)height };
                    SendRequest(Request.Type.GetSourceScreenshot, (Parent x) =>
                    {
                        try
                        {

                            // This runs on the socket's message thread after the method's own task
                            // has already finished, so the caller must not expect the image to be
                            // available when the await returns.
                            BriroVia.OBSWS5.Response.OBSScreenShot cx = (BriroVia.OBSWS5.Response.OBSScreenShot)x;
                            // return response data (base64 image)
                            callback(cx.D.ResponseData.ImageData);
                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                        return true;
                    }, sourceName, wh);

                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: GetOBSSourceScreenshot / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// Sends SaveSourceScreenshot without a reply callback, so the method finishes once the
        /// request is written, not when the file has been saved.
        /// </summary>
        public async Task SaveOBSSourceScreenshot(string sourceName, decimal width, decimal height, string saveFileName, Func<string, bool> callback = null)
        {
            var t = Task.Run(() => {
                try
                {
                    // MakeRequest reads index 0 as the source name and index 1 as the file path.
                    string[] sn_sf = new string[] { sourceName, saveFileName };
                    int[] wh = new int[] { (int)width, (int)height };
                    // The size is cast to int and back to decimal in the same way as in
                    // GetOBSSourceScreenshot.
                    SendRequest(Request.Type.SaveSourceScreenshot, null, sn_sf, wh);
                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: SaveOBSSourceScreenshot / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// inputName is passed without string.Copy, so a null name is not rejected here; it is
        /// handed to the serializer as the input name.
        /// </summary>
        public async Task SetInputMonitoringType(string inputName, Request.Body.RequestData.MonitorType monitorType)
        {
            var t = Task.Run(() => {
                try
                {
                    SendRequest(Request.Type.SetInputAudioMonitorType, null, inputName, monitorType);
                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: SetInputMonitoringType / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// Sends a SetInputAudioTracks request without a reply callback.
        /// </summary>
        public async Task SetInputAudioTrack1(string inputName,bool enabled)
        {
            var t = Task.Run(() => {
                try
                {
                    var _dic = new Dictionary<string,bool>();
                    // Only key "1" is put in the map, so only track 1's setting is sent; the other
                    // tracks are not included in the request.
                    _dic["1"]=enabled;
                    SendRequest(Request.Type.SetInputAudioTracks, null, inputName, _dic);
                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: SetInputAudioTrack1 / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// Reads every track state with GetInputAudioTracks, then sends a map holding only track 1,
        /// set to the negation of its current state.
        /// </summary>
        public async Task ToggleInputAudioTrack1(string inputName)
        {
            var t = Task.Run(() => {
                try
                {
                    // get current track1/2 setting
                    SendRequest(Request.Type.GetInputAudioTracks, (Parent x)=>
                    {
                        try
                        {
                            var cx = (FromGetInputAudioTracks)x;
                            
                            var _dic = new Dictionary<string, bool>();
                            // For example, if track 1 is reported enabled, the map sent is {"1":
                            // false}.
                            _dic["1"] = 
                                !cx.D.ResponseData.GetTrackEnabled(Response.Body.ResponseData.InputAudioTracks.TrackList.Track1);
                            SendRequest(Request.Type.SetInputAudioTracks, null, inputName, _dic);
                        }
                        catch (Exception e)
                        {
                            // Unlike the other toggles, a failure while reading the reply or
                            // sending the set request is reported through OnError here instead of
                            // being rethrown, and the callback still returns true.
                            OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: SetInputAudioTracks on ToggleInputAudioTrack1 / " + e.Message, StackTrace = e.StackTrace });
                        }
                        return true;
                    }, inputName, null);

                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: ToggleInputAudioTrack1 / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// Sends an empty StreamRequest without a reply callback, so the task finishes once the
        /// request is written and success is not checked.
        /// </summary>
        public async Task StartStream()
        {
            var t = Task.Run(() => {
                try
                {
                    SendRequest(Request.Type.StartStream, null, null, null);
                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: StartStream / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// Same shape as StartStream, using the StopStream request type.
        /// </summary>
        public async Task StopStream()
        {
            var t = Task.Run(() => {
                try
                {
                    SendRequest(Request.Type.StopStream, null, null, null);
                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: StopStream / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }
        /// <summary>
        /// Same shape as StartStream, using the ToggleStream request type.
        /// </summary>
        public async Task ToggleStream()
        {
            var t = Task.Run(() => {
                try
                {
                    SendRequest(Request.Type.ToggleStream, null, null, null);
                }
                catch (Exception ex)
                {
                    throw;
                }
            });
            await t.ConfigureAwait(false);
            if (t?.Exception != null)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.APIError, Message = "failed: ToggleStream / " + t.Exception.Message, StackTrace = t.Exception.StackTrace });
            }
        }

        public delegate void OBSWS5ErrorHandler(object sender, ErrorArgs e);
        /// <summary>
        /// Raised from socket handlers, reply callbacks and the public methods, often on a
        /// background thread.
        /// </summary>
        public event OBSWS5ErrorHandler OnError;
        /// <summary>
        /// Set true at the start of SetUp and set false only in Ws_OnClose, after a close that
        /// followed WSClose.
        /// </summary>
        private bool booted;
        public bool Booted
        {
            get
            {
                return booted;
            }
        }
        /// <summary>
        /// True from an op 2 message until the next WSConnect call.
        /// </summary>
        public bool Identified
        {
            get
            {
                return OBSWS5Identified;
            }
        }
        /// <summary>
        /// Filled by CreateAuthKey when a greeting arrives and sent as the authentication text of
        /// the next Identify request.
        /// </summary>
        private string encryptedPwd = "";
        /// <summary>
        /// Password given to SetUp, kept so each reconnect can build a new key from that greeting's
        /// salt and challenge.
        /// </summary>
        private string rawPwd;
        /// <summary>
        /// Pending reply handlers keyed by request id. Entries are added from SendRequest on worker
        /// threads and looked up or removed in Ws_OnMessage, and every access takes the lock on
        /// this dictionary.
        /// </summary>
        private readonly Dictionary<string, EventReciever> eventList = new Dictionary<string, EventReciever>();
        private readonly JsonSerializerOptions jsSeOpt = new JsonSerializerOptions() { Encoder = JavaScriptEncoder.Create(UnicodeRanges.All) };
        private readonly JsonSerializerOptions jsDeOpt = new JsonSerializerOptions() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        /// <summary>
        /// Set by WSClose and cleared by CreateWSSession; Ws_OnClose reconnects only while it is
        /// false.
        /// </summary>
        private bool forceClosing = false;
        /// <summary>
        /// Replaced as a whole, not cleared, by each GetSceneList reply.
        /// </summary>
        public ConcurrentBag<string> SceneNames { get; set; } = new ConcurrentBag<string>();
        /// <summary>
        /// Scene name mapped to that scene's item list. Filled by GetAllSceneItems replies and
        /// searched by the scene-item setters and toggles.
        /// </summary>
        public ConcurrentDictionary<string, List<Response.Body.SingleSceneItem>> SceneItems { get; set; } = new ConcurrentDictionary<string, List<Response.Body.SingleSceneItem>>();
        /// <summary>
        /// Replaced as a whole, not cleared, by each GetInputList reply.
        /// </summary>
        public ConcurrentBag<string> InputNames { get; set; } = new ConcurrentBag<string>();
        /// <summary>
        /// Source name mapped to its filter list; filled only by GetAllFilters replies.
        /// </summary>
        public ConcurrentDictionary<string,List<Response.Body.SingleFilter>> FilterItems { get;set; }
            = new ConcurrentDictionary<string, List<Response.Body.SingleFilter>>();
        public Client()
        {

        }
        /// <summary>
        /// Stores the connection settings and connects at once. Connection failures are reported
        /// through OnError with Error status instead of being thrown, and booted stays true even
        /// then.
        /// </summary>
        public void SetUp(string _server, string _port, string _rpwd)
        {
            serverAddr = _server;
            port = _port;
            rawPwd = _rpwd;

            try
            {
                booted = true;
                CreateWSSession(serverAddr + ":" + port);
                WSConnect();
            }
            catch (Exception e)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.WebSocketError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }
        /// <summary>
        /// _addr is updated on every call, so reconnects go to the address of the latest session.
        /// A previous socket has its handlers detached and is closed before the new one is made.
        /// </summary>
        private void CreateWSSession(string _sAddr)
        {
            _addr = _sAddr;
            if (ws != null)
            {
                ws.OnClose -= Ws_OnClose;
                ws.OnMessage -= Ws_OnMessage;
                ws.OnError -= Ws_OnError;
                ws.OnOpen -= Ws_OnOpen;
                if (ws.IsAlive)
                {
                    ws.CloseAsync();
                }
            }
            // The new socket has no handlers yet; WSConnect attaches them, so this must run before
            // each WSConnect.
            ws = new WebSocket(_sAddr);
            // Cleared so that a socket created after an earlier WSClose reconnects again when it
            // drops.
            forceClosing = false;
        }
        /// <summary>
        /// Resets both handshake flags, attaches the four handlers and calls Connect, which in
        /// WebSocketSharp blocks until the handshake succeeds or fails. Failures set Error status
        /// and raise OnError instead of being thrown.
        /// </summary>
        public void WSConnect()
        {
            try
            {
                // Flags are reset before Connect so that Ws_OnOpen, which can fire during Connect,
                // sets OBSWS5Connected after the reset rather than before it.
                OBSWS5Identified = false;
                OBSWS5Connected = false;
                ws.OnClose += Ws_OnClose;
                ws.OnMessage += Ws_OnMessage;
                ws.OnError += Ws_OnError;
                ws.OnOpen += Ws_OnOpen;
                ws.Connect();
            }
            catch (Exception e)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.WebSocketError, Message = e.Message, StackTrace = e.StackTrace });
            }

        }
        /// <summary>
        /// Marks the close as intended so Ws_OnClose clears booted instead of reconnecting. With no
        /// live socket, only the flag is set.
        /// </summary>
        public void WSClose()
        {
            forceClosing = true;
            if (ws != default(WebSocket) && ws.IsAlive)
            {
                ws.CloseAsync();
            }
        }
        /// <summary>
        /// Returns the JSON text built for the request, even when the socket is not alive and
        /// nothing is written. A null callback means any reply to this id is ignored in
        /// Ws_OnMessage.
        /// </summary>
        public string SendRequest(Request.Type _reqType, Func<Parent, bool> _callback, object _option1, object _option2)
        {
            // One id per request. It is written into the JSON and used as the eventList key, so a
            // reply and its callback meet through it.
            var _id = string.Copy(MID);
            var _ss = MakeRequest(_id, _reqType, _option1, _option2);
            // The handler is registered before SendRawText so that a reply arriving immediately
            // still finds it.
            if (_callback != null)
            {
                lock (eventList)
                {
                    // Dictionary.Add throws on a duplicate id; ids come from MID, which advances
                    // on every request.
                    eventList.Add(_id, new EventReciever(_reqType, _callback));
                }
            }
            OUTPUTDEBUG("request: " + _ss);
            // Errors while sending are caught inside SendRawText and reported through OnError, so
            // SendRequest itself does not throw for them.
            SendRawText(_ss);
            return _ss;
        }
        /// <summary>
        /// Builds the JSON for one request. Identify uses Op 1 and carries no id; every other type
        /// uses Op 6 with a RequestType and the given RequestId. _option1 and _option2 are cast per
        /// type, so the wrong type throws InvalidCastException and an array that is too short
        /// throws IndexOutOfRangeException, both before anything is sent.
        /// </summary>
        private string MakeRequest(string id, Request.Type _reqType, object _option1, object _option2)
        {
            switch (_reqType)
            {
                case Request.Type.Identify:
                    {
                        // The authentication text is the value CreateAuthKey stored for the most
                        // recent greeting; the subscription value is sent as written.
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.Identify>()
                        {
                            Op = 1,
                            D = new Request.Body.Identify()
                            {
                                Authentication = encryptedPwd,
                                EventSubscriptions = 4
                            }
                        }, jsSeOpt);
                    }
                case Request.Type.GetSceneList:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.Parent>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.Parent>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = null
                            }
                        }, jsSeOpt);
                    }
                case Request.Type.GetSceneItemList:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.SceneName>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.SceneName>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.SceneName()
                                {
                                    _SceneName = (string)_option1
                                }
                            }
                        }, jsSeOpt);
                    }
                case Request.Type.SetCurrentProgramScene:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.SceneName>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.SceneName>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.SceneName()
                                {
                                    _SceneName = (string)_option1
                                }
                            }
                        }, jsSeOpt);
                    }
                case Request.Type.GetSourceFilterList:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.SourceName>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.SourceName>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.SourceName()
                                {
                                    _SourceName = (string)_option1
                                }
                            }
                        }, jsSeOpt);
                    }
                case Request.Type.GetSourceFilter:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.SourceAndFilterName>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.SourceAndFilterName>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.SourceAndFilterName()
                                {
                                    _SourceName = ((string[])_option1)[0],
                                    _FilterName = ((string[])_option1)[1]
                                }
                            }
                        }, jsSeOpt);
                    }
                case Request.Type.GetGroupItemList:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.SceneName>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.SceneName>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.SceneName()
                                {
                                    _SceneName = (string)_option1
                                }
                            }
                        }, jsSeOpt);
                    }

                case Request.Type.SetSourceFilterEnabled:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.SourceAndFilterNameAndFilterEnable>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.SourceAndFilterNameAndFilterEnable>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.SourceAndFilterNameAndFilterEnable()
                                {
                                    _SourceName = ((string[])_option1)[0],
                                    _FilterName = ((string[])_option1)[1],
                                    _FilterEnabled = (bool)_option2
                                }
                            }
                        }, jsSeOpt);
                    }
                case Request.Type.GetSceneItemId:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.SceneAndSourceName>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.SceneAndSourceName>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.SceneAndSourceName()
                                {
                                    _SceneName = ((string[])_option1)[0],
                                    _SourceName = ((string[])_option1)[1]
                                }
                            }
                        }, jsSeOpt);
                    }
                // The id text is parsed back to int; a non-numeric id throws FormatException here,
                // before anything is sent.
                case Request.Type.GetSceneItemEnabled:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.SceneAndSceneItemId>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.SceneAndSceneItemId>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.SceneAndSceneItemId()
                                {
                                    _SceneName = ((string[])_option1)[0],
                                    _SceneItemId = int.Parse(((string[])_option1)[1])
                                }
                            }
                        }, jsSeOpt);
                    }
                // Index 0 is the scene name and index 1 the item id as text, parsed with
                // int.Parse; _option2 must be a boxed bool.
                case Request.Type.SetSceneItemEnabled:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.SceneAndSceneItemIdAndSceneItemEnabled>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.SceneAndSceneItemIdAndSceneItemEnabled>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.SceneAndSceneItemIdAndSceneItemEnabled()
                                {
                                    _SceneName = ((string[])_option1)[0],
                                    _SceneItemId = int.Parse(((string[])_option1)[1]),
                                    _SceneItemEnabled = (bool)_option2
                                }
                            }
                        }, jsSeOpt);
                    }
                case Request.Type.GetInputMute:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.InputName>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.InputName>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.InputName()
                                {
                                    _InputName = (string)_option1
                                }
                            }
                        }, jsSeOpt);
                    }
                case Request.Type.SetInputMute:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.InputNameAndInputMuted>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.InputNameAndInputMuted>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.InputNameAndInputMuted()
                                {
                                    _InputName =(string)_option1,
                                    _InputMuted = (bool)_option2
                                }
                            }
                        }, jsSeOpt);
                    }
                // KeyId joins the enum name to the OBS_ prefix, so a Key member named A would give
                // "OBS_A". Each modifier is tested with HasFlag, so a combined value sets several
                // booleans.
                case Request.Type.TriggerHotkeyByKeySequence:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.HotkeySequence>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.HotkeySequence>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.HotkeySequence()
                                {
                                    KeyId = string.Format("OBS_{0}",(Keys.Key)_option1),
                                    KeyModifiers = new Request.Body.RequestData.HotkeySequenceKeyModifiers()
                                    {
                                        Shift = ((Keys.KeyModifiers)_option2).HasFlag(Keys.KeyModifiers.Shift),
                                        Control = ((Keys.KeyModifiers)_option2).HasFlag(Keys.KeyModifiers.Control),
                                        Alt = ((Keys.KeyModifiers)_option2).HasFlag(Keys.KeyModifiers.Alt),
                                        Command = ((Keys.KeyModifiers)_option2).HasFlag(Keys.KeyModifiers.Command)
                                    }
                                }
                            }
                        }, jsSeOpt);
                    }
                // The size arrives as int[] {width, height} and is widened back to decimal for the
                // request.
                case Request.Type.GetSourceScreenshot:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.GetSourceScreenshot>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.GetSourceScreenshot>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.GetSourceScreenshot()
                                {
                                    SourceName = (string)_option1,
                                    ImageWidth = (decimal)((int[])_option2)[0],
                                    ImageHeight = (decimal)((int[])_option2)[1]
                                }
                            }
                        }, jsSeOpt);
                    }
                // _option1 is {source name, file path} and _option2 is {width, height}.
                case Request.Type.SaveSourceScreenshot:
                    {
                        var _ss = JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.SaveSourceScreenshot>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.SaveSourceScreenshot>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.SaveSourceScreenshot()
                                {
                                    SourceName = ((string[])_option1)[0],
                                    ImageFilePath = ((string[])_option1)[1],
                                    ImageWidth = (decimal)((int[])_option2)[0],
                                    ImageHeight = (decimal)((int[])_option2)[1]
                                }
                            }
                        }, jsSeOpt);
                        Console.WriteLine("SaveScreenShot" + _ss);
                        return _ss;
                    }
                case Request.Type.GetInputAudioMonitorType:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.InputName>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.InputName>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.InputName()
                                {
                                    _InputName = (string)_option1
                                }
                            }
                        }, jsSeOpt);
                    }
                case Request.Type.SetInputAudioMonitorType:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.InputNameAndMonitorType>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.InputNameAndMonitorType>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.InputNameAndMonitorType()
                                {
                                    _InputName = (string)_option1,
                                    _MonitorType =(Request.Body.RequestData.MonitorType)_option2
                                }
                            }
                        }, jsSeOpt);
                    }
                case Request.Type.GetInputAudioTracks:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.InputName>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.InputName>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.InputName()
                                {
                                    _InputName = (string)_option1
                                }
                            }
                        }, jsSeOpt);
                    }
                // _option2 must be a Dictionary<string, bool> of track number to enabled; only the
                // tracks it contains are sent.
                case Request.Type.SetInputAudioTracks:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.InputNameAndAudioTracks>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.InputNameAndAudioTracks>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.InputNameAndAudioTracks()
                                {
                                    _InputName = (string)_option1,
                                    _AudioTracks =(Dictionary<string,bool>)_option2
                                }
                            }
                        }, jsSeOpt);
                    }
                // The wire request name is the literal SetInputSettings, not the enum name, and
                // only the text field is set inside the input settings.
                case Request.Type.SetInputSettingsText:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.SetInputSettings<Request.Body.RequestData.InputSettingsForText>>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.SetInputSettings<Request.Body.RequestData.InputSettingsForText>>()
                            {
                                RequestType = "SetInputSettings",
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.SetInputSettings<Request.Body.RequestData.InputSettingsForText>()
                                {
                                    InputName = (string)_option1,
                                    InputSettings = new Request.Body.RequestData.InputSettingsForText()
                                    {
                                        Text = (string)_option2
                                    }
                                }
                            }
                        }, jsSeOpt);
                    }
                case Request.Type.StartStream:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.StreamRequest>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.StreamRequest>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.StreamRequest()
                            }
                        }, jsSeOpt);
                    }
                case Request.Type.StopStream:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.StreamRequest>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.StreamRequest>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.StreamRequest()
                            }
                        }, jsSeOpt);
                    }
                case Request.Type.ToggleStream:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.StreamRequest>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.StreamRequest>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = new Request.Body.RequestData.StreamRequest()
                            }
                        }, jsSeOpt);
                    }
                // Types without a case of their own, such as GetInputList and
                // GetCurrentProgramScene, are sent with null request data.
                default:
                    {
                        return JsonSerializer.Serialize(new Request.RequestObject<Request.Body.ForRequest<Request.Body.RequestData.Parent>>()
                        {
                            Op = 6,
                            D = new Request.Body.ForRequest<Request.Body.RequestData.Parent>()
                            {
                                RequestType = _reqType.ToString(),
                                RequestId = id,
                                RequestData = null
                            }
                        }, jsSeOpt);
                    }

            }
        }

        /// <summary>
        /// Computes the key from rawPwd and the greeting's salt and challenge through S64Service
        /// and keeps it in encryptedPwd for the next Identify.
        /// </summary>
        private void CreateAuthKey(string _salt, string _challenge)
        {
            var s64 = new S64Service("UTF-8");
            encryptedPwd = s64.GetAuthKey(rawPwd, _salt, _challenge);
        }
        /// <summary>
        /// Sends Identify without a callback; success shows up later as an op 2 message in
        /// Ws_OnMessage. It returns true whatever happens.
        /// </summary>
        private bool SendAuth()
        {
            SendRequest(Request.Type.Identify, null, null, null);
            return true;
        }
        /// <summary>
        /// Only marks the socket as open; identification starts when the server's greeting arrives
        /// as an op 0 message.
        /// </summary>
        private void Ws_OnOpen(object sender, EventArgs e)
        {
            OUTPUTDEBUG("connection opened.");
            OBSWS5Connected = true;
        }

        /// <summary>
        /// Socket errors set Error status and are passed on with WebSocketError; the stack trace is
        /// null when the event carries no exception.
        /// </summary>
        private void Ws_OnError(object sender, ErrorEventArgs e)
        {
            OUTPUTDEBUG("connection errored. : " + e.Message);
            SetStatus(CalbetiaServicesStatus.Error);
            OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.WebSocketError, Message = e.Message, StackTrace = e.Exception?.StackTrace });
        }

        /// <summary>
        /// Being async void, exceptions here cannot reach the socket or any caller, so everything
        /// is caught below, sets Error status and raises a GenericError.
        /// </summary>
        private async void Ws_OnMessage(object sender, MessageEventArgs e)
        {
            OUTPUTDEBUG(e.Data);
            try
            {
                // Each message is parsed twice: first as Response.Parent only to read Op, then as
                // the type for that op. Text that is not JSON throws here and goes to the catch.
                int opType = JsonSerializer.Deserialize<Response.Parent>(e.Data, jsDeOpt).Op;
                switch (opType)
                {
                    // The greeting drops the status to NotAuthenticated and then sends Identify.
                    case 0:
                        {
                            SetStatus(CalbetiaServicesStatus.NotAuthenticated);
                            var cx = JsonSerializer.Deserialize<Response.Hello>(e.Data, jsDeOpt);
                            // A greeting without an Authentication block still leads to an
                            // Identify request, built from empty salt and challenge strings.
                            if (cx.D.Authentication != null)
                            {
                                CreateAuthKey(cx.D.Authentication.Salt, cx.D.Authentication.Challenge);
                                SendAuth();
                            }
                            else
                            {
                                CreateAuthKey("", "");
                                SendAuth();
                            }
                            break;
                        }
                    // Identification succeeded, so the status becomes Online and the caches are
                    // loaded.
                    case 2:
                        {
                            OBSWS5Identified = true;
                            SetStatus(CalbetiaServicesStatus.Online);
                            // With this wait and GetAllInfo's two 2000 ms pauses, this handler
                            // runs for at least five seconds before it returns.
                            await Task.Delay(1000);
                            await GetAllInfo().ConfigureAwait(false);
                            break;
                        }
                    case 5:
                        {

                            // Events are parsed once to read EventType; only
                            // CurrentProgramSceneChanged is acted on and other events are ignored.
                            var evType = JsonSerializer.Deserialize<Event.ForAnalyze>(e.Data, jsDeOpt);
                            if (evType.D.EventType == "CurrentProgramSceneChanged")
                            {
                                Event.CurrentProgramSceneChanged cx = JsonSerializer.Deserialize<Event.CurrentProgramSceneChanged>(e.Data, jsDeOpt);
                                CurrentSceneName = cx.D.EventData.SceneName;
                            }
                            break;
                        }
                    case 7:
                        {
                            // Replies are matched to callbacks by RequestId. A reply to a request
                            // sent without a callback finds nothing and is dropped.
                            var cx = JsonSerializer.Deserialize<Response.ForAnalyze>(e.Data, jsDeOpt);
                            string _id = cx.D.RequestId;
                            EventReciever ev;
                            bool found;
                            // The lock covers only the lookup and the later removal; the callback
                            // runs outside it, where it may add new entries through SendRequest.
                            lock (eventList)
                            {
                                found = eventList.TryGetValue(_id, out ev);
                            }
                            if (found)
                            {
                                // The receiver parses the raw reply text before its callback is
                                // run.
                                ev.Analyze(e.Data);
                                await ev.DoSomething().ConfigureAwait(false);
                                // The entry is removed only when Return is true; otherwise it
                                // stays registered under this id.
                                if (ev.Return) { lock (eventList) { eventList.Remove(_id); } }
                            }

                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.GenericError, Message = ex.Message, StackTrace = ex.StackTrace });
            }
        }
        /// <summary>
        /// Writes only while the socket is alive; otherwise the text is dropped with no error and
        /// no status change. A successful send sets Online each time.
        /// </summary>
        private void SendRawText(string str)
        {
            try
            {
                if (ws.IsAlive)
                {
                    ws.Send(str);
                    SetStatus(CalbetiaServicesStatus.Online);
                }
            }
            catch (Exception e)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCodes.WebSocketError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }

        /// <summary>
        /// A close after Ws_OnOpen but before identification is treated as a refused identification
        /// and raised as an AuthError. Any other close sets Offline and detaches the handlers. In
        /// both cases, after a 3000 ms pause, it reconnects to _addr unless WSClose set
        /// forceClosing, in which case booted is cleared.
        /// </summary>
        private async void Ws_OnClose(object sender, CloseEventArgs e)
        {
            OUTPUTDEBUG("obs connection closed.");
            // This branch leaves the handlers attached; CreateWSSession detaches them before the
            // reconnect replaces the socket.
            if (OBSWS5Connected && !OBSWS5Identified)
            {
                OUTPUTDEBUG("auth denied?");
                OBSWS5Connected = false;
                SetStatus(CalbetiaServicesStatus.Error);
                OnError?.Invoke(this, new ErrorArgs()
                {
                    Code = ErrorCodes.AuthError,
                    Message = "authorization would be denied.",
                    StackTrace = ""
                });
            }
            else
            {
                // Handlers are detached from this socket so that it raises no further events into
                // this client.
                SetStatus(CalbetiaServicesStatus.Offline);
                ws.OnClose -= Ws_OnClose;
                ws.OnMessage -= Ws_OnMessage;
                ws.OnError -= Ws_OnError;
                ws.OnOpen -= Ws_OnOpen;
                
            }
            // The pause comes before both the final Offline status and any reconnect, so listeners
            // see Offline for about three seconds before a new attempt starts.
            await Task.Delay(3000).ConfigureAwait(false);
            SetStatus(CalbetiaServicesStatus.Offline);
            // After an intended close the client does not reconnect, and Booted then reports
            // false.
            if (!forceClosing)
            {
                // Reconnects always go to _addr, which holds the latest address passed to
                // CreateWSSession.
                CreateWSSession(_addr);
                WSConnect();
            }
            else
            {
                booted = false;
            }
        }

        private void OUTPUTDEBUG(string str)
        {
        }
    }
}
