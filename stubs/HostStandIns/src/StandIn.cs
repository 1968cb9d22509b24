// Stand-in base for the local host programs (OBS, VTube Studio, Streamlabs Desktop, BouyomiChan,
// PNGTuber Plus) used to run the project's clients on this machine: keeps and prints what each one
// received.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;

namespace HostStandIns
{
    public abstract class StandIn
    {
        /// <summary>Short name printed before each line, e.g. "obs".</summary>
        public string Tag { get; }

        /// <summary>
        /// Every line received, in arrival order. Safe to read from any thread while the host runs.
        /// </summary>
        public ConcurrentQueue<string> Received { get; } = new ConcurrentQueue<string>();

        /// <summary>Writes non-ASCII text and quotes as they are, as the real hosts do.</summary>
        protected static readonly JsonSerializerOptions Wire = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        protected StandIn(string tag)
        {
            Tag = tag;
        }

        public abstract void Start();
        public abstract void Stop();

        /// <summary>Waits until a received line contains the given text; false on time-out.</summary>
        public bool WaitFor(string part, int timeoutMs = 5000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!Received.Any(x => x.Contains(part)))
            {
                if (DateTime.UtcNow > end) { return false; }
                Thread.Sleep(20);
            }
            return true;
        }

        protected void Log(string line)
        {
            Received.Enqueue(line);
            Console.WriteLine("[" + Tag + "] " + line);
        }
    }
}
