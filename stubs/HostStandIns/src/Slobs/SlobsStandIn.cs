// Stand-in for Streamlabs Desktop's API (JSON-RPC 2.0 over the named pipe "slobs", one JSON
// message a line) used to run the project's client on this machine. Answers from its own scenes,
// scene items and audio sources: ScenesService (getScenes, getScene, activeScene, activeSceneId,
// makeSceneActive, sceneSwitched), Scene (getItems, getNodes, getItem, getModel), SceneItem
// (setVisibility, getModel), SourcesService (getSources, getSource, getSourcesByName), AudioService
// (getSources, getSource, getSourcesForCurrentScene, getSourcesForScene) and AudioSource (setMuted,
// getModel). On Mono/Linux the pipe is a Unix socket that NamedPipeClientStream finds by the same name.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;

namespace HostStandIns
{
    /// <summary>
    /// Every request reads and changes one in-memory SlobsState, either loaded from a file (Load
    /// gives missing ids fresh GUIDs and turns item source names into ids) or built by Default, and
    /// it always does so while holding a lock on that state. An accept thread hands each connected
    /// pipe instance to a pool thread. That thread answers each line through Answer and Call and
    /// writes the reply. makeSceneActive also pushes a sceneSwitched event to every connection that
    /// subscribed. Stop clears the running flag and then connects to the pipe itself, which wakes
    /// the accept that is still blocked.
    /// </summary>
    public class SlobsSource
    {
        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>Streamlabs/OBS source type, e.g. "dshow_input", "wasapi_input_capture".</summary>
        public string Type { get; set; } = "color_source";
        /// <summary>Has audio: only such sources are AudioService sources.</summary>
        public bool Audio { get; set; }
        public bool Muted { get; set; }
    }

    public class SlobsSceneItem
    {
        public string SceneItemId { get; set; }
        public string SourceId { get; set; }
        /// <summary>In a state file, the source's name may stand instead of its id.</summary>
        public string Source { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class SlobsScene
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public List<SlobsSceneItem> Items { get; set; } = new List<SlobsSceneItem>();
    }

    /// <summary>Scenes, sources and the active scene. Lock the instance to read or change it.</summary>
    public class SlobsState
    {
        public List<SlobsScene> Scenes { get; set; } = new List<SlobsScene>();
        public List<SlobsSource> Sources { get; set; } = new List<SlobsSource>();
        public string ActiveSceneId { get; set; }

        public static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            PropertyNameCaseInsensitive = true,
            WriteIndented = true,
        };

        public static SlobsState Load(string path)
        {
            var state = JsonSerializer.Deserialize<SlobsState>(File.ReadAllText(path), JsonOptions);
            foreach (var source in state.Sources) { source.Id = source.Id ?? source.Type + "_" + Guid.NewGuid(); }
            foreach (var scene in state.Scenes)
            {
                scene.Id = scene.Id ?? "scene_" + Guid.NewGuid();
                foreach (var item in scene.Items)
                {
                    item.SceneItemId = item.SceneItemId ?? Guid.NewGuid().ToString();
                    item.SourceId = item.SourceId ?? state.Sources.FirstOrDefault(x => x.Name == item.Source)?.Id;
                }
            }
            state.ActiveSceneId = state.ActiveSceneId ?? state.Scenes.FirstOrDefault()?.Id;
            return state;
        }

        /// <summary>Two scenes; a camera, a text and two audio sources.</summary>
        public static SlobsState Default()
        {
            return new SlobsState
            {
                Sources = new List<SlobsSource>
                {
                    new SlobsSource { Id = "dshow_input_1", Name = "Camera", Type = "dshow_input" },
                    new SlobsSource { Id = "text_gdiplus_1", Name = "Text", Type = "text_gdiplus" },
                    new SlobsSource { Id = "wasapi_output_capture_1", Name = "Desktop Audio", Type = "wasapi_output_capture", Audio = true },
                    new SlobsSource { Id = "wasapi_input_capture_1", Name = "Mic/Aux", Type = "wasapi_input_capture", Audio = true },
                },
                Scenes = new List<SlobsScene>
                {
                    new SlobsScene { Id = "scene_1", Name = "Scene", Items = new List<SlobsSceneItem>
                    {
                        new SlobsSceneItem { SceneItemId = "item_1", SourceId = "dshow_input_1" },
                        new SlobsSceneItem { SceneItemId = "item_2", SourceId = "text_gdiplus_1" },
                    } },
                    new SlobsScene { Id = "scene_2", Name = "Scene 2", Items = new List<SlobsSceneItem>
                    {
                        new SlobsSceneItem { SceneItemId = "item_3", SourceId = "text_gdiplus_1", Visible = false },
                    } },
                },
                ActiveSceneId = "scene_1",
            };
        }
    }

    public class SlobsStandIn : StandIn
    {
        public const string DefaultPipeName = "slobs";

        public string PipeName { get; }
        public SlobsState State { get; }

        private volatile bool running;
        private Thread acceptThread;
        /// <summary>Open connections that asked for sceneSwitched events.</summary>
        private readonly ConcurrentDictionary<Connection, bool> subscribers = new ConcurrentDictionary<Connection, bool>();

        public SlobsStandIn(string pipeName = DefaultPipeName, SlobsState state = null) : base("slobs")
        {
            PipeName = pipeName;
            State = state ?? SlobsState.Default();
        }

        public override void Start()
        {
            running = true;
            var first = NewServer();
            acceptThread = new Thread(() => AcceptLoop(first)) { IsBackground = true, Name = "slobs stand-in" };
            acceptThread.Start();
            Console.WriteLine("[slobs] listening on named pipe \"" + PipeName + "\"");
        }

        /// <summary>Stops accepting; the waiting accept is woken by a connection of its own.</summary>
        public override void Stop()
        {
            if (!running) { return; }
            running = false;
            try
            {
                using (var wake = new NamedPipeClientStream(".", PipeName, PipeDirection.InOut)) { wake.Connect(1000); }
            }
            catch (Exception) { }
            acceptThread?.Join(3000);
        }

        private NamedPipeServerStream NewServer()
        {
            return new NamedPipeServerStream(PipeName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
        }

        private void AcceptLoop(NamedPipeServerStream server)
        {
            while (true)
            {
                try
                {
                    server.WaitForConnection();
                }
                catch (Exception e)
                {
                    Console.WriteLine("[slobs] accept failed: " + e.Message);
                    server.Dispose();
                    return;
                }
                if (!running)
                {
                    server.Dispose();
                    return;
                }
                // The next instance is made before this one is handed off, so the pipe stays open.
                var next = NewServer();
                var connected = server;
                ThreadPool.QueueUserWorkItem(_ => new Connection(this, connected).Run());
                server = next;
            }
        }

        private class Connection
        {
            private readonly SlobsStandIn host;
            private readonly NamedPipeServerStream pipe;
            private readonly object writeLock = new object();

            public Connection(SlobsStandIn host, NamedPipeServerStream pipe)
            {
                this.host = host;
                this.pipe = pipe;
            }

            public void Run()
            {
                try
                {
                    var reader = new StreamReader(pipe, new UTF8Encoding(false));
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Trim().Length == 0) { continue; }
                        Write(host.Answer(this, line));
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
                finally
                {
                    host.subscribers.TryRemove(this, out _);
                    pipe.Dispose();
                }
            }

            public void Write(string json)
            {
                var bytes = Encoding.UTF8.GetBytes(json + "\n");
                lock (writeLock)
                {
                    pipe.Write(bytes, 0, bytes.Length);
                    pipe.Flush();
                }
            }
        }

        private class RpcError : Exception
        {
            public int Code { get; }
            public RpcError(int code, string message) : base(message) { Code = code; }
        }

        /// <summary>Answers one JSON-RPC request line with one response line.</summary>
        private string Answer(Connection connection, string line)
        {
            JsonNode id = null;
            try
            {
                JsonObject request;
                try { request = JsonNode.Parse(line) as JsonObject; }
                catch (Exception) { request = null; }
                if (request == null) { Log("undecodable: " + line); throw new RpcError(-32700, "Parse error"); }
                id = request["id"]?.DeepClone();
                var method = request["method"]?.GetValueKind() == JsonValueKind.String ? (string)request["method"] : null;
                var parameters = request["params"] as JsonObject ?? new JsonObject();
                var resource = parameters["resource"]?.GetValueKind() == JsonValueKind.String ? (string)parameters["resource"] : null;
                var args = parameters["args"] as JsonArray ?? new JsonArray();
                Log((resource ?? "(no resource)") + "." + (method ?? "(no method)") + " " + args.ToJsonString(Wire));
                if ((string)request["jsonrpc"] != "2.0" || method == null || resource == null) { throw new RpcError(-32600, "Invalid Request"); }
                JsonNode result;
                lock (State)
                {
                    result = Call(connection, resource, method, args);
                }
                return new JsonObject { ["jsonrpc"] = "2.0", ["id"] = id, ["result"] = result }.ToJsonString(Wire);
            }
            catch (RpcError err)
            {
                Log("  -> error " + err.Code + " " + err.Message);
                return new JsonObject { ["jsonrpc"] = "2.0", ["id"] = id, ["error"] = new JsonObject { ["code"] = err.Code, ["message"] = err.Message } }.ToJsonString(Wire);
            }
        }

        private static JsonNode Arg(JsonArray args, int index, string method)
        {
            if (args.Count <= index) { throw new RpcError(-32602, "Invalid params: " + method + " needs argument " + (index + 1)); }
            return args[index];
        }

        private static string StrArg(JsonArray args, int index, string method)
        {
            var node = Arg(args, index, method);
            if (node?.GetValueKind() != JsonValueKind.String) { throw new RpcError(-32602, "Invalid params: argument " + (index + 1) + " of " + method + " must be a string"); }
            return (string)node;
        }

        private static bool BoolArg(JsonArray args, int index, string method)
        {
            var kind = Arg(args, index, method)?.GetValueKind();
            if (kind != JsonValueKind.True && kind != JsonValueKind.False) { throw new RpcError(-32602, "Invalid params: argument " + (index + 1) + " of " + method + " must be a boolean"); }
            return kind == JsonValueKind.True;
        }

        private static RpcError NoMethod(string resource, string method)
        {
            return new RpcError(-32601, "Method not found: " + resource + "." + method);
        }

        /// <summary>Parses `Kind["a","b"]` into its kind and quoted ids.</summary>
        private static bool ParseResource(string resource, out string kind, out List<string> ids)
        {
            var match = Regex.Match(resource, "^([A-Za-z]+)\\[(.*)\\]$");
            kind = match.Success ? match.Groups[1].Value : resource;
            ids = new List<string>();
            if (!match.Success) { return false; }
            try
            {
                ids = JsonNode.Parse("[" + match.Groups[2].Value + "]").AsArray().Select(x => (string)x).ToList();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private JsonNode Call(Connection connection, string resource, string method, JsonArray args)
        {
            switch (resource)
            {
                case "ScenesService":
                    switch (method)
                    {
                        case "getScenes": return new JsonArray(State.Scenes.Select(x => (JsonNode)SceneJson(x)).ToArray());
                        case "getScene":
                            {
                                var scene = State.Scenes.FirstOrDefault(x => x.Id == StrArg(args, 0, method));
                                return scene != null ? SceneJson(scene) : null;
                            }
                        case "activeSceneId": return State.ActiveSceneId;
                        case "activeScene":
                            {
                                var scene = State.Scenes.FirstOrDefault(x => x.Id == State.ActiveSceneId);
                                return scene != null ? SceneJson(scene) : null;
                            }
                        case "makeSceneActive":
                            {
                                var scene = State.Scenes.FirstOrDefault(x => x.Id == StrArg(args, 0, method));
                                if (scene == null) { return false; }
                                if (State.ActiveSceneId != scene.Id)
                                {
                                    State.ActiveSceneId = scene.Id;
                                    Log("  active scene: " + scene.Name);
                                    Emit("ScenesService.sceneSwitched", SceneJson(scene));
                                }
                                return true;
                            }
                        case "sceneSwitched":
                            subscribers[connection] = true;
                            return new JsonObject { ["_type"] = "SUBSCRIPTION", ["resourceId"] = "ScenesService.sceneSwitched", ["emitter"] = "STREAM" };
                    }
                    throw NoMethod(resource, method);
                case "SourcesService":
                    switch (method)
                    {
                        case "getSources": return new JsonArray(State.Sources.Select(x => (JsonNode)SourceJson(x)).ToArray());
                        case "getSource":
                            {
                                var source = State.Sources.FirstOrDefault(x => x.Id == StrArg(args, 0, method));
                                return source != null ? SourceJson(source) : null;
                            }
                        case "getSourcesByName":
                            {
                                var name = StrArg(args, 0, method);
                                return new JsonArray(State.Sources.Where(x => x.Name == name).Select(x => (JsonNode)SourceJson(x)).ToArray());
                            }
                    }
                    throw NoMethod(resource, method);
                case "AudioService":
                    switch (method)
                    {
                        case "getSources": return AudioArray(State.Sources.Where(x => x.Audio));
                        case "getSource":
                            {
                                var source = State.Sources.FirstOrDefault(x => x.Audio && x.Id == StrArg(args, 0, method));
                                return source != null ? AudioJson(source) : null;
                            }
                        case "getSourcesForCurrentScene":
                        case "getSourcesForScene":
                            {
                                var sceneId = method == "getSourcesForScene" ? StrArg(args, 0, method) : State.ActiveSceneId;
                                var scene = State.Scenes.FirstOrDefault(x => x.Id == sceneId);
                                var inScene = scene?.Items.Select(x => x.SourceId).ToList() ?? new List<string>();
                                // Global audio (no scene holds it) is part of every scene's mix.
                                var global = State.Sources.Where(s => !State.Scenes.Any(c => c.Items.Any(i => i.SourceId == s.Id))).Select(x => x.Id);
                                return AudioArray(State.Sources.Where(x => x.Audio && (inScene.Contains(x.Id) || global.Contains(x.Id))));
                            }
                    }
                    throw NoMethod(resource, method);
            }
            if (!ParseResource(resource, out var kind, out var ids)) { throw new RpcError(-32602, "Invalid params: unknown resource " + resource); }
            switch (kind)
            {
                case "Scene":
                    {
                        var scene = State.Scenes.FirstOrDefault(x => x.Id == ids.FirstOrDefault()) ?? throw new RpcError(-32602, "Invalid params: no scene " + resource);
                        switch (method)
                        {
                            case "getModel": return SceneJson(scene);
                            case "getItems":
                            case "getNodes":
                                return new JsonArray(scene.Items.Select(x => (JsonNode)ItemJson(scene, x)).ToArray());
                            case "getItem":
                                {
                                    var item = scene.Items.FirstOrDefault(x => x.SceneItemId == StrArg(args, 0, method));
                                    return item != null ? ItemJson(scene, item) : null;
                                }
                            case "makeActive":
                                return Call(connection, "ScenesService", "makeSceneActive", new JsonArray(scene.Id));
                        }
                        throw NoMethod(resource, method);
                    }
                case "SceneItem":
                    {
                        var scene = State.Scenes.FirstOrDefault(x => x.Id == ids.ElementAtOrDefault(0));
                        var item = scene?.Items.FirstOrDefault(x => x.SceneItemId == ids.ElementAtOrDefault(1)) ?? throw new RpcError(-32602, "Invalid params: no scene item " + resource);
                        switch (method)
                        {
                            case "getModel": return ItemJson(scene, item);
                            case "setVisibility":
                                item.Visible = BoolArg(args, 0, method);
                                Log("  " + scene.Name + " / " + SourceName(item.SourceId) + " visible=" + item.Visible);
                                return null;
                        }
                        throw NoMethod(resource, method);
                    }
                case "AudioSource":
                case "Source":
                    {
                        var source = State.Sources.FirstOrDefault(x => x.Id == ids.FirstOrDefault() && (kind == "Source" || x.Audio)) ?? throw new RpcError(-32602, "Invalid params: no source " + resource);
                        switch (method)
                        {
                            case "getModel": return kind == "Source" ? SourceJson(source) : AudioJson(source);
                            case "setMuted":
                                if (kind != "AudioSource") { break; }
                                source.Muted = BoolArg(args, 0, method);
                                Log("  " + source.Name + " muted=" + source.Muted);
                                return null;
                        }
                        throw NoMethod(resource, method);
                    }
            }
            throw new RpcError(-32602, "Invalid params: unknown resource " + resource);
        }

        private void Emit(string resourceId, JsonNode data)
        {
            var text = new JsonObject
            {
                ["jsonrpc"] = "2.0",
                ["id"] = null,
                ["result"] = new JsonObject { ["_type"] = "EVENT", ["emitter"] = "STREAM", ["resourceId"] = resourceId, ["data"] = data },
            }.ToJsonString(Wire);
            foreach (var connection in subscribers.Keys)
            {
                try { connection.Write(text); }
                catch (Exception) { subscribers.TryRemove(connection, out _); }
            }
        }

        private string SourceName(string sourceId) => State.Sources.FirstOrDefault(x => x.Id == sourceId)?.Name;

        private JsonObject SceneJson(SlobsScene scene)
        {
            return new JsonObject
            {
                ["_type"] = "HELPER",
                ["resourceId"] = "Scene" + new JsonArray(scene.Id).ToJsonString(Wire),
                ["id"] = scene.Id,
                ["name"] = scene.Name,
                ["nodes"] = new JsonArray(scene.Items.Select(x => (JsonNode)ItemJson(scene, x)).ToArray()),
            };
        }

        /// <summary>
        /// Items here are never locked and never sit in a folder, so parentId is always null,
        /// whereas Streamlabs Desktop reports each item's real lock and folder.
        /// </summary>
        private JsonObject ItemJson(SlobsScene scene, SlobsSceneItem item)
        {
            return new JsonObject
            {
                ["_type"] = "HELPER",
                ["resourceId"] = "SceneItem" + new JsonArray(scene.Id, item.SceneItemId, item.SourceId).ToJsonString(Wire),
                ["id"] = item.SceneItemId,
                ["sceneItemId"] = item.SceneItemId,
                ["sourceId"] = item.SourceId,
                ["sceneId"] = scene.Id,
                ["name"] = SourceName(item.SourceId),
                ["visible"] = item.Visible,
                ["locked"] = false,
                ["sceneNodeType"] = "item",
                ["parentId"] = null,
            };
        }

        /// <summary>
        /// Video is simply the opposite of Audio here, whereas a Streamlabs Desktop source can
        /// carry both audio and video.
        /// </summary>
        private JsonObject SourceJson(SlobsSource source)
        {
            return new JsonObject
            {
                ["_type"] = "HELPER",
                ["resourceId"] = "Source" + new JsonArray(source.Id).ToJsonString(Wire),
                ["sourceId"] = source.Id,
                ["id"] = source.Id,
                ["name"] = source.Name,
                ["type"] = source.Type,
                ["audio"] = source.Audio,
                ["video"] = !source.Audio,
                ["muted"] = source.Muted,
            };
        }

        /// <summary>
        /// The fader, mixers, monitoring type, mono flag and sync offset are fixed values here,
        /// while Streamlabs Desktop reports each audio source's own settings.
        /// </summary>
        private JsonObject AudioJson(SlobsSource source)
        {
            return new JsonObject
            {
                ["_type"] = "HELPER",
                ["resourceId"] = "AudioSource" + new JsonArray(source.Id).ToJsonString(Wire),
                ["sourceId"] = source.Id,
                ["name"] = source.Name,
                ["muted"] = source.Muted,
                ["fader"] = new JsonObject { ["db"] = 0, ["deflection"] = 1, ["mul"] = 1 },
                ["audioMixers"] = 1,
                ["monitoringType"] = 0,
                ["forceMono"] = false,
                ["syncOffset"] = 0,
                ["mixerHidden"] = false,
            };
        }

        private JsonArray AudioArray(IEnumerable<SlobsSource> sources)
        {
            return new JsonArray(sources.Select(x => (JsonNode)AudioJson(x)).ToArray());
        }
    }
}
