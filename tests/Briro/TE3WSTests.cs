/*
 * Drives the program's WebSocket server through CalbetiaSan from start to stop. It first occupies
 * a port, so SetUp has to settle on another one and report it through OnTE3WSPortChanged. Two
 * clients then connect there, and each first receives an empty command list. A Command message
 * from one client raises OnCommandRecieved, and any other text reaches the other client unchanged.
 * A client with a foreign Origin receives nothing, relays nothing and ends up closed, and
 * StopServer leaves Booted false.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using BriroVia;
using BriroVia.TE3WS;
using WebSocketSharp;
using Xunit;

namespace Tests.Briro
{
    public class TE3WSTests
    {
        [Fact]
        public void ServerMovesOffATakenPortSendsCommandListRaisesCommandsRelaysTheRestAndStops()
        {
            var hub = new CalbetiaSan();
            // Port 0 makes the OS pick a free port, and keeping this listener open holds that port
            // busy, so the server cannot bind basePort.
            var taken = new TcpListener(IPAddress.Any, 0);
            taken.Start();
            int basePort = ((IPEndPoint)taken.LocalEndpoint).Port;
            // TrySetResult keeps the first value and ignores later raises, where SetResult would
            // throw on the event's thread.
            var portChanged = new TaskCompletionSource<string>();
            var command = new TaskCompletionSource<CommandNotifier>();
            hub.OnTE3WSPortChanged += p => portChanged.TrySetResult(p);
            hub.TE3WSS.OnCommandRecieved += (s, e) => command.TrySetResult(e);
            try
            {
                hub.TE3WSS.SetUp(basePort.ToString());
                Assert.True(portChanged.Task.Wait(5000));
                Assert.NotEqual(basePort.ToString(), portChanged.Task.Result);

                string url = $"ws://127.0.0.1:{portChanged.Task.Result}/";
                // The handlers run on WebSocketSharp threads, and BlockingCollection lets the test
                // wait for their messages with TryTake time-outs.
                var toA = new BlockingCollection<string>();
                var toB = new BlockingCollection<string>();
                using var a = new WebSocket(url);
                using var b = new WebSocket(url);
                a.OnMessage += (s, e) => toA.Add(e.Data);
                b.OnMessage += (s, e) => toB.Add(e.Data);
                a.Connect();
                b.Connect();
                Assert.True(toA.TryTake(out var list, 5000));
                Assert.Equal("{\"Type\":\"CommandList\",\"Commands\":[]}", list);
                // B's command list is drained here, so the next TryTake on toB can only see the
                // relayed text.
                Assert.True(toB.TryTake(out _, 5000));

                a.Send("{\"Type\":\"Command\",\"CommandName\":\"Go\",\"Options\":{\"k\":\"v\"}}");
                Assert.True(command.Task.Wait(5000));
                Assert.Equal("Go", command.Task.Result.CommandName);
                Assert.Equal("v", command.Task.Result.Options["k"]);

                // A text without Type Command is not raised as a command; the other client gets it
                // exactly as sent.
                a.Send("{\"Signal\":\"to overlays\"}");
                Assert.True(toB.TryTake(out var relayed, 5000));
                Assert.Equal("{\"Signal\":\"to overlays\"}", relayed);

                // A page of another site is shut out: it gets no command list and what it sends goes nowhere.
                var toPage = new BlockingCollection<string>();
                using var page = new WebSocket(url) { Origin = "https://example.com" };
                page.OnMessage += (s, e) => toPage.Add(e.Data);
                page.OnOpen += (s, e) => page.Send("{\"Signal\":\"from a web page\"}");
                page.Connect();
                // A second of silence on b is taken as proof that the page's text was not relayed,
                // so a passing run always waits the full second.
                Assert.False(toB.TryTake(out _, 1000));
                Assert.Empty(toPage);
                Assert.True(Tests.Jobs.Hosts.Eventually(() => page.ReadyState == WebSocketState.Closed));

                hub.TE3WSS.StopServer();
                Assert.False(hub.TE3WSS.Booted);
            }
            finally
            {
                // On success StopServer runs twice, so a call on an already stopped server must do
                // no harm; in the finally block it frees the port even after a failed assertion.
                hub.TE3WSS.StopServer();
                taken.Stop();
            }
        }
    }
}
