// Stand-in for BouyomiChan's TCP command port (127.0.0.1:50001, little endian, one command a
// connection) used to run the project's client on this machine. Keeps a queue of talk tasks and
// "reads" them one after another (silently, for a time that grows with the text and falls with
// the speed); pause, resume, skip and clear act on that queue, and the get commands answer from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace HostStandIns
{
    public class BouyomiTalkTask
    {
        public string Text { get; set; }
        public int Speed { get; set; }
        public int Tone { get; set; }
        public int Volume { get; set; }
        public int Voice { get; set; }
    }

    public class BouyomiStandIn : StandIn
    {
        public const int DefaultPort = 50001;

        public const short CommandTalk = 0x0001;
        public const short CommandPause = 0x0010;
        public const short CommandResume = 0x0020;
        public const short CommandSkip = 0x0030;
        public const short CommandClear = 0x0040;
        public const short CommandGetPause = 0x0110;
        public const short CommandGetNowPlaying = 0x0120;
        public const short CommandGetTaskCount = 0x0130;

        public int Port { get; }
        /// <summary>Milliseconds one character takes at speed 100 (the speed BouyomiChan calls normal).</summary>
        public int MillisecondsPerChar { get; set; } = 80;

        private readonly object sync = new object();
        private readonly Queue<BouyomiTalkTask> queue = new Queue<BouyomiTalkTask>();
        private BouyomiTalkTask playing;
        private DateTime playingEnds;
        private bool paused;
        /// <summary>Every task read to its end, in order.</summary>
        public BouyomiTalkTask[] Spoken { get { lock (sync) { return spoken.ToArray(); } } }
        private readonly List<BouyomiTalkTask> spoken = new List<BouyomiTalkTask>();

        private TcpListener listener;
        private Thread acceptThread;
        private Timer player;

        public BouyomiStandIn(int port = DefaultPort) : base("bouyomi")
        {
            Port = port;
        }

        public bool Paused { get { lock (sync) { return paused; } } }
        public bool Playing { get { lock (sync) { Advance(); return playing != null; } } }
        /// <summary>Tasks waiting, not counting the one being read.</summary>
        public int TaskCount { get { lock (sync) { Advance(); return queue.Count; } } }

        public override void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "bouyomi stand-in" };
            acceptThread.Start();
            player = new Timer(_ => { lock (sync) { Advance(); } }, null, 50, 50);
            Console.WriteLine("[bouyomi] listening on 127.0.0.1:" + Port);
        }

        public override void Stop()
        {
            player?.Dispose();
            listener?.Stop();
            acceptThread?.Join(3000);
        }

        /// <summary>Ends the task whose time is up and starts the next one unless paused. Hold sync.</summary>
        private void Advance()
        {
            if (playing != null && DateTime.UtcNow >= playingEnds)
            {
                spoken.Add(playing);
                Log("  finished reading: " + playing.Text);
                playing = null;
            }
            if (playing == null && !paused && queue.Count > 0)
            {
                playing = queue.Dequeue();
                var speed = playing.Speed > 0 ? playing.Speed : 100;
                // Playback here is only a wait, and nothing is voiced, unlike BouyomiChan, which
                // speaks the text. A task lasts 200 ms plus MillisecondsPerChar per character,
                // scaled by 100/speed, and a non-positive speed is taken as 100. So 10 characters
                // take 1000 ms at speed 100 and 600 ms at speed 200.
                playingEnds = DateTime.UtcNow.AddMilliseconds(200 + (double)MillisecondsPerChar * playing.Text.Length * 100 / speed);
                Log("  reading: " + playing.Text);
            }
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                // One at a time, in the order they came, so talk tasks queue in the order sent.
                Serve(client);
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                stream.ReadTimeout = 3000;
                try
                {
                    var r = new BinaryReader(stream);
                    var w = new BinaryWriter(stream);
                    var command = r.ReadInt16();
                    switch (command)
                    {
                        case CommandTalk:
                            {
                                var task = new BouyomiTalkTask { Speed = r.ReadInt16(), Tone = r.ReadInt16(), Volume = r.ReadInt16(), Voice = r.ReadInt16() };
                                var charset = r.ReadByte();
                                var length = r.ReadInt32();
                                if (length < 0 || length > 1 << 24) { Log("talk with bad length " + length); return; }
                                var bytes = r.ReadBytes(length);
                                if (bytes.Length != length) { Log("talk cut short: " + bytes.Length + " of " + length + " bytes"); return; }
                                Encoding encoding;
                                switch (charset)
                                {
                                    case 0: encoding = new UTF8Encoding(false); break;
                                    case 1: encoding = Encoding.Unicode; break;
                                    case 2: encoding = Encoding.GetEncoding(932); break;
                                    default: Log("talk with unknown charset " + charset); return;
                                }
                                task.Text = encoding.GetString(bytes);
                                Log("talk speed=" + task.Speed + " tone=" + task.Tone + " volume=" + task.Volume + " voice=" + task.Voice
                                    + " charset=" + charset + " text=" + task.Text);
                                lock (sync) { queue.Enqueue(task); Advance(); }
                                break;
                            }
                        case CommandPause:
                            Log("pause");
                            lock (sync) { paused = true; }
                            break;
                        case CommandResume:
                            Log("resume");
                            lock (sync) { paused = false; Advance(); }
                            break;
                        case CommandSkip:
                            Log("skip");
                            lock (sync) { if (playing != null) { Log("  skipped: " + playing.Text); playing = null; } Advance(); }
                            break;
                        case CommandClear:
                            Log("clear");
                            lock (sync) { queue.Clear(); playing = null; }
                            break;
                        case CommandGetPause:
                            {
                                bool value;
                                lock (sync) { value = paused; }
                                Log("get pause -> " + (value ? 1 : 0));
                                w.Write((byte)(value ? 1 : 0));
                                break;
                            }
                        case CommandGetNowPlaying:
                            {
                                bool value;
                                lock (sync) { Advance(); value = playing != null; }
                                Log("get now playing -> " + (value ? 1 : 0));
                                w.Write((byte)(value ? 1 : 0));
                                break;
                            }
                        case CommandGetTaskCount:
                            {
                                int value;
                                lock (sync) { Advance(); value = queue.Count; }
                                Log("get task count -> " + value);
                                w.Write(value);
                                break;
                            }
                        default:
                            Log("unknown command 0x" + command.ToString("X4"));
                            break;
                    }
                    w.Flush();
                }
                catch (EndOfStreamException)
                {
                    Log("connection closed before a whole command");
                }
                catch (IOException e)
                {
                    Log("connection error: " + e.Message);
                }
            }
        }
    }
}
