// Stand-in for VTube Studio's public plugin API (WebSocket, apiName "VTubeStudioPublicAPI") used to
// run the project's client on this machine. Answers from its own models, hotkeys and issued
// tokens: API state, token and authentication, current/available models, model load, hotkeys and
// their trigger, event subscription, and ModelLoadedEvent when the model changes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace HostStandIns
{
    public class VtsHotkey
    {
        public string HotkeyID { get; set; }
        public string Name { get; set; }
        /// <summary>VTube Studio's action name, e.g. ToggleExpression, TriggerAnimation, ChangeVTSModel.</summary>
        public string Type { get; set; } = "ToggleExpression";
        public string File { get; set; } = "";
        public string Description { get; set; } = "";
    }

    public class VtsModel
    {
        public string ModelID { get; set; }
        public string ModelName { get; set; }
        public List<VtsHotkey> Hotkeys { get; set; } = new List<VtsHotkey>();
    }

    /// <summary>Models, the loaded one and what was triggered. Lock the instance to read or change it.</summary>
    public class VtsState
    {
        public List<VtsModel> Models { get; set; } = new List<VtsModel>();
        /// <summary>ID of the loaded model; "" for none (a state file that leaves it out loads the first).</summary>
        public string LoadedModelID { get; set; }
        /// <summary>False makes every token request answer as if the user pressed "Deny".</summary>
        public bool AllowPlugins { get; set; } = true;
        /// <summary>Tokens handed out, token → "pluginName/pluginDeveloper".</summary>
        public Dictionary<string, string> Tokens { get; set; } = new Dictionary<string, string>();
        /// <summary>Hotkey IDs triggered so far, in order.</summary>
        public List<string> HotkeysTriggered { get; set; } = new List<string>();

        public static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            PropertyNameCaseInsensitive = true,
            WriteIndented = true,
        };

        public static VtsState Load(string path)
        {
            var state = JsonSerializer.Deserialize<VtsState>(File.ReadAllText(path), JsonOptions);
            state.LoadedModelID = state.LoadedModelID ?? state.Models.FirstOrDefault()?.ModelID;
            return state;
        }

        /// <summary>Two models with three hotkeys each; the first one loaded.</summary>
        public static VtsState Default()
        {
            return new VtsState
            {
                LoadedModelID = "a1b2c3d4e5f60001",
                Models = new List<VtsModel>
                {
                    new VtsModel
                    {
                        ModelID = "a1b2c3d4e5f60001", ModelName = "Model A",
                        Hotkeys = new List<VtsHotkey>
                        {
                            new VtsHotkey { HotkeyID = "hk-a-smile", Name = "Smile", File = "smile.exp3.json" },
                            new VtsHotkey { HotkeyID = "hk-a-wave", Name = "Wave", Type = "TriggerAnimation", File = "wave.motion3.json" },
                            new VtsHotkey { HotkeyID = "hk-a-to-b", Name = "Switch to B", Type = "ChangeVTSModel", File = "Model B.vtube.json" },
                        },
                    },
                    new VtsModel
                    {
                        ModelID = "a1b2c3d4e5f60002", ModelName = "Model B",
                        Hotkeys = new List<VtsHotkey>
                        {
                            new VtsHotkey { HotkeyID = "hk-b-smile", Name = "Smile", File = "smile.exp3.json" },
                            new VtsHotkey { HotkeyID = "hk-b-angry", Name = "Angry", File = "angry.exp3.json" },
                            new VtsHotkey { HotkeyID = "hk-b-to-a", Name = "Switch to A", Type = "ChangeVTSModel", File = "Model A.vtube.json" },
                        },
                    },
                },
            };
        }
    }

    public class VtsStandIn : StandIn
    {
        public const int DefaultPort = 8001;
        public const string ApiName = "VTubeStudioPublicAPI";

        public int Port { get; }
        public VtsState State { get; }

        private WebSocketServer server;
        private readonly ConcurrentDictionary<string, VtsSession> sessions = new ConcurrentDictionary<string, VtsSession>();

        public VtsStandIn(int port = DefaultPort, VtsState state = null) : base("vts")
        {
            Port = port;
            State = state ?? VtsState.Default();
        }

        public override void Start()
        {
            server = new WebSocketServer(IPAddress.Loopback, Port) { ReuseAddress = true };
            server.AddWebSocketService("/", () => new VtsSession(this));
            server.Start();
            Console.WriteLine("[vts] listening on ws://localhost:" + Port);
        }

        public override void Stop()
        {
            server?.Stop();
            server = null;
        }

        private static JsonObject Message(string requestId, string messageType, JsonObject data)
        {
            return new JsonObject
            {
                ["apiName"] = ApiName,
                ["apiVersion"] = "1.0",
                ["timestamp"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                ["requestID"] = requestId,
                ["messageType"] = messageType,
                ["data"] = data,
            };
        }

        private class VtsError : Exception
        {
            public int ErrorID { get; }
            public VtsError(int errorId, string message) : base(message) { ErrorID = errorId; }
        }

        private class VtsSession : WebSocketBehavior
        {
            private readonly VtsStandIn host;
            public bool Authenticated;
            public readonly HashSet<string> Events = new HashSet<string>();

            public VtsSession(VtsStandIn host)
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
                host.Log("connection opened");
            }

            protected override void OnClose(CloseEventArgs e)
            {
                host.sessions.TryRemove(ID, out _);
                host.Log("connection closed (" + e.Code + ")");
            }

            protected override void OnMessage(MessageEventArgs e)
            {
                JsonObject request = null;
                string requestId = null;
                string messageType;
                JsonObject data;
                try
                {
                    try { request = JsonNode.Parse(e.Data) as JsonObject; } catch (Exception) { }
                    if (request == null) { host.Log("undecodable: " + e.Data); throw new VtsError(0, "JSON could not be parsed."); }
                    requestId = request["requestID"]?.GetValueKind() == JsonValueKind.String ? (string)request["requestID"] : null;
                    messageType = request["messageType"]?.GetValueKind() == JsonValueKind.String ? (string)request["messageType"] : null;
                    data = request["data"] as JsonObject ?? new JsonObject();
                    host.Log((messageType ?? "(no messageType)") + " " + (requestId ?? "") + " " + LogData(data));
                    if ((request["apiName"]?.GetValueKind() == JsonValueKind.String ? (string)request["apiName"] : null) != ApiName) { throw new VtsError(1, "API name invalid: must be \"" + ApiName + "\"."); }
                    if ((request["apiVersion"]?.GetValueKind() == JsonValueKind.String ? (string)request["apiVersion"] : null) != "1.0") { throw new VtsError(2, "API version invalid: must be \"1.0\"."); }
                    if (requestId != null && (requestId.Length > 64 || requestId.Any(x => x < 0x20 || x > 0x7E))) { throw new VtsError(3, "Request ID invalid."); }
                    if (string.IsNullOrEmpty(messageType)) { throw new VtsError(4, "Message type missing or empty."); }
                    JsonObject answer;
                    lock (host.State)
                    {
                        answer = host.Handle(this, messageType, data, out var responseType);
                        SendText(Message(requestId, responseType, answer).ToJsonString(Wire));
                    }
                }
                catch (VtsError err)
                {
                    host.Log("  -> APIError " + err.ErrorID + " " + err.Message);
                    SendText(Message(requestId, "APIError", new JsonObject { ["errorID"] = err.ErrorID, ["message"] = err.Message }).ToJsonString(Wire));
                }
            }

            /// <summary>The icon is long; only its length goes to the log.</summary>
            private static string LogData(JsonObject data)
            {
                var copy = (JsonObject)data.DeepClone();
                if (copy["pluginIcon"]?.GetValueKind() == JsonValueKind.String)
                {
                    copy["pluginIcon"] = "(" + ((string)copy["pluginIcon"]).Length + " chars)";
                }
                return copy.ToJsonString(Wire);
            }
        }

        private static string Str(JsonObject data, string name)
        {
            return data[name]?.GetValueKind() == JsonValueKind.String ? (string)data[name] : null;
        }

        private VtsModel Loaded => State.Models.FirstOrDefault(x => x.ModelID == State.LoadedModelID);

        private static JsonObject ModelJson(VtsModel model, bool loaded)
        {
            return new JsonObject
            {
                ["modelLoaded"] = loaded,
                ["modelName"] = model.ModelName,
                ["modelID"] = model.ModelID,
                ["vtsModelName"] = model.ModelName + ".vtube.json",
                ["vtsModelIconName"] = model.ModelName + ".png",
            };
        }

        private static JsonObject HotkeyJson(VtsHotkey hotkey)
        {
            return new JsonObject
            {
                ["name"] = hotkey.Name,
                ["type"] = hotkey.Type,
                ["description"] = hotkey.Description,
                ["file"] = hotkey.File,
                ["hotkeyID"] = hotkey.HotkeyID,
                ["keyCombination"] = new JsonArray(),
                ["onScreenButtonID"] = -1,
            };
        }

        /// <summary>Answers one request from State (locked by the caller).</summary>
        private JsonObject Handle(VtsSession session, string messageType, JsonObject data, out string responseType)
        {
            responseType = messageType.EndsWith("Request") ? messageType.Substring(0, messageType.Length - "Request".Length) + "Response" : messageType;
            switch (messageType)
            {
                case "APIStateRequest":
                    // The answer is fixed here: "active" is always true and the version never
                    // changes. Real VTube Studio reports whether its plugin API is actually
                    // running, and gives its own version.
                    return new JsonObject { ["active"] = true, ["vTubeStudioVersion"] = "1.28.0", ["currentSessionAuthenticated"] = session.Authenticated };
                case "AuthenticationTokenRequest":
                    {
                        var name = Str(data, "pluginName");
                        var developer = Str(data, "pluginDeveloper");
                        if (name == null || name.Length < 3 || name.Length > 32) { throw new VtsError(52, "Plugin name is invalid: must be between 3 and 32 characters."); }
                        if (developer == null || developer.Length < 3 || developer.Length > 32) { throw new VtsError(53, "Plugin developer name is invalid: must be between 3 and 32 characters."); }
                        var icon = Str(data, "pluginIcon");
                        if (!string.IsNullOrEmpty(icon))
                        {
                            var size = System.Drawing.Size.Empty;
                            try
                            {
                                using (var image = System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(icon)))) { size = image.Size; }
                            }
                            catch (Exception) { }
                            if (size.Width != 128 || size.Height != 128) { throw new VtsError(54, "Plugin icon is invalid: must be a base64 encoded 128x128 PNG or JPG."); }
                        }
                        // Real VTube Studio shows the user a popup to allow or deny the plugin and
                        // waits for their choice. This stub answers at once from AllowPlugins,
                        // with no prompt.
                        if (!State.AllowPlugins) { throw new VtsError(50, "User has denied API access for your plugin."); }
                        var bytes = new byte[32];
                        using (var rng = RandomNumberGenerator.Create()) { rng.GetBytes(bytes); }
                        var token = string.Concat(bytes.Select(x => x.ToString("x2")));
                        State.Tokens[token] = name + "/" + developer;
                        Log("  token issued to " + name + "/" + developer);
                        return new JsonObject { ["authenticationToken"] = token };
                    }
                case "AuthenticationRequest":
                    {
                        var name = Str(data, "pluginName");
                        var developer = Str(data, "pluginDeveloper");
                        var token = Str(data, "authenticationToken");
                        if (string.IsNullOrEmpty(token)) { throw new VtsError(100, "Authentication token is missing."); }
                        if (string.IsNullOrEmpty(name)) { throw new VtsError(101, "Plugin name is missing."); }
                        if (string.IsNullOrEmpty(developer)) { throw new VtsError(102, "Plugin developer is missing."); }
                        var ok = State.Tokens.TryGetValue(token, out var owner) && owner == name + "/" + developer;
                        session.Authenticated = ok;
                        return new JsonObject
                        {
                            ["authenticated"] = ok,
                            ["reason"] = ok ? "Token valid. The plugin is authenticated for the duration of this session." : "Token invalid. The plugin must request a new token.",
                        };
                    }
            }
            if (!session.Authenticated) { throw new VtsError(8, "This request requires authentication."); }
            switch (messageType)
            {
                case "CurrentModelRequest":
                    {
                        var model = Loaded;
                        var json = model != null ? ModelJson(model, true) : new JsonObject { ["modelLoaded"] = false, ["modelName"] = "", ["modelID"] = "", ["vtsModelName"] = "", ["vtsModelIconName"] = "" };
                        json["live2DModelName"] = model != null ? model.ModelName + ".model3.json" : "";
                        // Load time, time since load and position are always zero in this stub.
                        // Real VTube Studio reports the model's actual load timing and its place
                        // and size on screen.
                        json["modelLoadTime"] = 0;
                        json["timeSinceModelLoaded"] = 0;
                        json["modelPosition"] = new JsonObject { ["positionX"] = 0, ["positionY"] = 0, ["rotation"] = 0, ["size"] = 0 };
                        return json;
                    }
                case "AvailableModelsRequest":
                    return new JsonObject
                    {
                        ["numberOfModels"] = State.Models.Count,
                        ["availableModels"] = new JsonArray(State.Models.Select(x => (JsonNode)ModelJson(x, x.ModelID == State.LoadedModelID)).ToArray()),
                    };
                case "ModelLoadRequest":
                    {
                        var id = Str(data, "modelID");
                        if (string.IsNullOrEmpty(id)) { throw new VtsError(150, "Model ID is missing."); }
                        var model = State.Models.FirstOrDefault(x => x.ModelID == id) ?? throw new VtsError(152, "No model with ID " + id + " found.");
                        LoadModel(model);
                        return new JsonObject { ["modelID"] = model.ModelID };
                    }
                case "HotkeysInCurrentModelRequest":
                    {
                        var id = Str(data, "modelID");
                        var model = string.IsNullOrEmpty(id) ? Loaded : State.Models.FirstOrDefault(x => x.ModelID == id) ?? throw new VtsError(152, "No model with ID " + id + " found.");
                        return new JsonObject
                        {
                            ["modelLoaded"] = model != null && model.ModelID == State.LoadedModelID,
                            ["modelName"] = model?.ModelName ?? "",
                            ["modelID"] = model?.ModelID ?? "",
                            ["availableHotkeys"] = new JsonArray((model?.Hotkeys ?? new List<VtsHotkey>()).Select(x => (JsonNode)HotkeyJson(x)).ToArray()),
                        };
                    }
                case "HotkeyTriggerRequest":
                    {
                        var id = Str(data, "hotkeyID");
                        var model = Loaded ?? throw new VtsError(201, "No model is loaded, so no hotkey can be triggered.");
                        var hotkey = model.Hotkeys.FirstOrDefault(x => x.HotkeyID == id) ?? model.Hotkeys.FirstOrDefault(x => x.Name == id)
                            ?? throw new VtsError(202, "No hotkey with ID or name " + id + " found in the current model.");
                        State.HotkeysTriggered.Add(hotkey.HotkeyID);
                        Log("  hotkey " + hotkey.Name + " (" + hotkey.Type + ") of " + model.ModelName);
                        if (hotkey.Type == "ChangeVTSModel")
                        {
                            // The hotkey's target is found by comparing its File with each model
                            // name plus ".vtube.json", so "Model B.vtube.json" loads "Model B". If
                            // no model matches, nothing loads and the trigger still succeeds.
                            var target = State.Models.FirstOrDefault(x => x.ModelName + ".vtube.json" == hotkey.File);
                            if (target != null) { LoadModel(target); }
                        }
                        return new JsonObject { ["hotkeyID"] = hotkey.HotkeyID };
                    }
                case "EventSubscriptionRequest":
                    {
                        var name = Str(data, "eventName");
                        var subscribe = data["subscribe"]?.GetValueKind() == JsonValueKind.True;
                        if (name == null)
                        {
                            if (subscribe) { throw new VtsError(451, "Event name missing."); }
                            session.Events.Clear();
                        }
                        else if (name != "ModelLoadedEvent")
                        {
                            // Only ModelLoadedEvent can be subscribed here. Real VTube Studio
                            // offers other event types as well, such as TestEvent and
                            // TrackingStatusChangedEvent, and all of them get error 450 from this
                            // stub.
                            throw new VtsError(450, "Event type " + name + " unknown or not supported by this stand-in.");
                        }
                        else if (subscribe) { session.Events.Add(name); }
                        else { session.Events.Remove(name); }
                        return new JsonObject
                        {
                            ["subscribedEventCount"] = session.Events.Count,
                            ["subscribedEvents"] = new JsonArray(session.Events.Select(x => (JsonNode)x).ToArray()),
                        };
                    }
                default:
                    throw new VtsError(5, "Unknown request type: " + messageType);
            }
        }

        /// <summary>Unloads the current model and loads this one, telling subscribed sessions of both.</summary>
        private void LoadModel(VtsModel model)
        {
            var old = Loaded;
            State.LoadedModelID = model.ModelID;
            Log("  model loaded: " + model.ModelName);
            if (old != null && old != model) { EmitModelLoaded(old, false); }
            EmitModelLoaded(model, true);
        }

        private void EmitModelLoaded(VtsModel model, bool loaded)
        {
            var text = Message(Guid.NewGuid().ToString("N"), "ModelLoadedEvent", new JsonObject
            {
                ["modelLoaded"] = loaded,
                ["modelName"] = model.ModelName,
                ["modelID"] = model.ModelID,
            }).ToJsonString(Wire);
            // Only sessions that have authenticated and subscribed to ModelLoadedEvent get the
            // event. LoadModel calls this inside the State lock that OnMessage holds, so the event
            // reaches them while the triggering request is still being answered.
            foreach (var session in sessions.Values.Where(x => x.Authenticated && x.Events.Contains("ModelLoadedEvent")))
            {
                session.SendText(text);
            }
        }
    }
}
