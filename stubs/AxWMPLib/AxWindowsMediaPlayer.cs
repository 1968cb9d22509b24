// Stand-in for AxWMPLib.AxWindowsMediaPlayer, the Windows Media Player ActiveX control (Windows only).
// A plain panel with the members the operation editor calls: it holds the media URL and shows the
// file name and the play state as text; it decodes no media.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Panel, ISupportInitialize
    {
        public class Settings { public bool autoStart { get; set; } = true; }

        public class PlayerControls
        {
            private readonly AxWindowsMediaPlayer owner;
            internal PlayerControls(AxWindowsMediaPlayer o) { owner = o; }
            public void play() { if (!string.IsNullOrEmpty(owner.URL)) owner.SetState("Playing"); }
            public void stop() { owner.SetState("Stopped"); }
        }

        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        private string url = "";

        public Settings settings { get; } = new Settings();
        public PlayerControls Ctlcontrols { get; }
        public string playState { get; private set; } = "Stopped";

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new PlayerControls(this);
            Controls.Add(label);
        }

        public string URL
        {
            get => url;
            set
            {
                url = value ?? "";
                SetState("Stopped");
                if (url != "" && settings.autoStart) Ctlcontrols.play();
            }
        }

        public void close() { url = ""; SetState("Stopped"); }

        private void SetState(string state)
        {
            playState = state;
            label.Text = url == "" ? "" : Path.GetFileName(url) + " (" + state + ")";
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
