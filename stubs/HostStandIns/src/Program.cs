// Stand-in launcher: starts the local host stand-ins named on the command line (OBS, VTube Studio,
// Streamlabs Desktop, BouyomiChan, PNGTuber Plus) used to run the project's clients on this machine,
// and keeps them running until standard input closes or Ctrl+C.
using System;
using System.Collections.Generic;
using System.Threading;

namespace HostStandIns
{
    /// <summary>
    /// Each argument without a leading -- is a host name; every other option takes the next
    /// argument as its value, except --vts-deny and --no-stdin. A missing value or an unknown host
    /// prints the usage and returns exit code 2. Ports go through int.Parse, so a non-numeric port
    /// throws rather than falling back to the default.
    /// </summary>
    public static class Program
    {
        private const string Usage =
@"usage: mono HostStandIns.exe HOST... [options]
hosts: obs vts slobs bouyomi pngtuber (or all)
options:
  --obs-port N          OBS WebSocket port (4455)
  --obs-password TEXT   OBS WebSocket password (none: no authentication)
  --obs-state FILE      OBS scenes/inputs JSON (a small default state)
  --vts-port N          VTube Studio API port (8001)
  --vts-state FILE      VTube Studio models/hotkeys JSON (two default models)
  --vts-deny            refuse every plugin token request
  --slobs-pipe NAME     Streamlabs Desktop pipe name (slobs)
  --slobs-state FILE    Streamlabs scenes/sources JSON (a small default state)
  --bouyomi-port N      BouyomiChan command port (50001)
  --pngtuber-port N     PNGTuber Plus command port (8766)
  --no-stdin            ignore standard input; run until Ctrl+C or SIGTERM";

        public static int Main(string[] args)
        {
            var names = new List<string>();
            var options = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (!args[i].StartsWith("--")) { names.Add(args[i].ToLowerInvariant()); continue; }
                if (args[i] == "--vts-deny" || args[i] == "--no-stdin") { options[args[i]] = "true"; continue; }
                if (i + 1 >= args.Length) { Console.Error.WriteLine("missing value for " + args[i] + "\n" + Usage); return 2; }
                options[args[i]] = args[++i];
            }
            if (names.Contains("all")) { names = new List<string> { "obs", "vts", "slobs", "bouyomi", "pngtuber" }; }
            if (names.Count == 0) { Console.Error.WriteLine(Usage); return 2; }

            string Opt(string name) => options.TryGetValue(name, out var v) ? v : null;
            int Port(string name, int fallback) => Opt(name) != null ? int.Parse(Opt(name)) : fallback;

            var hosts = new List<StandIn>();
            foreach (var name in names)
            {
                switch (name)
                {
                    case "obs":
                        hosts.Add(new ObsStandIn(Port("--obs-port", ObsStandIn.DefaultPort), Opt("--obs-password"),
                            Opt("--obs-state") != null ? ObsState.Load(Opt("--obs-state")) : null));
                        break;
                    case "vts":
                        var vtsState = Opt("--vts-state") != null ? VtsState.Load(Opt("--vts-state")) : VtsState.Default();
                        vtsState.AllowPlugins = Opt("--vts-deny") == null && vtsState.AllowPlugins;
                        hosts.Add(new VtsStandIn(Port("--vts-port", VtsStandIn.DefaultPort), vtsState));
                        break;
                    case "slobs":
                        hosts.Add(new SlobsStandIn(Opt("--slobs-pipe") ?? SlobsStandIn.DefaultPipeName,
                            Opt("--slobs-state") != null ? SlobsState.Load(Opt("--slobs-state")) : null));
                        break;
                    case "bouyomi":
                        hosts.Add(new BouyomiStandIn(Port("--bouyomi-port", BouyomiStandIn.DefaultPort)));
                        break;
                    case "pngtuber":
                        hosts.Add(new PngTuberStandIn(Port("--pngtuber-port", PngTuberStandIn.DefaultPort)));
                        break;
                    default:
                        Console.Error.WriteLine("unknown host " + name + "\n" + Usage);
                        return 2;
                }
            }

            foreach (var host in hosts) { host.Start(); }
            Console.WriteLine("ready: " + string.Join(" ", names) + (options.ContainsKey("--no-stdin") ? " (Ctrl+C ends)" : " (close stdin or Ctrl+C ends)"));

            var done = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            if (!options.ContainsKey("--no-stdin"))
            {
                new Thread(() => { Console.In.ReadToEnd(); done.Set(); }) { IsBackground = true }.Start();
            }
            done.Wait();

            foreach (var host in hosts) { host.Stop(); }
            Console.WriteLine("stopped");
            return 0;
        }
    }
}
