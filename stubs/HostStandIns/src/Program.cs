// Stand-in launcher: starts the local host stand-ins named on the command line (OBS, VTube Studio,
// Streamlabs Desktop, BouyomiChan, PNGTuber Plus) used to run the project's clients on this machine.
using System;
using System.Collections.Generic;
using System.Threading;

namespace HostStandIns
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var hosts = new List<StandIn>();
            hosts.Add(new ObsStandIn(ObsStandIn.DefaultPort, "secret"));
            foreach (var host in hosts) { host.Start(); }
            Console.In.ReadToEnd();
            foreach (var host in hosts) { host.Stop(); }
            return 0;
        }
    }
}
