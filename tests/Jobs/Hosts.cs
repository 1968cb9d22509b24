using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using BriroVia.TE3WS;
using HostStandIns;
using TE3BaseLibraries;
using TE3BaseLibraries.Enums;
using WebSocketSharp;
using Xunit;
using R = TE3BaseLibraries.Enums.Root;

namespace Tests.Jobs
{
    [CollectionDefinition("Jobs")]
    public class JobsCollection : ICollectionFixture<Hosts> { }

    /// <summary>
    /// The stand-ins started once for the job tests, and a Butler joined as the start program joins it, with the
    /// program's own server, OBS, VTube Studio, chat and events booted and an overlay client on the program's server.
    /// </summary>
    public sealed class Hosts : IDisposable
    {
        public const int WsPort = 56543;
        public const string ObsPassword = "obs-password";
        public readonly TwitchStandIn.Server Twitch = new TwitchStandIn.Server { Quiet = true };
        public readonly ObsStandIn Obs = new ObsStandIn(ObsStandIn.DefaultPort, ObsPassword);
        public readonly VtsStandIn Vts = new VtsStandIn();
        public readonly SlobsStandIn Slobs = new SlobsStandIn();
        public readonly BouyomiStandIn Bouyomi = new BouyomiStandIn();
        public readonly PngTuberStandIn PngTuber = new PngTuberStandIn();
        public readonly TE3RootSettings Root;
        public readonly TE3BaseLibraries.Butler.Butler Butler;
        /// <summary>What the overlay client on the program's own server received.</summary>
        public readonly ConcurrentQueue<string> Overlay = new ConcurrentQueue<string>();
        public readonly WebSocket OverlayClient;
        /// <summary>What the Butler reported through OnOCError.</summary>
        public readonly ConcurrentQueue<string> Errors = new ConcurrentQueue<string>();
        readonly List<string> dirs = new List<string>();
        readonly string[] kept;
        int next;
        /// <summary>The services the fixture boots.</summary>
        public static readonly R.Service[] Booted = { R.Service.TE3WS, R.Service.OBSWS5, R.Service.VTS, R.Service.IRCMain, R.Service.EventSub };

        public Hosts()
        {
            // The tests block while the program works on pool threads; enough of them keep its timers and sockets going.
            ThreadPool.SetMinThreads(32, 32);
            foreach (var s in new StandIn[] { Obs, Vts, Slobs, Bouyomi, PngTuber }) s.Start();
            Twitch.Start();
            Directory.CreateDirectory("activitylog");
            Directory.CreateDirectory("screenshots");
            Directory.CreateDirectory("assets");
            kept = Written();
            (Root, Butler) = Start();
            Butler.OnOCError += (s, e) => Errors.Enqueue(e.Code + ": " + e.Message);
            // A list for every trigger type, as saved settings have, so the tests add no key while events are read.
            foreach (TE3BaseLibraries.Enums.Trigger.Type t in Enum.GetValues(typeof(TE3BaseLibraries.Enums.Trigger.Type))) Root.Triggers.GetTriggersByType(t);
            // The server checks its port after it starts and may move on; the overlay connects where it settled.
            var settled = new ManualResetEventSlim();
            Butler.kitsune.OnTE3WSPortChanged += p => settled.Set();
            foreach (var s in Booted) Butler.BootService(s);
            Assert.True(settled.Wait(15000), "the program's WebSocket server did not start");
            OverlayClient = new WebSocket("ws://127.0.0.1:" + Root.Settings.GetSettings(R.Decimals.TE3WSPort) + "/");
            OverlayClient.OnMessage += (s, e) => Overlay.Enqueue(e.Data);
            OverlayClient.Connect();
            Assert.True(Eventually(() => Butler.kitsune.OBSWS5C.Identified && Vts.WaitFor("AuthenticationRequest ", 0)
                && Twitch.WaitFor(l => l.Contains("IRC streamer joined"), 0) && Twitch.WaitFor(l => l.StartsWith("HTTP POST /eventsub/subscriptions") && l.Contains("channel.follow"), 0), 15000),
                "the Butler did not reach every host");
            // The Butler subscribes to the events one after another; wait until it has made them all.
            for (int i = 0, n = -1, m; i < 15 && (m = TwitchCount("/eventsub/subscriptions")) != n; i++, n = m) Thread.Sleep(1000);
        }

        int TwitchCount(string part) { lock (Twitch.Received) return Twitch.Received.Count(l => l.Contains(part)); }

        /// <summary>
        /// Settings in a new folder, the Twitch local test on, the ports of the stand-ins and a token of the streamer,
        /// then the Butler's start: FirstStep, SetUp and the account check.
        /// </summary>
        public (TE3RootSettings, TE3BaseLibraries.Butler.Butler) Start(string obsPassword = ObsPassword)
        {
            var dir = Path.Combine(Path.GetTempPath(), "jobs-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            dirs.Add(dir);
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Hosts).Assembly.Location), "SaveActivitiesTemplate.txt"), dir + "SaveActivitiesTemplate.txt");
            var root = new TE3RootSettings(dir);
            root.LoadAllSettings();
            root.Settings.SetSettings(R.Bools.TwitchLocalTest, true);
            root.Settings.SetSettings(R.Decimals.TE3WSPort, WsPort);
            root.Settings.SetSettings(R.Decimals.OBSWS5Port, ObsStandIn.DefaultPort);
            root.Settings.SetSettings(R.Decimals.VTSPort, VtsStandIn.DefaultPort);
            root.Settings.SetSettings(R.Strings.OBSWS5PWD, obsPassword);
            root.mainTwitchAccount.OAuthToken = Twitch.IssueToken("streamer", Twitch.DefaultClientId,
                "bits:read channel:read:redemptions channel:manage:redemptions channel:read:polls channel:read:predictions channel:read:subscriptions channel:read:hype_train channel:read:goals channel:read:ads channel:edit:commercial channel:manage:broadcast channel:manage:raids channel:manage:moderators channel:manage:vips clips:edit moderator:read:followers moderator:manage:shoutouts moderator:manage:announcements moderator:manage:banned_users moderator:manage:chat_settings user:manage:whispers user:read:chat chat:read chat:edit".Split(' '));
            root.mainTwitchAccount.ClientID = Twitch.DefaultClientId;
            var butler = new TE3BaseLibraries.Butler.Butler(root);
            butler.FirstStep();
            butler.SetUp();
            butler.CheckValidations().Wait();
            return (root, butler);
        }

        public static bool Eventually(Func<bool> condition, int ms = 10000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.UtcNow > end) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>A trigger of the given type holding the operations, added to the Butler's triggers.</summary>
        public TE3SingleTriggerLine Add(TE3BaseLibraries.Enums.Trigger.Type type, params TE3Operation[] ops)
        {
            var t = new TE3SingleTriggerLine { TriggerLabel = "job" + (++next), IsListedAsButton = true, TOps = ops.ToList() };
            t.Trigger.TType = type;
            Root.Triggers.GetTriggersByType(type).Add(t);
            return t;
        }

        /// <summary>Runs the operations through the Butler's queue, as a remote button would.</summary>
        public void Run(params TE3Operation[] ops)
        {
            Butler.TE3ManuallyInvoke(new CommandNotifier { CommandName = Add(TE3BaseLibraries.Enums.Trigger.Type.UnboundTrigger, ops).TriggerLabel });
        }

        /// <summary>An operation with options given as key, value pairs of the operation option enums.</summary>
        public static TE3Operation Op(TargetType type, params object[] options)
        {
            var op = new TE3Operation { TType = type };
            for (int i = 0; i < options.Length; i += 2)
            {
                switch (options[i])
                {
                    case TE3BaseLibraries.Enums.Ope.Strings s: op.SetOption(s, (string)options[i + 1]); break;
                    case TE3BaseLibraries.Enums.Ope.Bools b: op.SetOption(b, (bool)options[i + 1]); break;
                    case TE3BaseLibraries.Enums.Ope.Decimals d: op.SetOption(d, Convert.ToDecimal(options[i + 1])); break;
                }
            }
            return op;
        }

        public static TE3Operation Chat(string text) => Op(TargetType.TwitchChat, TE3BaseLibraries.Enums.Ope.Strings.ChatMessage, text);

        /// <summary>Whether the streamer's chat got the line within a few seconds.</summary>
        public bool Said(string text, int ms = 10000) => Eventually(() => { lock (Twitch.ChatSaid) return Twitch.ChatSaid.Any(x => x.EndsWith(" :" + text)); }, ms);

        /// <summary>Whether a Twitch stand-in line after the mark contains all parts.</summary>
        public bool TwitchGot(int mark, params string[] parts) => Eventually(() => { lock (Twitch.Received) return Twitch.Received.Skip(mark).Any(l => parts.All(l.Contains)); });

        public string TwitchSince(int mark) { lock (Twitch.Received) return string.Join("\n", Twitch.Received.Skip(mark)); }

        public int TwitchMark { get { lock (Twitch.Received) return Twitch.Received.Count; } }

        /// <summary>Whether a host line after the mark contains all parts.</summary>
        public static bool Got(StandIn host, int mark, params string[] parts) => Eventually(() => host.Received.Skip(mark).Any(l => parts.All(l.Contains)));

        public bool OverlayGot(params string[] parts) => Eventually(() => Overlay.Any(l => parts.All(l.Contains)));

        /// <summary>The summaries and screenshots the Butler writes beside itself.</summary>
        static string[] Written() => Directory.GetFiles("activitylog").Concat(Directory.GetFiles("screenshots")).ToArray();

        public void Dispose()
        {
            OverlayClient.Close();
            foreach (var s in Booted) Butler.HaltService(s);
            Twitch.Stop();
            foreach (var s in new StandIn[] { Obs, Vts, Slobs, Bouyomi, PngTuber }) s.Stop();
            foreach (var d in dirs) try { Directory.Delete(d, true); } catch (IOException) { }
            foreach (var f in Written().Except(kept)) File.Delete(f);
        }
    }
}
