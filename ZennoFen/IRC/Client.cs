/*
 * Keeps one WebSocket connection to a Twitch IRC server for a single account and channel, splits
 * each received frame into lines and raises events for the parsed lines by command. WSConnect
 * opens the socket and hooks its handlers, and IRCConnect must follow it to request capabilities,
 * log in and join; both use the shared ws field. The forceClosing flag decides what Ws_OnClose
 * does. When it is clear, the socket is rebuilt and the login repeated after a second; when
 * WSDisconnect or a failed login notice has set it, the connection stays down. Chat lines also
 * update ChatUsersInfo, which is how first chats in a session are detected.
 */
using System;
using System.Collections.Concurrent;
using System.Security.Authentication;
using System.Threading.Tasks;
using WebSocketSharp;

namespace ZennoFen.IRC
{
    /// <summary>
    /// Twitch chat over WebSocket: logs in with the account's token, joins its ConnectChannel and
    /// turns the IRC lines it receives into the events below.
    /// </summary>
    public class Client
    {
        /// <summary>
        /// Replaced by a new instance on every WSConnect, and each instance drops its handlers in
        /// Ws_OnClose, so a closed socket stops feeding this client.
        /// </summary>
        private WebSocket ws;
        private readonly string serverAddr;
        private readonly TwitchUserAndToken userInfo;
        /// <summary>
        /// Set by WSConnect and cleared only on a deliberate disconnect, so it stays true while an
        /// automatic reconnect is pending.
        /// </summary>
        private bool booted = false;
        /// <summary>
        /// Read both by Ws_OnClose and by the delayed reconnect task; setting it before a close
        /// stops the automatic reconnect.
        /// </summary>
        private bool forceClosing = false;

        public bool Booted { get => booted; }

        /// <summary>
        /// Everyone who has chatted since the connection began (or since ResetChattedUserList),
        /// by login name.
        /// </summary>
        public ConcurrentDictionary<string, UserState> ChatUsersInfo { get; } = new ConcurrentDictionary<string, UserState>();

        public delegate void IRCWSStatusUpdateHandler(object sender, QuadaRiaServicesStatus e);
        public delegate void IRCErrorHandler(object sender, ErrorEventArgs e);
        public delegate void IRCEventHandler(object sender, EventArgData e);
        public delegate void UserStateHandler(object sender, UserState e);

        public event IRCWSStatusUpdateHandler OnStatusUpdated;
        public event IRCErrorHandler OnIRCError;
        public event IRCEventHandler OnChatRecieve;
        public event IRCEventHandler OnChatCommandRecieve;
        public event IRCEventHandler OnFirstChatInThisSession;
        public event IRCEventHandler OnFirstChatOnThisChannel;
        public event IRCEventHandler OnHighlightedMessage;
        public event IRCEventHandler OnGigantifiedEmoteMessage;
        public event IRCEventHandler OnAnimatedMessageSimmer;
        public event IRCEventHandler OnAnimatedMessageRainbowEclipse;
        public event IRCEventHandler OnAnimatedMessageCosmicAbyss;
        public event IRCEventHandler OnIRCUserBanned;
        public event IRCEventHandler OnIRCUserTimeouted;
        public event IRCEventHandler OnIRCUserJoin;
        public event IRCEventHandler OnIRCUserPart;
        public event IRCEventHandler OnTwitchRaidRecieve;
        public event IRCEventHandler OnTwitchCheerRecieve;
        public event IRCEventHandler OnTwitchWatchStreak;
        public event UserStateHandler OnUserStateUpdate;

        public Client(string server, TwitchUserAndToken uat)
        {
            serverAddr = server;
            userInfo = uat;
        }

        /// <summary>
        /// Example: ConnectChannel "SomeStreamer" gives "#somestreamer", the form used by JOIN and
        /// PRIVMSG.
        /// </summary>
        private string Channel => "#" + userInfo.ConnectChannel.ToLower();

        public void WSConnect()
        {
            // Cleared first so that a close of this new socket counts as unexpected and is
            // retried.
            forceClosing = false;
            booted = true;
            ws = new WebSocket(serverAddr);
            // TLS 1.2 is set only for wss addresses; plain ws URLs leave SslConfiguration
            // untouched.
            if (serverAddr.StartsWith("wss"))
            {
                ws.SslConfiguration.EnabledSslProtocols = SslProtocols.Tls12;
            }
            // Handlers are attached before Connect so that events raised during the handshake
            // reach this client.
            ws.OnMessage += Ws_OnMessage;
            ws.OnError += Ws_OnError;
            ws.OnClose += Ws_OnClose;
            ws.Connect();
        }

        /// <summary>
        /// Asks for tags, commands and membership, logs in and joins the channel.
        /// </summary>
        public void IRCConnect()
        {
            // A failed connect is retried from Ws_OnClose, which logs in again.
            if (!ws.IsAlive)
            {
                return;
            }
            // Twitch expects the PASS value to carry the oauth: prefix, so "abc123" becomes
            // "oauth:abc123", while an already prefixed token is sent as is.
            var token = userInfo.OAuthToken.StartsWith("oauth:") ? userInfo.OAuthToken : "oauth:" + userInfo.OAuthToken;
            // CAP REQ is sent before logging in so that tagged lines and JOIN/PART membership
            // lines arrive from the start.
            ws.Send("CAP REQ :twitch.tv/tags twitch.tv/commands twitch.tv/membership");
            ws.Send("PASS " + token);
            ws.Send("NICK " + userInfo.UserName.ToLower());
            ws.Send("JOIN " + Channel);
        }

        public void WSDisconnect()
        {
            // Set before Close so that Ws_OnClose, and any reconnect task already waiting, treat
            // this as deliberate and do not reopen.
            forceClosing = true;
            if (ws != null && ws.IsAlive)
            {
                ws.Close();
            }
            booted = false;
        }

        public void SayAtChannel(string message)
        {
            // The text follows the colon as the IRC trailing parameter, so it may contain spaces.
            ws.Send("PRIVMSG " + Channel + " :" + message);
        }

        /// <summary>
        /// Forgets who has chatted, so everyone's next message is a first chat again.
        /// </summary>
        public void ResetChattedUserList()
        {
            ChatUsersInfo.Clear();
        }

        /// <summary>
        /// Runs received text (one or more lines) through the same path as socket traffic.
        /// </summary>
        public void ParseTestMessage(string text)
        {
            // The text is split the same way as a socket frame, so several lines fire their events
            // in order.
            ParseMessage(text);
        }

        private void Ws_OnMessage(object sender, MessageEventArgs e)
        {
            ParseMessage(e.Data);
        }

        private void Ws_OnError(object sender, ErrorEventArgs e)
        {
            // The status change is raised before the error details.
            OnStatusUpdated?.Invoke(this, QuadaRiaServicesStatus.Error);
            OnIRCError?.Invoke(this, e);
        }

        /// <summary>
        /// A close not asked for here (or Twitch's RECONNECT) opens a new connection a second later.
        /// </summary>
        private void Ws_OnClose(object sender, CloseEventArgs e)
        {
            ((WebSocket)sender).OnMessage -= Ws_OnMessage;
            ((WebSocket)sender).OnError -= Ws_OnError;
            ((WebSocket)sender).OnClose -= Ws_OnClose;
            // Once the handlers are detached, the old socket raises nothing more here; Offline is
            // reported for every close, deliberate or not.
            OnStatusUpdated?.Invoke(this, QuadaRiaServicesStatus.Offline);
            if (forceClosing)
            {
                booted = false;
                return;
            }
            // Runs off the close callback after a one-second pause. forceClosing is checked again
            // because WSDisconnect may be called during the wait.
            Task.Run(async () =>
            {
                await Task.Delay(1000).ConfigureAwait(false);
                if (forceClosing)
                {
                    return;
                }
                WSConnect();
                IRCConnect();
            });
        }

        private void ParseMessage(string text)
        {
            // A frame may carry several lines. Both CRLF and LF endings split, and the empty entry
            // left by a trailing line break is dropped.
            foreach (var line in text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                ParseLine(EventArgData.Parse(line));
            }
        }

        private void ParseLine(EventArgData e)
        {
            switch (e.Command)
            {
                case "PING":
                    // Answers the server's keep-alive, echoing its payload.
                    ws.Send("PONG :" + e.Message);
                    break;
                // 001 is the server's welcome reply after a successful login.
                case "001":
                    OnStatusUpdated?.Invoke(this, QuadaRiaServicesStatus.Online);
                    break;
                case "NOTICE":
                    if (e.Message.StartsWith("Login authentication failed") || e.Message.StartsWith("Improperly formatted auth"))
                    {
                        // Twitch closes the connection next; with this token it is not opened again.
                        forceClosing = true;
                        OnStatusUpdated?.Invoke(this, QuadaRiaServicesStatus.NotAuthenticated);
                    }
                    break;
                case "RECONNECT":
                    ws.Close();
                    break;
                case "JOIN":
                    OnIRCUserJoin?.Invoke(this, e);
                    break;
                case "PART":
                    OnIRCUserPart?.Invoke(this, e);
                    break;
                case "USERSTATE":
                    // USERSTATE describes this account itself, so its user ID is set to the
                    // logged-in name before the state is built from the line.
                    e.UserID = userInfo.UserName.ToLower();
                    OnUserStateUpdate?.Invoke(this, UserState.FromLine(e));
                    break;
                case "CLEARCHAT":
                    // Without a user, the whole chat was cleared.
                    if (e.SearchParams(1) == string.Empty)
                    {
                        break;
                    }
                    // For a single user, a missing ban-duration tag means a permanent ban and a
                    // present one means a timeout.
                    if (e.SearchTags("ban-duration") == string.Empty)
                    {
                        OnIRCUserBanned?.Invoke(this, e);
                    }
                    else
                    {
                        OnIRCUserTimeouted?.Invoke(this, e);
                    }
                    break;
                case "USERNOTICE":
                    // Only raids and watch-streak milestones are raised; other msg-id values are
                    // ignored.
                    switch (e.SearchTags("msg-id"))
                    {
                        case "raid":
                            OnTwitchRaidRecieve?.Invoke(this, e);
                            break;
                        case "viewermilestone":
                            if (e.SearchTags("msg-param-category") == "watch-streak")
                            {
                                OnTwitchWatchStreak?.Invoke(this, e);
                            }
                            break;
                    }
                    break;
                case "PRIVMSG":
                    ChatMessage(e);
                    break;
            }
        }

        private void ChatMessage(EventArgData e)
        {
            // The sender's state is built once and used both for the event and for ChatUsersInfo.
            var state = UserState.FromLine(e);
            OnUserStateUpdate?.Invoke(this, state);
            // first-msg marks a first message in the channel, separate from the session check
            // below, so one message can fire both events.
            if (e.SearchTags("first-msg") == "1")
            {
                OnFirstChatOnThisChannel?.Invoke(this, e);
            }
            // TryAdd succeeds only for a login not seen since connecting or since the last reset;
            // otherwise the stored state is replaced with the newer one.
            if (ChatUsersInfo.TryAdd(e.UserID, state))
            {
                OnFirstChatInThisSession?.Invoke(this, e);
            }
            else
            {
                ChatUsersInfo[e.UserID] = state;
            }
            // A cheer event is raised in addition to whichever message event follows.
            if (e.SearchTags("bits") != string.Empty)
            {
                OnTwitchCheerRecieve?.Invoke(this, e);
            }
            // Highlighted, gigantified and the three listed animated messages end here, so they
            // never reach the command or chat events; an unlisted animation-id falls through to
            // them.
            switch (e.SearchTags("msg-id"))
            {
                case "highlighted-message":
                    OnHighlightedMessage?.Invoke(this, e);
                    return;
                case "gigantified-emote-message":
                    OnGigantifiedEmoteMessage?.Invoke(this, e);
                    return;
                case "animated-message":
                    switch (e.SearchTags("animation-id"))
                    {
                        case "simmer":
                            OnAnimatedMessageSimmer?.Invoke(this, e);
                            return;
                        case "rainbow-eclipse":
                            OnAnimatedMessageRainbowEclipse?.Invoke(this, e);
                            return;
                        case "cosmic-abyss":
                            OnAnimatedMessageCosmicAbyss?.Invoke(this, e);
                            return;
                    }
                    break;
            }
            // Example: "!so someone " gives Message "!so" and OptionalMessage "someone". "!help"
            // has no space, so Message stays whole and OptionalMessage is left unchanged.
            if (e.Message.StartsWith("!"))
            {
                var sp = e.Message.IndexOf(' ');
                if (sp > 0)
                {
                    e.OptionalMessage = e.Message.Substring(sp + 1).Trim();
                    e.Message = e.Message.Substring(0, sp);
                }
                OnChatCommandRecieve?.Invoke(this, e);
                return;
            }
            OnChatRecieve?.Invoke(this, e);
        }
    }
}
