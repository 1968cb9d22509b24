/*
 * Checks the exact bytes that two outbound clients put on the wire, each against a small local
 * listener. An in-process WebSocketServer plays an OBS WebSocket 5 host: it sends a Hello with a
 * challenge and a salt, and the test reads back the client's Identify message. A raw TcpListener
 * captures what BouyomiChanClient sends for a talk request, for pausing and for resuming.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using FNF.Utility;
using WebSocketSharp;
using WebSocketSharp.Server;
using Xunit;

namespace Tests.Briro
{
    public class RuleTests
    {
        /// <summary>
        /// Sends the Hello as soon as a client connects. The first message it gets back is handed
        /// to the test through Identify.
        /// </summary>
        private class Hello : WebSocketBehavior
        {
            public TaskCompletionSource<string> Identify;
            protected override void OnOpen() => Send("{\"op\":0,\"d\":{\"obsWebSocketVersion\":\"5.0.0\",\"rpcVersion\":1,\"authentication\":{\"challenge\":\"ch4l\",\"salt\":\"s4lt\"}}}");
            protected override void OnMessage(MessageEventArgs e) => Identify.TrySetResult(e.Data);
        }

        [Fact]
        public void ObsIdentifyCarriesRpcVersionAndTheChallengeHash()
        {
            // Binding port 0 lets the OS pick a free port. The listener is stopped at once so the
            // WebSocket server can take that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var identify = new TaskCompletionSource<string>();
            var sv = new WebSocketServer(IPAddress.Loopback, port);
            sv.AddWebSocketService<Hello>("/", () => new Hello { Identify = identify });
            sv.Start();
            var obs = new BriroVia.OBSWS5.Client();
            try
            {
                // The non-ASCII character checks that the password is hashed as UTF-8.
                obs.SetUp("ws://127.0.0.1", port.ToString(), "pässword");
                Assert.True(identify.Task.Wait(5000));
                var sha = SHA256.Create();
                string B64Sha(string s) => Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(s)));
                var root = JsonDocument.Parse(identify.Task.Result).RootElement;
                Assert.Equal(1, root.GetProperty("op").GetInt32());
                Assert.Equal(1, root.GetProperty("d").GetProperty("rpcVersion").GetInt32());
                // The expected value follows the OBS WebSocket 5 scheme: the base64 SHA-256 of
                // password plus salt, then the base64 SHA-256 of that result plus the challenge.
                Assert.Equal(B64Sha(B64Sha("pässword" + "s4lt") + "ch4l"), root.GetProperty("d").GetProperty("authentication").GetString());
            }
            finally
            {
                obs.WSClose();
                sv.Stop();
            }
        }

        [Fact]
        public void BouyomiTalkAndPauseAreSentAsItsCommandBytes()
        {
            // This port is fixed because the client is created without an address, so the test
            // relies on the client connecting here.
            var l = new TcpListener(IPAddress.Loopback, 50001);
            l.Start();
            try
            {
                // Accepting starts before send is called, so the connection cannot be missed. It
                // then reads until the client closes, so each command is expected on its own
                // connection.
                byte[] Received(Action send)
                {
                    var accept = l.AcceptTcpClientAsync();
                    send();
                    using var c = accept.Result;
                    using var ms = new MemoryStream();
                    c.GetStream().CopyTo(ms);
                    return ms.ToArray();
                }
                var bc = new BouyomiChanClient();
                byte[] text = Encoding.UTF8.GetBytes("あa");
                // The length byte counts UTF-8 bytes, not characters: "あa" is 3 + 1 = 4 bytes.
                var talk = new byte[] { 0x01, 0x00, 0x64, 0x00, 0xff, 0xff, 0x32, 0x00, 0x01, 0x00, 0x00, (byte)text.Length, 0x00, 0x00, 0x00 }.Concat(text).ToArray();
                Assert.Equal(talk, Received(() => bc.AddTalkTask("あa", 100, -1, 50, VoiceType.Female1)));
                Assert.Equal(new byte[] { 0x10, 0x00 }, Received(() => bc.Pause = true));
                Assert.Equal(new byte[] { 0x20, 0x00 }, Received(() => bc.Pause = false));
            }
            finally
            {
                l.Stop();
            }
        }
    }
}
