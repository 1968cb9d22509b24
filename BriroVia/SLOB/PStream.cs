/*
 * Drives Streamlabs Desktop over its local named pipe. Every public action first re-reads the
 * relevant list, then sends one request per matching scene, item or audio source through Call.
 * Call opens a fresh connection, writes one JSON-RPC line and waits for the reply with the same
 * id. Scenes, Items and Audios keep the last successful read. Pipe errors are reported through
 * OnPStreamErrorHandler rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace BriroVia.SLOB
{
    /// <summary>
    /// Client of the Streamlabs Desktop API: JSON-RPC 2.0 over its named pipe "slobs", one
    /// connection per call. The lists hold what the last GetSceneList and GetAudios read.
    /// </summary>
    public class PStream
    {
        public delegate void PStreamErrorHandler(object sender, ErrorArgs e);
        /// <summary>
        /// Raised on whatever thread the failing call resumed on, often a thread-pool thread
        /// because of ConfigureAwait(false). UI handlers must marshal back to the UI thread
        /// themselves.
        /// </summary>
        public event PStreamErrorHandler OnPStreamErrorHandler;

        private const string PipeName = "slobs";
        /// <summary>
        /// Request id counter; Interlocked gives concurrent calls distinct ids, starting at 1.
        /// </summary>
        private int lastId = 0;

        /// <summary>
        /// Set true after any successful scene or audio read; nothing in this class resets it.
        /// </summary>
        public bool IsListObtained { get; set; }
        public List<Scene> Scenes { get; private set; } = new List<Scene>();
        public List<SceneItem> Items { get; private set; } = new List<SceneItem>();
        public List<AudioSource> Audios { get; private set; } = new List<AudioSource>();

        public PStream()
        {
        }

        /// <summary>
        /// Makes the first scene with this name the active one.
        /// </summary>
        public async Task SetSceneActiveByName(string name)
        {
            // A failed read still yields the previous Scenes list, so the match may come from
            // stale data. The call passes the scene's Id as its argument, not its ResourceId.
            var scene = (await GetSceneList().ConfigureAwait(false)).FirstOrDefault(x => x.Name == name);
            try
            {
                if (scene != null)
                {
                    await Call("ScenesService", Request.Type.makeSceneActive, scene.Id).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                RaiseError(e);
            }
        }

        public void SetItemsVisibleByName(string name)
        {
            // Fire and forget: this returns before any request is sent, and failures arrive only
            // through the error event.
            _ = SetItemsVisibility(name, v => true);
        }

        public void SetItemsInvisibleByName(string name)
        {
            _ = SetItemsVisibility(name, v => false);
        }

        public Task ToggleItemsVisibleByName(string name)
        {
            // Each matching item gets the opposite of its own state, so two same-named items that
            // differ stay different.
            return SetItemsVisibility(name, v => !v);
        }

        public void SetAudiosMuteByName(string name)
        {
            _ = SetAudiosMuted(name, m => true);
        }

        public void SetAudiosUnMuteByName(string name)
        {
            _ = SetAudiosMuted(name, m => false);
        }

        public Task ToggleAudiosMuteByName(string name)
        {
            return SetAudiosMuted(name, m => !m);
        }

        /// <summary>
        /// Reads every scene and the items of each into Scenes and Items.
        /// </summary>
        public async Task<List<Scene>> GetSceneList()
        {
            try
            {
                // Makes one getScenes call, then one getItems call per scene in order. An item
                // shown in several scenes appears once per scene in Items.
                var scenes = JsonSerializer.Deserialize<List<Scene>>((await Call("ScenesService", Request.Type.getScenes).ConfigureAwait(false)).GetRawText());
                var items = new List<SceneItem>();
                foreach (var scene in scenes)
                {
                    items.AddRange(JsonSerializer.Deserialize<List<SceneItem>>((await Call(scene.ResourceId, Request.Type.getItems).ConfigureAwait(false)).GetRawText()));
                }
                // Assigned only after every call has succeeded; a failure partway through keeps
                // the previous Scenes and Items.
                Scenes = scenes;
                Items = items;
                IsListObtained = true;
            }
            catch (Exception e)
            {
                RaiseError(e);
            }
            // Returns the cached list, which is the previous one when this read failed.
            return Scenes;
        }

        /// <summary>
        /// Reads every audio source into Audios.
        /// </summary>
        public async Task<List<AudioSource>> GetAudios()
        {
            try
            {
                Audios = JsonSerializer.Deserialize<List<AudioSource>>((await Call("AudioService", Request.Type.getAudioSources).ConfigureAwait(false)).GetRawText());
                IsListObtained = true;
            }
            catch (Exception e)
            {
                RaiseError(e);
            }
            return Audios;
        }

        /// <summary>
        /// Every item of that name, in every scene, gets the visibility change gives its current one.
        /// </summary>
        private async Task SetItemsVisibility(string name, Func<bool, bool> change)
        {
            // Refreshes Items so the change function sees current visibility.
            await GetSceneList().ConfigureAwait(false);
            try
            {
                // The first failing request stops the loop, and items already changed stay
                // changed.
                foreach (var item in Items.Where(x => x.Name == name))
                {
                    await Call(item.ResourceId, Request.Type.setVisibility, change(item.Visible)).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                RaiseError(e);
            }
        }

        private async Task SetAudiosMuted(string name, Func<bool, bool> change)
        {
            await GetAudios().ConfigureAwait(false);
            try
            {
                foreach (var audio in Audios.Where(x => x.Name == name))
                {
                    await Call(audio.ResourceId, Request.Type.setMuted, change(audio.Muted)).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                RaiseError(e);
            }
        }

        /// <summary>
        /// Sends one request and returns its "result"; an "error" reply throws. Audio requests are
        /// AudioService's getSource/getSources.
        /// </summary>
        private Task<JsonElement> Call(string resource, Request.Type method, params object[] args)
        {
            // Pipe I/O here is synchronous, so it runs on the thread pool; each call opens and
            // disposes its own connection.
            return Task.Run(() =>
            {
                using (var pipe = new NamedPipeClientStream(".", PipeName, PipeDirection.InOut))
                {
                    // Throws TimeoutException if no server accepts the connection within 3
                    // seconds.
                    pipe.Connect(3000);
                    int id = Interlocked.Increment(ref lastId);
                    // The two audio enum values map to the shorter wire names; every other value
                    // is sent as its enum name.
                    string methodName = method == Request.Type.getAudioSources ? "getSources"
                        : method == Request.Type.getAudioSource ? "getSource" : method.ToString();
                    // On a first call from GetSceneList this writes
                    // {"jsonrpc":"2.0","id":1,"method":"getScenes","params":{"resource":"ScenesService","args":[]}}
                    // followed by a newline. Replies are read back the same way, one JSON object
                    // per line.
                    byte[] req = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new
                    {
                        jsonrpc = "2.0",
                        id,
                        method = methodName,
                        @params = new { resource, args },
                    }) + "\n");
                    pipe.Write(req, 0, req.Length);
                    pipe.Flush();
                    var reader = new StreamReader(pipe, new UTF8Encoding(false));
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        using (var doc = JsonDocument.Parse(line))
                        {
                            var root = doc.RootElement;
                            // Event pushes and other replies carry another id or none.
                            if (!root.TryGetProperty("id", out var rid) || rid.ValueKind != JsonValueKind.Number || rid.GetInt32() != id) continue;
                            // An error reply becomes an IOException carrying the server's message,
                            // which the public methods pass to RaiseError.
                            if (root.TryGetProperty("error", out var err)) throw new IOException(err.GetProperty("message").GetString());
                            // Clone copies the result out of the document, which is disposed when
                            // the using block ends.
                            return root.GetProperty("result").Clone();
                        }
                    }
                    // Reached when the server ends the stream before sending the reply with this
                    // id.
                    throw new IOException("slobs pipe closed without a reply");
                }
            });
        }

        private void RaiseError(Exception e)
        {
            // Every failure uses PIPEError, whatever the exception type.
            OnPStreamErrorHandler?.Invoke(this, new ErrorArgs() { Code = ErrorCode.PIPEError, Message = e.Message, StackTrace = e.StackTrace });
        }
    }
}
