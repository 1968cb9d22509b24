// Stand-in for OBS Studio's scene collection (scenes, inputs, filters, stream output) used to run
// the project's OBS WebSocket v5 client on this machine. Read from a small JSON file, or the
// default below.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace HostStandIns
{
    public class ObsFilter
    {
        public string Name { get; set; }
        public string Kind { get; set; } = "color_filter_v2";
        public bool Enabled { get; set; } = true;
        public JsonObject Settings { get; set; } = new JsonObject();
    }

    public class ObsSceneItem
    {
        /// <summary>Unique within its scene; 0 in a state file means "give the next free id".</summary>
        public int Id { get; set; }
        public string Source { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Locked { get; set; }
    }

    public class ObsScene
    {
        public string Name { get; set; }
        public string Uuid { get; set; }
        /// <summary>Bottom to top, as OBS lists them.</summary>
        public List<ObsSceneItem> Items { get; set; } = new List<ObsSceneItem>();
        public List<ObsFilter> Filters { get; set; } = new List<ObsFilter>();
    }

    public class ObsInput
    {
        public string Name { get; set; }
        public string Uuid { get; set; }
        public string Kind { get; set; } = "color_source_v3";
        /// <summary>Has audio: only such inputs answer mute, monitor type and track requests.</summary>
        public bool Audio { get; set; }
        public bool Muted { get; set; }
        public string MonitorType { get; set; } = "OBS_MONITORING_TYPE_NONE";
        public Dictionary<string, bool> Tracks { get; set; } = new Dictionary<string, bool>
        {
            { "1", true }, { "2", false }, { "3", false }, { "4", false }, { "5", false }, { "6", false },
        };
        public JsonObject Settings { get; set; } = new JsonObject();
        public List<ObsFilter> Filters { get; set; } = new List<ObsFilter>();
        public int Width { get; set; } = 1280;
        public int Height { get; set; } = 720;
    }

    /// <summary>
    /// Everything the stand-in answers from. Lock the instance while reading or changing it.
    /// </summary>
    public class ObsState
    {
        public List<ObsScene> Scenes { get; set; } = new List<ObsScene>();
        public List<ObsInput> Inputs { get; set; } = new List<ObsInput>();
        public string CurrentScene { get; set; }
        public bool Streaming { get; set; }
        /// <summary>Key sequences triggered so far, e.g. "OBS_KEY_A+shift".</summary>
        public List<string> HotkeysTriggered { get; set; } = new List<string>();

        public static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            PropertyNameCaseInsensitive = true,
            WriteIndented = true,
        };

        public static ObsState Load(string path)
        {
            var state = JsonSerializer.Deserialize<ObsState>(File.ReadAllText(path), JsonOptions);
            state.Complete();
            return state;
        }

        /// <summary>Two scenes, a camera, a text, two audio inputs and two filters.</summary>
        public static ObsState Default()
        {
            var state = new ObsState
            {
                Inputs = new List<ObsInput>
                {
                    new ObsInput { Name = "Camera", Kind = "v4l2_input", Filters = new List<ObsFilter> { new ObsFilter { Name = "Color Correction" } } },
                    new ObsInput { Name = "Text", Kind = "text_ft2_source_v2", Settings = new JsonObject { ["text"] = "Hello" } },
                    new ObsInput { Name = "BRB", Kind = "image_source", Settings = new JsonObject { ["file"] = "brb.png" } },
                    new ObsInput { Name = "Desktop Audio", Kind = "pulse_output_capture", Audio = true },
                    new ObsInput { Name = "Mic/Aux", Kind = "pulse_input_capture", Audio = true,
                        Filters = new List<ObsFilter> { new ObsFilter { Name = "Noise Suppression", Kind = "noise_suppress_filter_v2", Enabled = false } } },
                },
                Scenes = new List<ObsScene>
                {
                    new ObsScene { Name = "Scene", Items = new List<ObsSceneItem> { new ObsSceneItem { Source = "Camera" }, new ObsSceneItem { Source = "Text" } } },
                    new ObsScene { Name = "Scene 2", Items = new List<ObsSceneItem> { new ObsSceneItem { Source = "BRB" }, new ObsSceneItem { Source = "Text", Enabled = false } } },
                },
            };
            state.Complete();
            return state;
        }

        /// <summary>Fills uuids, free item ids and the current scene where the file leaves them out.</summary>
        private void Complete()
        {
            foreach (var scene in Scenes)
            {
                scene.Uuid = scene.Uuid ?? Guid.NewGuid().ToString();
                foreach (var item in scene.Items.Where(x => x.Id == 0))
                {
                    item.Id = scene.Items.Max(x => x.Id) + 1;
                }
            }
            foreach (var input in Inputs)
            {
                input.Uuid = input.Uuid ?? Guid.NewGuid().ToString();
            }
            CurrentScene = CurrentScene ?? Scenes.FirstOrDefault()?.Name;
        }

        public ObsScene FindScene(string name) => Scenes.FirstOrDefault(x => x.Name == name);
        public ObsInput FindInput(string name) => Inputs.FirstOrDefault(x => x.Name == name);
    }
}
