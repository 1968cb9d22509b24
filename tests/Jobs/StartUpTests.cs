/*
 * Boots the Butler from the shared Jobs fixture, checking that the main account is validated and
 * that each booted service leaves its handshake on its fake host. Halting those services must
 * leave a closing line on each host. A second test follows a login redirect into the Butler's
 * login server and waits for the token event. Received counts and TwitchMark are read before each
 * step and handed to Got and TwitchGot as starting marks.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading;
using WebSocketSharp;
using Xunit;
using R = TE3BaseLibraries.Enums.Root;

namespace Tests.Jobs
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, and these share the Hosts instance
    /// injected below.
    /// </summary>
    [Collection("Jobs")]
    public class StartUpTests
    {
        readonly Hosts h;
        public StartUpTests(Hosts hosts) { h = hosts; }

        [Fact]
        public void StartValidatesTheStreamerAndEachServiceReachesItsHostAndLetsGo()
        {
            // These marks are read before booting, so that traffic left by earlier tests in the
            // collection is not counted.
            int obs = h.Obs.Received.Count, vts = h.Vts.Received.Count, slobs = h.Slobs.Received.Count, tw = h.TwitchMark;
            var (root, b) = h.Start();
            try
            {
                Assert.True(b.MainAccountValidated);
                Assert.Equal("streamer", root.mainTwitchAccount.UserName);
                Assert.Equal("1000", root.mainTwitchAccount.TwitchInternalID);
                // The handler is hooked before BootService(TE3WS) runs, so a port change raised
                // during the boot is not missed.
                var settled = new ManualResetEventSlim();
                b.kitsune.OnTE3WSPortChanged += p => settled.Set();
                foreach (var s in new[] { R.Service.TE3WS, R.Service.OBSWS5, R.Service.VTS, R.Service.SLOBS, R.Service.IRCMain, R.Service.EventSub })
                    b.BootService(s);
                Assert.True(Hosts.Got(h.Obs, obs, "Identify accepted"));
                Assert.True(Hosts.Got(h.Vts, vts, "AuthenticationRequest"));
                Assert.True(Hosts.Got(h.Slobs, slobs, "getScenes"));
                Assert.True(h.TwitchGot(tw, "IRC streamer joined #streamer"));
                Assert.True(h.TwitchGot(tw, "HTTP POST /eventsub/subscriptions", "channel.channel_points_custom_reward_redemption.add", "-> 202"));
                // The fixture's server holds the port, so this one moves to another and stores it.
                Assert.True(settled.Wait(10000));
                // The fixture root and this root are compared, so an unchanged TE3WSPort fails
                // here.
                Assert.NotEqual(h.Root.Settings.GetSettings(R.Decimals.TE3WSPort), root.Settings.GetSettings(R.Decimals.TE3WSPort));
                var list = new BlockingCollection<string>();
                using (var overlay = new WebSocket("ws://127.0.0.1:" + root.Settings.GetSettings(R.Decimals.TE3WSPort) + "/"))
                {
                    overlay.OnMessage += (s, e) => list.Add(e.Data);
                    overlay.Connect();
                    // Connecting to the moved port proves the server listens there; its first
                    // message must arrive within 10 s and carry CommandList.
                    Assert.True(list.TryTake(out var commands, 10000));
                    Assert.Contains("CommandList", commands);
                }

                // The marks are taken again so that the close checks below only see what the halts
                // produce.
                obs = h.Obs.Received.Count; vts = h.Vts.Received.Count; tw = h.TwitchMark;
                foreach (var s in Hosts.Booted)
                    b.HaltService(s);
                // PubSub was never booted: halting it has nothing to stop.
                b.HaltService(R.Service.PUBSUB);
                Assert.True(Hosts.Got(h.Obs, obs, "connection closed"));
                Assert.True(Hosts.Got(h.Vts, vts, "connection closed"));
                Assert.True(h.TwitchGot(tw, "IRC streamer disconnected"));
                Assert.True(h.TwitchGot(tw, "EventSub", "closed"));
                Assert.False(b.kitsune.TE3WSS.Booted);
            }
            finally
            {
                // Halting runs again in finally, so a failed assertion does not leave services
                // running for the next test in the collection.
                foreach (var s in Hosts.Booted)
                    b.HaltService(s);
            }
        }
    
        [Fact]
        public void TokenFromTheLoginPageReachesTheButlerThroughItsLoginServer()
        {
            // This must be the port named in redirect_uri below, or the redirect would not reach
            // the login server.
            h.Root.Settings.SetSettings(R.Decimals.AuthServerPort, 56550);
            var tokens = new BlockingCollection<string>();
            h.Butler.OnAuthTokenGot += (s, e) => tokens.Add(e.Token + " " + e.Scope);
            h.Butler.BootService(R.Service.AuthServer);
            try
            {
                // Redirects are not followed, so the Location header of the login page stays
                // readable.
                using (var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
                {
                    var page = browser.GetAsync(ZennoFen.TwitchAPIs.APIURLSettings.TwitchLoginURLBase + "?response_type=token&client_id=" + h.Twitch.DefaultClientId
                        + "&redirect_uri=" + Uri.EscapeDataString("http://localhost:56550/") + "&scope=chat%3Aread").Result;
                    var back = page.Headers.Location.ToString();
                    Assert.StartsWith("http://localhost:56550/#access_token=", back);
                    // A browser does not send the part after '#', so the test turns it into a
                    // query string before fetching the page.
                    Assert.Contains("The token was received", browser.GetStringAsync(back.Replace("/#", "/?")).Result);
                    Assert.True(tokens.TryTake(out var token, 10000));
                    // If back is ".../#access_token=abc&scope=...", IndexOf('=') finds the first
                    // '=' after access_token, Split('&')[0] gives "abc", and the event must read
                    // "abc chat:read", the decoded chat%3Aread.
                    Assert.Equal(back.Substring(back.IndexOf('=') + 1).Split('&')[0] + " chat:read", token);
                }
            }
            finally
            {
                // The login server is disposed directly, so it releases port 56550 even when an
                // assertion above fails.
                h.Butler.tanuki.TAServer.Dispose();
            }
        }
    }
}
