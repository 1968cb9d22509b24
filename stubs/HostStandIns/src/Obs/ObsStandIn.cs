// Stand-in for OBS Studio's WebSocket v5 server (obs-websocket, rpcVersion 1) used to run the
// project's client on this machine. Speaks the public protocol: Hello (op 0) with an authentication
// challenge and salt, Identify (op 1) checked against the password, Identified (op 2), Request
// (op 6) answered by RequestResponse (op 7) from its own ObsState, and Event (op 5) when the state
// changes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace HostStandIns
{
    public class ObsStandIn : StandIn
    {
        public const int DefaultPort = 4455;

        // Event subscription bits of the protocol.
        public const int EventScenes = 1 << 2;
        public const int EventInputs = 1 << 3;
        public const int EventFilters = 1 << 5;
        public const int EventOutputs = 1 << 6;
        public const int EventSceneItems = 1 << 7;

        public int Port { get; }
        /// <summary>Empty or null: Hello carries no authentication and Identify needs none.</summary>
        public string Password { get; }
        public ObsState State { get; }

        private readonly string salt;
        private WebSocketServer server;
        private readonly ConcurrentDictionary<string, ObsSession> sessions = new ConcurrentDictionary<string, ObsSession>();

        public ObsStandIn(int port = DefaultPort, string password = null, ObsState state = null) : base("obs")
        {
            Port = port;
            Password = password;
            State = state ?? ObsState.Default();
            salt = RandomBase64();
        }

        public override void Start()
        {
            server = new WebSocketServer(IPAddress.Loopback, Port) { ReuseAddress = true };
            server.AddWebSocketService("/", () => new ObsSession(this));
            server.Start();
            Console.WriteLine("[obs] listening on ws://localhost:" + Port + (string.IsNullOrEmpty(Password) ? " (no password)" : " (password set)"));
        }

        public override void Stop()
        {
            server?.Stop();
            server = null;
        }

        private static string RandomBase64()
        {
            var bytes = new byte[32];
            using (var rng = RandomNumberGenerator.Create()) { rng.GetBytes(bytes); }
            return Convert.ToBase64String(bytes);
        }

        private static string Sha256Base64(string text)
        {
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }

        /// <summary>
        /// Sends an op 5 event to every identified session that subscribed to its intent.
        /// </summary>
        private void Emit(int intent, string eventType, JsonObject eventData)
        {
            var message = new JsonObject
            {
                ["op"] = 5,
                ["d"] = new JsonObject { ["eventType"] = eventType, ["eventIntent"] = intent, ["eventData"] = eventData },
            }.ToJsonString(Wire);
            foreach (var session in sessions.Values.Where(x => x.Identified && (x.Subscriptions & intent) != 0))
            {
                session.SendText(message);
            }
        }

        private class ObsSession : WebSocketBehavior
        {
            private readonly ObsStandIn host;
            private string challenge;
            public bool Identified;
            public int Subscriptions;

            public ObsSession(ObsStandIn host)
            {
                this.host = host;
            }

            public void SendText(string text)
            {
                if (State == WebSocketState.Open) { Send(text); }
            }

            protected override void OnOpen()
            {
                host.sessions[ID] = this;
                var hello = new JsonObject { ["obsWebSocketVersion"] = "5.5.4", ["rpcVersion"] = 1 };
                if (!string.IsNullOrEmpty(host.Password))
                {
                    challenge = RandomBase64();
                    hello["authentication"] = new JsonObject { ["challenge"] = challenge, ["salt"] = host.salt };
                }
                host.Log("connection opened; Hello sent" + (challenge != null ? " with authentication" : ""));
                Send(new JsonObject { ["op"] = 0, ["d"] = hello }.ToJsonString(Wire));
            }

            protected override void OnClose(CloseEventArgs e)
            {
                host.sessions.TryRemove(ID, out _);
                host.Log("connection closed (" + e.Code + ")");
            }

            private void CloseWith(ushort code, string reason)
            {
                host.Log("closing: " + code + " " + reason);
                Context.WebSocket.CloseAsync(code, reason);
            }

            protected override void OnMessage(MessageEventArgs e)
            {
                JsonObject message;
                try
                {
                    message = JsonNode.Parse(e.Data) as JsonObject;
                }
                catch (Exception)
                {
                    host.Log("undecodable: " + e.Data);
                    CloseWith(4002, "Unable to decode the message.");
                    return;
                }
                var op = message?["op"]?.GetValueKind() == JsonValueKind.Number ? (int)message["op"] : -1;
                var d = message?["d"] as JsonObject;
                if (d == null)
                {
                    host.Log("no data: " + e.Data);
                    CloseWith(4003, "Your request data is missing or invalid.");
                    return;
                }
                try
                {
                    Dispatch(op, d, e.Data);
                }
                catch (InvalidOperationException ex)
                {
                    // A field of the wrong JSON kind where a number or string must stand.
                    host.Log("invalid data: " + ex.Message);
                    CloseWith(4003, "Your payload's data is invalid: " + ex.Message);
                }
            }

            private void Dispatch(int op, JsonObject d, string raw)
            {
                switch (op)
                {
                    case 1:
                        Identify(d);
                        break;
                    case 3:
                        if (!Identified) { CloseWith(4007, "You attempted to send a non-Identify message while not identified."); return; }
                        if (d["eventSubscriptions"] != null) { Subscriptions = (int)d["eventSubscriptions"]; }
                        host.Log("Reidentify eventSubscriptions=" + Subscriptions);
                        Send(new JsonObject { ["op"] = 2, ["d"] = new JsonObject { ["negotiatedRpcVersion"] = 1 } }.ToJsonString(Wire));
                        break;
                    case 6:
                        if (!Identified)
                        {
                            host.Log("request before Identify: " + d.ToJsonString(Wire));
                            CloseWith(4007, "You attempted to send a non-Identify message while not identified.");
                            return;
                        }
                        Request(d);
                        break;
                    default:
                        host.Log("unknown op " + op + ": " + raw);
                        CloseWith(4004, "Unknown OpCode: " + op);
                        break;
                }
            }

            private void Identify(JsonObject d)
            {
                if (Identified) { CloseWith(4008, "You are already identified with the obs-websocket server."); return; }
                if (d["rpcVersion"] == null) { host.Log("Identify without rpcVersion: " + d.ToJsonString(Wire)); CloseWith(4003, "Your payload's data is missing an `rpcVersion`."); return; }
                if ((int)d["rpcVersion"] != 1) { host.Log("Identify rpcVersion " + d["rpcVersion"]); CloseWith(4010, "Your requested RPC version is not supported by this server."); return; }
                if (!string.IsNullOrEmpty(host.Password))
                {
                    var given = d["authentication"]?.GetValueKind() == JsonValueKind.String ? (string)d["authentication"] : null;
                    var expected = Sha256Base64(Sha256Base64(host.Password + host.salt) + challenge);
                    if (given == null) { host.Log("Identify without authentication"); CloseWith(4009, "Your payload's data is missing an `authentication` string, however authentication is required."); return; }
                    if (given != expected) { host.Log("Identify refused: wrong password"); CloseWith(4009, "Authentication failed."); return; }
                }
                Subscriptions = d["eventSubscriptions"] != null ? (int)d["eventSubscriptions"] : 0x7FF;
                Identified = true;
                host.Log("Identify accepted eventSubscriptions=" + Subscriptions);
                Send(new JsonObject { ["op"] = 2, ["d"] = new JsonObject { ["negotiatedRpcVersion"] = 1 } }.ToJsonString(Wire));
            }

            private void Request(JsonObject d)
            {
                var requestType = d["requestType"]?.GetValueKind() == JsonValueKind.String ? (string)d["requestType"] : null;
                var requestId = d["requestId"]?.GetValueKind() == JsonValueKind.String ? (string)d["requestId"] : null;
                if (requestType == null || requestId == null)
                {
                    host.Log("request without requestType/requestId: " + d.ToJsonString(Wire));
                    CloseWith(4003, "Your request is missing a `requestType` or `requestId`.");
                    return;
                }
                var data = d["requestData"] as JsonObject ?? new JsonObject();
                host.Log(requestType + " " + data.ToJsonString(Wire));
                var status = new JsonObject { ["result"] = true, ["code"] = 100 };
                JsonObject responseData = null;
                try
                {
                    lock (host.State)
                    {
                        responseData = host.Handle(requestType, data);
                    }
                }
                catch (ObsRequestError err)
                {
                    status = new JsonObject { ["result"] = false, ["code"] = err.Code, ["comment"] = err.Message };
                    host.Log("  -> " + err.Code + " " + err.Message);
                }
                var body = new JsonObject { ["requestType"] = requestType, ["requestId"] = requestId, ["requestStatus"] = status };
                if (responseData != null) { body["responseData"] = responseData; }
                Send(new JsonObject { ["op"] = 7, ["d"] = body }.ToJsonString(Wire));
            }
        }

        /// <summary>A failed request: its RequestStatus code and comment.</summary>
        private class ObsRequestError : Exception
        {
            public int Code { get; }
            public ObsRequestError(int code, string comment) : base(comment) { Code = code; }
        }

        private static JsonNode Field(JsonObject data, string name)
        {
            var node = data[name];
            if (node == null) { throw new ObsRequestError(300, "Your request is missing the `" + name + "` field."); }
            return node;
        }

        private static string Str(JsonObject data, string name)
        {
            var node = Field(data, name);
            if (node.GetValueKind() != JsonValueKind.String) { throw new ObsRequestError(400, "The field value of `" + name + "` must be a string."); }
            var s = (string)node;
            if (s.Length == 0) { throw new ObsRequestError(300, "The field value of `" + name + "` must not be empty."); }
            return s;
        }

        private static bool Bool(JsonObject data, string name)
        {
            var node = Field(data, name);
            var kind = node.GetValueKind();
            if (kind != JsonValueKind.True && kind != JsonValueKind.False) { throw new ObsRequestError(400, "The field value of `" + name + "` must be boolean."); }
            return (bool)node;
        }

        private static int Int(JsonObject data, string name, int min, int max)
        {
            var node = Field(data, name);
            if (node.GetValueKind() != JsonValueKind.Number) { throw new ObsRequestError(400, "The field value of `" + name + "` must be a number."); }
            var value = (double)node;
            if (value < min || value > max) { throw new ObsRequestError(402, "The field value of `" + name + "` is out of range."); }
            return (int)value;
        }

        private ObsScene Scene(JsonObject data)
        {
            var name = Str(data, "sceneName");
            return State.FindScene(name) ?? throw new ObsRequestError(600, "No source was found by the name of `" + name + "`.");
        }

        private ObsInput Input(JsonObject data, string field = "inputName")
        {
            var name = Str(data, field);
            return State.FindInput(name) ?? throw new ObsRequestError(600, "No source was found by the name of `" + name + "`.");
        }

        private ObsInput AudioInput(JsonObject data)
        {
            var input = Input(data);
            if (!input.Audio) { throw new ObsRequestError(604, "The specified input does not support audio."); }
            return input;
        }

        /// <summary>A scene or an input, as OBS's "sourceName" may name either.</summary>
        private List<ObsFilter> SourceFilters(JsonObject data, out string sourceName)
        {
            sourceName = Str(data, "sourceName");
            var scene = State.FindScene(sourceName);
            if (scene != null) { return scene.Filters; }
            var input = State.FindInput(sourceName);
            if (input != null) { return input.Filters; }
            throw new ObsRequestError(600, "No source was found by the name of `" + sourceName + "`.");
        }

        private ObsFilter Filter(JsonObject data, out string sourceName)
        {
            var filters = SourceFilters(data, out sourceName);
            var name = Str(data, "filterName");
            return filters.FirstOrDefault(x => x.Name == name) ?? throw new ObsRequestError(600, "No filter was found in the source `" + sourceName + "` with the name `" + name + "`.");
        }

        private ObsSceneItem Item(ObsScene scene, JsonObject data)
        {
            var id = Int(data, "sceneItemId", 0, int.MaxValue);
            return scene.Items.FirstOrDefault(x => x.Id == id) ?? throw new ObsRequestError(600, "No scene items were found in the specified scene by that ID.");
        }

        private JsonObject SceneItemJson(ObsScene scene, ObsSceneItem item)
        {
            var input = State.FindInput(item.Source);
            var nested = State.FindScene(item.Source);
            // sceneItemTransform is always an empty object and the blend mode is always normal
            // here, while OBS reports each item's real position, scale, crop and size and its set
            // blend mode.
            return new JsonObject
            {
                ["inputKind"] = input?.Kind,
                ["isGroup"] = nested != null ? (JsonNode)false : null,
                ["sceneItemBlendMode"] = "OBS_BLEND_NORMAL",
                ["sceneItemEnabled"] = item.Enabled,
                ["sceneItemId"] = item.Id,
                ["sceneItemIndex"] = scene.Items.IndexOf(item),
                ["sceneItemLocked"] = item.Locked,
                ["sceneItemTransform"] = new JsonObject(),
                ["sourceName"] = item.Source,
                ["sourceType"] = input != null ? "OBS_SOURCE_TYPE_INPUT" : "OBS_SOURCE_TYPE_SCENE",
                ["sourceUuid"] = input?.Uuid ?? nested?.Uuid,
            };
        }

        private JsonObject FilterJson(List<ObsFilter> filters, ObsFilter filter, bool withName)
        {
            var json = new JsonObject
            {
                ["filterEnabled"] = filter.Enabled,
                ["filterIndex"] = filters.IndexOf(filter),
                ["filterKind"] = filter.Kind,
                ["filterSettings"] = filter.Settings.DeepClone(),
            };
            if (withName) { json["filterName"] = filter.Name; }
            return json;
        }

        private static readonly string[] monitorTypes = { "OBS_MONITORING_TYPE_NONE", "OBS_MONITORING_TYPE_MONITOR_ONLY", "OBS_MONITORING_TYPE_MONITOR_AND_OUTPUT" };

        /// <summary>Answers one request from State (locked by the caller); null means no responseData.</summary>
        private JsonObject Handle(string requestType, JsonObject data)
        {
            switch (requestType)
            {
                case "GetSceneList":
                    {
                        var current = State.FindScene(State.CurrentScene);
                        var scenes = new JsonArray();
                        for (int i = State.Scenes.Count - 1; i >= 0; i--)
                        {
                            scenes.Add(new JsonObject { ["sceneIndex"] = State.Scenes.Count - 1 - i, ["sceneName"] = State.Scenes[i].Name, ["sceneUuid"] = State.Scenes[i].Uuid });
                        }
                        // The preview fields are always null here, since this stub has no studio
                        // mode; OBS fills them while studio mode is on.
                        return new JsonObject
                        {
                            ["currentProgramSceneName"] = current?.Name,
                            ["currentProgramSceneUuid"] = current?.Uuid,
                            ["currentPreviewSceneName"] = null,
                            ["currentPreviewSceneUuid"] = null,
                            ["scenes"] = scenes,
                        };
                    }
                case "GetCurrentProgramScene":
                    {
                        var current = State.FindScene(State.CurrentScene);
                        return new JsonObject
                        {
                            ["sceneName"] = current?.Name,
                            ["sceneUuid"] = current?.Uuid,
                            ["currentProgramSceneName"] = current?.Name,
                            ["currentProgramSceneUuid"] = current?.Uuid,
                        };
                    }
                case "SetCurrentProgramScene":
                    {
                        var scene = Scene(data);
                        if (State.CurrentScene != scene.Name)
                        {
                            State.CurrentScene = scene.Name;
                            Emit(EventScenes, "CurrentProgramSceneChanged", new JsonObject { ["sceneName"] = scene.Name, ["sceneUuid"] = scene.Uuid });
                        }
                        return null;
                    }
                case "GetGroupList":
                    // Always an empty list here, while OBS lists the groups it holds.
                    return new JsonObject { ["groups"] = new JsonArray() };
                case "GetSceneItemList":
                    {
                        var scene = Scene(data);
                        return new JsonObject { ["sceneItems"] = new JsonArray(scene.Items.Select(x => (JsonNode)SceneItemJson(scene, x)).ToArray()) };
                    }
                case "GetSceneItemId":
                    {
                        var scene = Scene(data);
                        var source = Str(data, "sourceName");
                        var offset = data["searchOffset"] != null ? Int(data, "searchOffset", -1, int.MaxValue) : 0;
                        var matches = scene.Items.Where(x => x.Source == source).ToList();
                        var item = offset >= 0 ? matches.Skip(offset).FirstOrDefault() : matches.LastOrDefault();
                        if (item == null) { throw new ObsRequestError(600, "No scene items were found in the specified scene by that name or offset."); }
                        return new JsonObject { ["sceneItemId"] = item.Id };
                    }
                case "GetSceneItemEnabled":
                    {
                        var scene = Scene(data);
                        return new JsonObject { ["sceneItemEnabled"] = Item(scene, data).Enabled };
                    }
                case "SetSceneItemEnabled":
                    {
                        var scene = Scene(data);
                        var item = Item(scene, data);
                        var enabled = Bool(data, "sceneItemEnabled");
                        if (item.Enabled != enabled)
                        {
                            item.Enabled = enabled;
                            Emit(EventSceneItems, "SceneItemEnableStateChanged", new JsonObject { ["sceneName"] = scene.Name, ["sceneUuid"] = scene.Uuid, ["sceneItemId"] = item.Id, ["sceneItemEnabled"] = enabled });
                        }
                        return null;
                    }
                case "GetInputList":
                    {
                        var kind = data["inputKind"] != null ? Str(data, "inputKind") : null;
                        return new JsonObject
                        {
                            ["inputs"] = new JsonArray(State.Inputs.Where(x => kind == null || x.Kind == kind).Select(x => (JsonNode)new JsonObject
                            {
                                ["inputKind"] = x.Kind,
                                ["inputName"] = x.Name,
                                ["inputUuid"] = x.Uuid,
                                ["unversionedInputKind"] = System.Text.RegularExpressions.Regex.Replace(x.Kind, "_v[0-9]+$", ""),
                            }).ToArray()),
                        };
                    }
                case "SetInputSettings":
                    {
                        var input = Input(data);
                        if (!(Field(data, "inputSettings") is JsonObject settings)) { throw new ObsRequestError(400, "The field value of `inputSettings` must be an object."); }
                        var overlay = data["overlay"] == null || Bool(data, "overlay");
                        if (!overlay) { input.Settings = new JsonObject(); }
                        foreach (var pair in settings)
                        {
                            input.Settings[pair.Key] = pair.Value?.DeepClone();
                        }
                        Emit(EventInputs, "InputSettingsChanged", new JsonObject { ["inputName"] = input.Name, ["inputUuid"] = input.Uuid, ["inputSettings"] = input.Settings.DeepClone() });
                        return null;
                    }
                case "GetInputMute":
                    return new JsonObject { ["inputMuted"] = AudioInput(data).Muted };
                case "SetInputMute":
                    {
                        var input = AudioInput(data);
                        var muted = Bool(data, "inputMuted");
                        if (input.Muted != muted)
                        {
                            input.Muted = muted;
                            Emit(EventInputs, "InputMuteStateChanged", new JsonObject { ["inputName"] = input.Name, ["inputUuid"] = input.Uuid, ["inputMuted"] = muted });
                        }
                        return null;
                    }
                case "GetInputAudioMonitorType":
                    return new JsonObject { ["monitorType"] = AudioInput(data).MonitorType };
                case "SetInputAudioMonitorType":
                    {
                        var input = AudioInput(data);
                        var type = Str(data, "monitorType");
                        if (!monitorTypes.Contains(type)) { throw new ObsRequestError(400, "The field value of `monitorType` is not a monitoring type."); }
                        input.MonitorType = type;
                        Emit(EventInputs, "InputAudioMonitorTypeChanged", new JsonObject { ["inputName"] = input.Name, ["inputUuid"] = input.Uuid, ["monitorType"] = type });
                        return null;
                    }
                case "GetInputAudioTracks":
                    {
                        var input = AudioInput(data);
                        var tracks = new JsonObject();
                        foreach (var pair in input.Tracks) { tracks[pair.Key] = pair.Value; }
                        return new JsonObject { ["inputAudioTracks"] = tracks };
                    }
                case "SetInputAudioTracks":
                    {
                        var input = AudioInput(data);
                        if (!(Field(data, "inputAudioTracks") is JsonObject tracks)) { throw new ObsRequestError(400, "The field value of `inputAudioTracks` must be an object."); }
                        foreach (var pair in tracks)
                        {
                            if (!input.Tracks.ContainsKey(pair.Key)) { throw new ObsRequestError(402, "The key `" + pair.Key + "` is not a valid track number."); }
                            var kind = pair.Value?.GetValueKind();
                            if (kind != JsonValueKind.True && kind != JsonValueKind.False) { throw new ObsRequestError(400, "The value of one of your tracks is not a boolean."); }
                        }
                        // Tracks change without any event here, while OBS sends
                        // InputAudioTracksChanged to clients subscribed to input events.
                        foreach (var pair in tracks) { input.Tracks[pair.Key] = (bool)pair.Value; }
                        return null;
                    }
                case "GetSourceFilterList":
                    {
                        var filters = SourceFilters(data, out _);
                        return new JsonObject { ["filters"] = new JsonArray(filters.Select(x => (JsonNode)FilterJson(filters, x, true)).ToArray()) };
                    }
                case "GetSourceFilter":
                    {
                        var filter = Filter(data, out var sourceName);
                        return FilterJson(SourceFilters(data, out _), filter, false);
                    }
                case "SetSourceFilterEnabled":
                    {
                        var filter = Filter(data, out var sourceName);
                        var enabled = Bool(data, "filterEnabled");
                        if (filter.Enabled != enabled)
                        {
                            filter.Enabled = enabled;
                            Emit(EventFilters, "SourceFilterEnableStateChanged", new JsonObject { ["sourceName"] = sourceName, ["filterName"] = filter.Name, ["filterEnabled"] = enabled });
                        }
                        return null;
                    }
                case "TriggerHotkeyByKeySequence":
                    {
                        var keyId = data["keyId"] != null ? Str(data, "keyId") : null;
                        var mods = data["keyModifiers"] as JsonObject ?? new JsonObject();
                        var names = new[] { "shift", "control", "alt", "command" }.Where(x => mods[x] != null && Bool(mods, x));
                        var sequence = string.Join("+", new[] { keyId ?? "OBS_KEY_NONE" }.Concat(names));
                        // Only records the sequence, such as "OBS_KEY_F1+shift+control", in
                        // State.HotkeysTriggered; OBS presses the hotkey so its bound actions run.
                        State.HotkeysTriggered.Add(sequence);
                        Log("  hotkey " + sequence);
                        return null;
                    }
                case "GetSourceScreenshot":
                case "SaveSourceScreenshot":
                    return Screenshot(requestType == "SaveSourceScreenshot", data);
                case "StartStream":
                    if (State.Streaming) { throw new ObsRequestError(500, "The stream output is already running."); }
                    // Only flips State.Streaming and sends one StreamStateChanged with STARTED.
                    // OBS starts a real output and reports STARTING first.
                    SetStreaming(true);
                    return null;
                case "StopStream":
                    if (!State.Streaming) { throw new ObsRequestError(501, "The stream output is not running."); }
                    SetStreaming(false);
                    return null;
                case "ToggleStream":
                    SetStreaming(!State.Streaming);
                    return new JsonObject { ["outputActive"] = State.Streaming };
                default:
                    // Any request type not handled above, such as GetVersion, fails with code 204
                    // in this stub, while OBS answers it.
                    throw new ObsRequestError(204, "Your request type is not valid.");
            }
        }

        private void SetStreaming(bool on)
        {
            State.Streaming = on;
            Emit(EventOutputs, "StreamStateChanged", new JsonObject { ["outputActive"] = on, ["outputState"] = on ? "OBS_WEBSOCKET_OUTPUT_STARTED" : "OBS_WEBSOCKET_OUTPUT_STOPPED" });
        }

        /// <summary>
        /// Draws the source as a plain picture: a colour taken from its name, its name and the
        /// current text setting of a text input, in the asked size (or its own, keeping the aspect).
        /// </summary>
        private JsonObject Screenshot(bool save, JsonObject data)
        {
            var sourceName = Str(data, "sourceName");
            var input = State.FindInput(sourceName);
            var scene = State.FindScene(sourceName);
            if (input == null && scene == null) { throw new ObsRequestError(600, "No source was found by the name of `" + sourceName + "`."); }
            // imageCompressionQuality is never read, so images come out at the encoder's default
            // quality; OBS applies it.
            var format = Str(data, "imageFormat").ToLowerInvariant();
            ImageFormat imageFormat;
            switch (format)
            {
                case "png": imageFormat = ImageFormat.Png; break;
                case "jpg": case "jpeg": imageFormat = ImageFormat.Jpeg; break;
                case "bmp": imageFormat = ImageFormat.Bmp; break;
                default: throw new ObsRequestError(400, "Your specified image format is invalid or not supported by this system.");
            }
            // A scene is drawn at 1920x1080 here, while OBS uses the canvas size.
            int baseW = input?.Width ?? 1920, baseH = input?.Height ?? 1080;
            int? w = data["imageWidth"] != null ? Int(data, "imageWidth", 8, 4096) : (int?)null;
            int? h = data["imageHeight"] != null ? Int(data, "imageHeight", 8, 4096) : (int?)null;
            int width = w ?? (h.HasValue ? Math.Max(1, h.Value * baseW / baseH) : baseW);
            int height = h ?? (w.HasValue ? Math.Max(1, w.Value * baseH / baseW) : baseH);
            var path = save ? Str(data, "imageFilePath") : null;
            if (save && !Path.IsPathRooted(path)) { throw new ObsRequestError(400, "The `imageFilePath` field must be an absolute path."); }
            using (var bmp = new Bitmap(width, height))
            using (var g = Graphics.FromImage(bmp))
            {
                var hash = sourceName.Aggregate(17, (a, c) => a * 31 + c);
                g.Clear(Color.FromArgb(255, 64 + (hash & 0x7F), 64 + ((hash >> 7) & 0x7F), 64 + ((hash >> 14) & 0x7F)));
                var text = sourceName + (input?.Settings["text"] != null ? "\n" + input.Settings["text"] : "");
                using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(6, height / 12)))
                {
                    g.DrawString(text, font, Brushes.White, 4, 4);
                }
                if (save)
                {
                    try { bmp.Save(path, imageFormat); }
                    catch (Exception e) { throw new ObsRequestError(702, "Failed to save screenshot: " + e.Message); }
                    return null;
                }
                using (var ms = new MemoryStream())
                {
                    bmp.Save(ms, imageFormat);
                    var mime = format == "jpg" ? "jpeg" : format;
                    return new JsonObject { ["imageData"] = "data:image/" + mime + ";base64," + Convert.ToBase64String(ms.ToArray()) };
                }
            }
        }
    }
}
