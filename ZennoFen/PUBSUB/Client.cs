/*
 * Keeps one WebSocket to the PubSub server and turns its JSON frames into typed events. WSConnect
 * opens a socket and starts a PING loop bound to that socket. RequestTopic adds to the remembered
 * topic flags and sends a LISTEN. Ws_OnClose reconnects and asks for those flags again unless
 * WSDisconnect set forceClosing first. Ws_OnMessage parses each frame twice for topic messages:
 * once for the envelope, once for the JSON string it carries.
 */
using System;
using System.Collections.Generic;
using System.Security.Authentication;
using System.Text.Json;
using System.Threading.Tasks;
using WebSocketSharp;

namespace ZennoFen.PUBSUB
{
    /// <summary>
    /// Twitch PubSub: listens to the account's channel point and subscription topics, keeps the
    /// connection with a PING every four minutes and raises one event per topic message.
    /// </summary>
    public class Client
    {
        private WebSocket ws;
        private readonly string serverAddr;
        private readonly TwitchUserAndToken userInfo;
        /// <summary>
        /// Set by WSConnect even when the connect fails; cleared by WSDisconnect or by a close that
        /// follows it.
        /// </summary>
        private bool booted = false;
        /// <summary>
        /// Tells Ws_OnClose whether a close was asked for (no reconnect) or came from the server or
        /// network (reconnect).
        /// </summary>
        private bool forceClosing = false;
        /// <summary>
        /// Every topic ever requested, ORed together; the shown code never clears bits, so a
        /// reconnect asks for all of them.
        /// </summary>
        private Topic topics = 0;

        public bool Booted { get => booted; }

        public delegate void PUBSUBStatusUpdateHandler(object sender, QuadaRiaServicesStatus e);
        public delegate void PUBSUBErrorHandler(object sender, PUBSUBError e);
        public delegate void ChannelPointHandler(object sender, ChannelPoint e);
        public delegate void SubscriptionHandler(object sender, Subscription e);

        public event PUBSUBStatusUpdateHandler OnStatusUpdated;
        public event PUBSUBErrorHandler OnPUBSUBError;
        public event ChannelPointHandler OnChannelPointRedeemed;
        public event SubscriptionHandler OnSubscribed;

        public Client(string server, TwitchUserAndToken uat)
        {
            serverAddr = server;
            userInfo = uat;
        }

        public void WSConnect()
        {
            // Reset first, so a close of this new socket counts as unplanned and reconnects.
            forceClosing = false;
            booted = true;
            ws = new WebSocket(serverAddr);
            if (serverAddr.StartsWith("wss"))
            {
                ws.SslConfiguration.EnabledSslProtocols = SslProtocols.Tls12;
            }
            ws.OnMessage += Ws_OnMessage;
            ws.OnError += Ws_OnError;
            ws.OnClose += Ws_OnClose;
            ws.Connect();
            if (ws.IsAlive)
            {
                OnStatusUpdated?.Invoke(this, QuadaRiaServicesStatus.Online);
                // The loop holds this socket, not the field, so it ends when this socket dies and
                // never pings a later replacement.
                var socket = ws;
                Task.Run(async () =>
                {
                    while (socket.IsAlive)
                    {
                        // The check comes after the wait, so a socket that dies during the four
                        // minutes is not sent a PING.
                        await Task.Delay(TimeSpan.FromMinutes(4)).ConfigureAwait(false);
                        if (socket.IsAlive)
                        {
                            socket.Send("{\"type\":\"PING\"}");
                        }
                    }
                });
            }
        }

        public void WSDisconnect()
        {
            forceClosing = true;
            if (ws != null && ws.IsAlive)
            {
                ws.Close();
            }
            booted = false;
        }

        /// <summary>
        /// Sends one LISTEN for every topic in the flags, for the account's own channel.
        /// </summary>
        public void RequestTopic(Topic topic)
        {
            // Recorded before the alive check, so topics asked for while offline are still sent
            // after the next reconnect.
            topics |= topic;
            // A failed connect is retried from Ws_OnClose, which asks for the topics again.
            if (!ws.IsAlive)
            {
                return;
            }
            // With neither flag set the list stays empty and an empty LISTEN is still sent.
            var names = new List<string>();
            if (topic.HasFlag(Topic.ChannelPoints))
            {
                names.Add("channel-points-channel-v1." + userInfo.TwitchInternalID);
            }
            if (topic.HasFlag(Topic.ChannelSubscription))
            {
                names.Add("channel-subscribe-events-v1." + userInfo.TwitchInternalID);
            }
            // The nonce is a fresh GUID in "N" form (32 hex digits, no dashes), so each LISTEN is
            // distinct.
            var listen = new Dictionary<string, object>()
            {
                { "type", "LISTEN" },
                { "nonce", Guid.NewGuid().ToString("N") },
                { "data", new Dictionary<string, object>() { { "topics", names }, { "auth_token", userInfo.OAuthToken } } },
            };
            ws.Send(JsonSerializer.Serialize(listen));
        }

        private void Ws_OnError(object sender, ErrorEventArgs e)
        {
            OnStatusUpdated?.Invoke(this, QuadaRiaServicesStatus.Error);
            OnPUBSUBError?.Invoke(this, new PUBSUBError() { Message = e.Message, Exception = e.Exception ?? new Exception(e.Message) });
        }

        /// <summary>
        /// A close not asked for here (or a RECONNECT frame) connects again and asks for the same
        /// topics a second later.
        /// </summary>
        private void Ws_OnClose(object sender, CloseEventArgs e)
        {
            ((WebSocket)sender).OnMessage -= Ws_OnMessage;
            ((WebSocket)sender).OnError -= Ws_OnError;
            ((WebSocket)sender).OnClose -= Ws_OnClose;
            // Handlers were just taken off the closed socket, so it raises nothing further once a
            // new one replaces it.
            OnStatusUpdated?.Invoke(this, QuadaRiaServicesStatus.Offline);
            if (forceClosing)
            {
                booted = false;
                return;
            }
            // Runs on the thread pool so the close handler returns at once instead of blocking for
            // the delay and the new connect.
            Task.Run(async () =>
            {
                await Task.Delay(1000).ConfigureAwait(false);
                // Checked again because WSDisconnect may run during the one-second wait; that
                // cancels the reconnect.
                if (forceClosing)
                {
                    return;
                }
                WSConnect();
                if (topics != 0)
                {
                    RequestTopic(topics);
                }
            });
        }

        private void Ws_OnMessage(object sender, MessageEventArgs e)
        {
            try
            {
                // A PONG or any other type matches no case and is ignored.
                var frame = JsonSerializer.Deserialize<Frame>(e.Data);
                switch (frame.Type)
                {
                    case "RESPONSE":
                        // A RESPONSE with an empty error is a successful LISTEN and raises
                        // nothing.
                        if (!string.IsNullOrEmpty(frame.Error))
                        {
                            OnStatusUpdated?.Invoke(this, QuadaRiaServicesStatus.NotAuthenticated);
                            OnPUBSUBError?.Invoke(this, new PUBSUBError() { Message = frame.Error, Exception = new Exception(frame.Error) });
                        }
                        break;
                    case "RECONNECT":
                        // Closes without setting forceClosing, so Ws_OnClose runs its reconnect
                        // path.
                        ws.Close();
                        break;
                    case "MESSAGE":
                        if (frame.Data.Topic.StartsWith("channel-points-channel-v1."))
                        {
                            // The topic's message is a JSON string inside the frame, hence the
                            // second Deserialize into the typed message.
                            OnChannelPointRedeemed?.Invoke(this, new ChannelPoint() { Data = frame.Data, Analyzed = JsonSerializer.Deserialize<ChannelPointMessage>(frame.Data.Message) });
                        }
                        else if (frame.Data.Topic.StartsWith("channel-subscribe-events-v1."))
                        {
                            OnSubscribed?.Invoke(this, new Subscription() { Data = frame.Data, Analyzed = JsonSerializer.Deserialize<SubscriptionMessage>(frame.Data.Message) });
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Bad JSON or a frame with missing parts lands here and only raises an error; the
                // status is left unchanged.
                OnPUBSUBError?.Invoke(this, new PUBSUBError() { Message = ex.Message, Exception = ex });
            }
        }
    }
}
