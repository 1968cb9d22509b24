/*
 * Connects the Butler to two service hubs and turns their status callbacks into the Butler's own
 * ServiceNotifier events. tanuki holds the Twitch IRC, PubSub, EventSub and auth-server clients,
 * and kitsune holds the VTS, OBS, SLOBS, TE3 WebSocket and daily-timer clients. The constructor
 * only stores the settings, triggers and root. FirstStep must run next: it builds the internal
 * timer and the per-event info objects, then calls Initialize, which creates tanuki and kitsune
 * and subscribes to their events. After that, BootService and HaltService start or stop one client
 * per Service value, attaching and detaching the Butler's handlers in matching lists.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Timers;
using TE3BaseLibraries.Enums;
using TE3BaseLibraries.Enums.Root;

// CA1416 : Returned WIndows only error. Ignore.
#pragma warning disable CA1416

namespace TE3BaseLibraries.Butler
{
    public partial class Butler
    {
        /// <summary>
        /// Read-only views of backing fields that are assigned elsewhere in the class; nothing in
        /// this file writes them.
        /// </summary>
        public bool MainAccountValidated { get => _MainAccountValidated; }
        public bool SubAccountValidated {  get => _SubAccountValidated; }

        public int MainAccountExpiresIn { get => _MainAccountExpiresIn; }
        public int SubAccountExpiresIn { get => _SubAccountExpiresIn; }

        /// <summary>
        /// Header patterns find a placeholder token such as &lt;%CHAT_USER%&gt; anywhere in the
        /// text, plus an optional CR and LF after it, so removing a match also removes that token's
        /// line break. These patterns contain no ^ or $, so the Multiline flag does not change how
        /// they match.
        /// </summary>
        private Regex cUserListHeaderReg = new("<%CHAT_USER%>\\r?\\n?", RegexOptions.Multiline | RegexOptions.Compiled);
        private Regex cCheerUserListHeaderReg = new("<%CHEER_USER%>\\r?\\n?", RegexOptions.Multiline | RegexOptions.Compiled);
        private Regex cRaidUserListHeaderReg = new("<%RAID_USER%>\\r?\\n?", RegexOptions.Multiline | RegexOptions.Compiled);
        private Regex cSubSCUserListHeaderReg = new("<%SUBSC_USER%>\\r?\\n?", RegexOptions.Multiline | RegexOptions.Compiled);
        private Regex cCPUserListHeaderReg = new("<%CP_USER%>\\r?\\n?", RegexOptions.Multiline | RegexOptions.Compiled);
        private Regex cFollowListHeaderReg = new("<%FOLLOW_USER%>\\r?\\n?", RegexOptions.Multiline | RegexOptions.Compiled);
        /// <summary>
        /// Line patterns. With Multiline, ^ matches at the start of every line, so each pattern
        /// takes a whole line that begins with the literal prefix (the ? is escaped). For example,
        /// "!CHAT_USER?abc\r\n" is matched in full, including its CRLF. A last line with no line
        /// ending also matches, because the break is optional.
        /// </summary>
        private Regex cUserListReg = new("^!CHAT_USER\\?[^\\r\\n]*\\r?\\n?", RegexOptions.Multiline | RegexOptions.Compiled);
        private Regex cCheerUserListReg = new("^!CHEER_USER\\?[^\\r\\n]*\\r?\\n?", RegexOptions.Multiline | RegexOptions.Compiled);
        private Regex cRaidUserListReg = new("^!RAID_USER\\?[^\\r\\n]*\\r?\\n?", RegexOptions.Multiline | RegexOptions.Compiled);
        private Regex cSubSCUserListReg = new("^!SUBSC_USER\\?[^\\r\\n]*\\r?\\n?", RegexOptions.Multiline | RegexOptions.Compiled);
        private Regex cCPUserListReg = new("^!CP_USER\\?[^\\r\\n]*\\r?\\n?", RegexOptions.Multiline | RegexOptions.Compiled);
        private Regex cFollowListReg = new("^!FOLLOW_USER\\?[^\\r\\n]*\\r?\\n?", RegexOptions.Multiline | RegexOptions.Compiled);

        /// <summary>
        /// Read once when the object is constructed; later culture changes made in Initialize do
        /// not update this text.
        /// </summary>
        private readonly string anonymousUserName = L13n.Tp("Save Activities", "Anonymous user");
        private string saveActivityPrefix = string.Empty;
        private string saveActivitySuffix = string.Empty;
        /// <summary>
        /// Starts as an empty list rather than null, so code that reads it before it is filled sees
        /// zero entries.
        /// </summary>
        private List<string> exclusionList = new();

        /// <summary>
        /// SynchronizedCollection puts a lock around each operation, so these lists can be read and
        /// filled from event threads and the UI at the same time.
        /// </summary>
        public SynchronizedCollection<ZennoFen.TwitchAPIs.ChannelPointRewards.RewardLine> ChannelPoints = new();
        public SynchronizedCollection<ZennoFen.TwitchAPIs.CustomPowerUp.PowerUpLine> CustomPowerUps = new();
        public SynchronizedCollection<ZennoFen.TwitchAPIs.ChannelPointRewards.RewardLine> ChannelPointEditables = new();
        public List<string> RegisteredButtonList = new();

        /// <summary>
        /// Both timestamps start ten seconds before construction rather than at it, so from the
        /// first moment they already look ten seconds old.
        /// </summary>
        private DateTime Postponing = DateTime.Now - new TimeSpan(0, 0, 10);
        private DateTime Canceling = DateTime.Now - new TimeSpan(0, 0, 10);

        /// <summary>
        /// ConcurrentQueue lets event handlers enqueue and a worker dequeue on different threads
        /// without an explicit lock.
        /// </summary>
        private readonly ConcurrentQueue<QueueLine> TriggerQueue = new();
        private readonly JsonSerializerOptions jsDeOpt = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        /// <summary>
        /// Stores references only. No timer, client or info object exists until FirstStep runs.
        /// </summary>
        public Butler(TE3RootSettings _root)
        {
            TE3Settings = _root.Settings;
            Triggers = _root.Triggers;
            root = _root;
        }

        #region Common

        public void FirstStep()
        {
            // Read again from root, so the Butler uses the objects root holds at this call and not
            // the ones it held at construction.
            TE3Settings = root.Settings;
            Triggers = root.Triggers;
            // AutoReset false makes the timer fire once per Start; Enabled false keeps it from
            // starting here.
            InternalTimer = new()
            {
                AutoReset = false,
                Enabled = false
            };
            InternalTimer.Elapsed += InternalTimer_Elapsed;

            // Each info object is built from the same root, so they all read the settings root
            // holds at this point.
            cPRInfo = new(root);
            cheerInfo = new(root);
            raidInfo = new(root);
            subSCInfo = new(root);
            subSCInfoV2 = new(root);
            followInfo = new(root);

            Initialize();
        }

        /// <summary>
        /// Stays "" until the background task at the end of Initialize finishes. If that task
        /// fails, it stays "".
        /// </summary>
        private string officialCid = "";

        private void Initialize()
        {
            // The local-test flag is static on ZennoFen.IntegratedTwitchAPI, so it affects the
            // whole process; it is set here before tanuki is built.
            ZennoFen.IntegratedTwitchAPI.IsLocalTest = root.Settings.GetSettings(Bools.TwitchLocalTest);
            // Events are subscribed here, before any BootService call, so status and error
            // callbacks from the first connection are not lost.
            tanuki = new(root.mainTwitchAccount, root.subTwitchAccount);
            tanuki.OnESReconnectRequired += Tanuki_OnESReconnectRequired;
            kitsune = new BriroVia.CalbetiaSan();
            tanuki.OnError += Tanuki_OnError;
            kitsune.OnOINError += Kitsune_OnOINError;

            tanuki.OnServiceStatusUpdated += Tanuki_OnServiceStatusUpdated;
            kitsune.OnServiceStatusUpdated += Kitsune_OnServiceStatusUpdated;

            kitsune.OnTE3WSPortChanged += Kitsune_OnTE3WSPortChanged;

            root.Settings.SetSettings(Strings.PrisaVoClientID, "YOUR_TWITCH_CLIENT_ID");

            // Culture
            string ? culture = root.Settings.GetSettings(Strings.Language);
            // "System" becomes "" and "" skips SetCulture, so both values leave the current
            // culture unchanged.
            if (culture == "System")
            {
                culture = "";
            }
            if (culture != "")
            {
                L13n.SetCulture(culture);
            }
            // Fire-and-forget: Initialize returns before the ID arrives, and any exception inside
            // the task is not observed here.
            _ = Task.Run(async () => {
                string cid = await tanuki.TwitchApi.GetOfficialCID().ConfigureAwait(false);
                officialCid = cid;
            });
        }

        /// <summary>
        /// Compares the saved port, as text, with the port reported by kitsune. Only when they
        /// differ and the report parses as a decimal does it raise an alert, store the new value
        /// and persist it. Example: saved 8080, reported "8081" gives the message "8080 =&gt; 8081"
        /// and the setting becomes 8081. A report of "abc" fails to parse and changes nothing.
        /// </summary>
        private void Kitsune_OnTE3WSPortChanged(string port)
        {
            decimal? ptr = root.Settings.GetSettings(Decimals.TE3WSPort);
            Console.WriteLine("TE3WS Port Number : " + ptr.Value.ToString() + " => " + port);

            if(ptr.HasValue)
            {
                if(ptr.Value.ToString() != port && decimal.TryParse(port, out var pp))
                {
                    // Raised with a null sender and an empty stack trace, because this alert comes
                    // from a port change and not from an exception.
                    OnOCError?.Invoke(null, new() {
                        Code = OCErrorCode.Alart,
                        Message = L13n.Tp("TE3 Butler", "TE3 WebSocket Port number has changed:") + " " + ptr.Value.ToString() + " => " + port + "\r\n" + 
                                  L13n.Tp("TE3 Butler", "Make sure again that the integrated services can connect to TE3 WebSocket such as StreamDeck, OBS Browser Dock, Warudo Plugin, and so on."),
                        StackTrace = ""
                    });
                    // Order matters: the setting is updated first, so both SaveMainSettings and
                    // SaveTE3PortOnJS write the new port.
                    root.Settings.SetSettings(Decimals.TE3WSPort, pp);
                    root.SaveMainSettings();
                    root.SaveTE3PortOnJS();
                }
            }

        }

        /// <summary>
        /// Re-registers the Butler's EventSub handlers on the sub-account client, and only when
        /// tanuki reports that such a client exists.
        /// </summary>
        private void Tanuki_OnESReconnectRequired()
        {
            if (tanuki.IsThereESSub)
            {
                EventSubEventRegister(tanuki.EventSubClientSub);
            }
        }

        /// <summary>
        /// Maps kitsune's service and status enums onto the Butler's enums, one case at a time. A
        /// value with no matching case leaves that member as default, and the notifier is still
        /// raised.
        /// </summary>
        private void Kitsune_OnServiceStatusUpdated(object sender, BriroVia.CalbetiaServiceNotifier e)
        {
            ServiceNotifier notifier = default;
            switch (e.Service)
            {
                case BriroVia.CalbetiaServices.VTS:
                    notifier.Service = Service.VTS;
                    break;
                case BriroVia.CalbetiaServices.TE3WS:
                    notifier.Service = Service.TE3WS;
                    break;
                case BriroVia.CalbetiaServices.OBSWS5:
                    notifier.Service = Service.OBSWS5;
                    break;
            }
            switch (e.Status)
            {
                case BriroVia.CalbetiaServicesStatus.Online:
                    notifier.Status = Status.Online;
                    break;
                case BriroVia.CalbetiaServicesStatus.Offline:
                    notifier.Status = Status.Offline;
                    break;
                case BriroVia.CalbetiaServicesStatus.NotAuthenticated:
                    notifier.Status = Status.NotAuthenticated;
                    break;
                case BriroVia.CalbetiaServicesStatus.Error:
                    notifier.Status = Status.Error;
                    break;
            }
            OnServiceStatusUpdated?.Invoke(sender, notifier);
        }

        /// <summary>
        /// Same mapping for tanuki's four Twitch services: IRC main, IRC sub, PubSub and EventSub.
        /// </summary>
        private void Tanuki_OnServiceStatusUpdated(object sender, ZennoFen.QuadaRiaServiceNotifier e)
        {
            ServiceNotifier notifier = default;
            switch (e.Service)
            {
                case ZennoFen.QuadaRiaServices.IRCMain:
                    notifier.Service = Service.IRCMain;
                    break;
                case ZennoFen.QuadaRiaServices.IRCSub:
                    notifier.Service = Service.IRCSub;
                    break;
                case ZennoFen.QuadaRiaServices.PUBSUB:
                    notifier.Service = Service.PUBSUB;
                    break;
                case ZennoFen.QuadaRiaServices.EventSub:
                    notifier.Service = Service.EventSub;
                    break;
            }
            switch (e.Status)
            {
                case ZennoFen.QuadaRiaServicesStatus.Online:
                    notifier.Status = Status.Online;
                    break;
                case ZennoFen.QuadaRiaServicesStatus.Offline:
                    notifier.Status = Status.Offline;
                    break;
                case ZennoFen.QuadaRiaServicesStatus.NotAuthenticated:
                    notifier.Status = Status.NotAuthenticated;
                    break;
                case ZennoFen.QuadaRiaServicesStatus.Error:
                    notifier.Status = Status.Error;
                    break;
            }
            OnServiceStatusUpdated?.Invoke(sender, notifier);
        }

        /// <summary>
        /// Builds the operation list for this queue line, then hands both to the overload that
        /// carries them out.
        /// </summary>
        private void DoOperation(QueueLine ql)
        {
            List<TE3Operation> operations = GetDoOperationList(ql);
            DoOperation(ql, operations);
        }

        /// <summary>
        /// Each case checks Booted first, so halting a service that is not running does nothing.
        /// SLOBS and unlisted values have no stop step.
        /// </summary>
        public void HaltService(Service bl)
        {
            switch (bl)
            {
                case Service.VTS:
                    if (kitsune.VTSC.Booted == true)
                    {
                        kitsune.VTSC?.StopWS();
                    }
                    break;
                case Service.OBSWS5:
                    if (kitsune.OBSWS5C.Booted == true)
                    {
                        kitsune.OBSWS5C?.WSClose();
                    }
                    break;
                case Service.IRCMain:
                    if (tanuki.IrcClient != null && tanuki.IrcClient.Booted == true)
                    {
                        // Stops the client, then detaches from that same IrcClient instance. Keep
                        // this list matched to the += list in BootService's IRCMain case, so a
                        // handler added there is not left attached after a halt.
                        tanuki.StopIRCMain();
                        tanuki.IrcClient.OnChatRecieve -= IrcClient_OnChatRecieve;
                        tanuki.IrcClient.OnChatCommandRecieve -= IrcClient_OnChatCommandRecieve;
                        tanuki.IrcClient.OnFirstChatInThisSession -= IrcClient_OnFirstChatInThisSession;
                        tanuki.IrcClient.OnFirstChatOnThisChannel -= IrcClient_OnFirstChatOnThisChannel;
                        tanuki.IrcClient.OnHighlightedMessage -= IrcClient_OnHighlightedMessage;
                        tanuki.IrcClient.OnGigantifiedEmoteMessage -= IrcClient_OnGigantifiedEmoteMessage;
                        tanuki.IrcClient.OnAnimatedMessageSimmer -= IrcClient_OnAnimatedMessageSimmer;
                        tanuki.IrcClient.OnAnimatedMessageRainbowEclipse -= IrcClient_OnAnimatedMessageRainbowEclipse;
                        tanuki.IrcClient.OnAnimatedMessageCosmicAbyss -= IrcClient_OnAnimatedMessageCosmicAbyss;
                        tanuki.IrcClient.OnIRCUserBanned -= IrcClient_OnIRCUserBanned;
                        tanuki.IrcClient.OnIRCUserTimeouted -= IrcClient_OnIRCUserTimeouted;
                        tanuki.IrcClient.OnIRCUserJoin -= IrcClient_OnIRCUserJoin;
                        tanuki.IrcClient.OnIRCUserPart -= IrcClient_OnIRCUserPart;
                        tanuki.IrcClient.OnTwitchRaidRecieve -= IrcClient_OnTwitchRaidRecieve;
                        tanuki.IrcClient.OnTwitchCheerRecieve -= IrcClient_OnTwitchCheerRecieve;
                        tanuki.IrcClient.OnUserStateUpdate -= IrcClient_OnUserStateUpdate;
                        tanuki.IrcClient.OnTwitchWatchStreak -= IrcClient_OnTwitchWatchStreak;
                    }
                    break;
                case Service.IRCSub:
                    // The sub-account IRC client gets no Butler handlers in BootService, so
                    // stopping it is the only step.
                    if (tanuki.IrcClientSub != null && tanuki.IrcClientSub.Booted == true)
                    {
                        tanuki.StopIRCSub();
                    }
                    break;
                case Service.PUBSUB:
                    if (tanuki.PubSubClient != null && tanuki.PubSubClient.Booted == true)
                    {
                        tanuki.StopPUBSUB();
                    }
                    break;
                case Service.EventSub:
                    if (tanuki.EventSubClient != null && tanuki.EventSubClient.Booted == true)
                    {
                        // Stops EventSub and then removes each Butler handler from this client
                        // object.
                        tanuki.StopEventSub();

                        tanuki.EventSubClient.OnNewFollower -= EventSubClient_OnNewFollower;
                        tanuki.EventSubClient.OnShoutOutReceived -= Es_OnShoutOutReceived;
                        tanuki.EventSubClient.OnAdBreak -= EventSubClient_OnAdBreak;
                        tanuki.EventSubClient.OnPollBegin -= EventSubClient_OnPollBegin;
                        tanuki.EventSubClient.OnPollProgress -= EventSubClient_OnPollProgress;
                        tanuki.EventSubClient.OnPollEnd -= EventSubClient_OnPollEnd;
                        tanuki.EventSubClient.OnPredictionBegin -= EventSubClient_OnPredictionBegin;
                        tanuki.EventSubClient.OnPredictionProgress -= EventSubClient_OnPredictionProgress;
                        tanuki.EventSubClient.OnPredictionLock -= EventSubClient_OnPredictionLock;
                        tanuki.EventSubClient.OnPredictionEnd -= EventSubClient_OnPredictionEnd;
                        tanuki.EventSubClient.OnStreamOnline -= EventSubClient_OnStreamOnline;
                        tanuki.EventSubClient.OnStreamOffline -= EventSubClient_OnStreamOffline;
                        tanuki.EventSubClient.OnCelebration -= EventSubClient_OnCelebration;
                        tanuki.EventSubClient.OnSubModeMessage -= EventSubClient_OnSubModeMessage;
                        tanuki.EventSubClient.OnRandomEmoteUnlock -= EventSubClient_OnRandomEmoteUnlock;
                        tanuki.EventSubClient.OnChosenEmoteUnlock -= EventSubClient_OnChosenEmoteUnlock;
                        tanuki.EventSubClient.OnModifiedEmoteUnlock -= EventSubClient_OnModifiedEmoteUnlock;
                        tanuki.EventSubClient.OnChannelPointRedemption -= EventSubClient_OnChannelPointRedemption;
                        tanuki.EventSubClient.OnHypeBegin -= EventSubClient_OnHypeBegin;
                        tanuki.EventSubClient.OnHypeProgress -= EventSubClient_OnHypeProgress;
                        tanuki.EventSubClient.OnHypeEnd -= EventSubClient_OnHypeEnd;
                        tanuki.EventSubClient.OnGoalBegin -= EventSubClient_OnGoalBegin;
                        tanuki.EventSubClient.OnGoalProgress -= EventSubClient_OnGoalProgress;
                        tanuki.EventSubClient.OnGoalEnd -= EventSubClient_OnGoalEnd;
                        tanuki.EventSubClient.OnSubscribe -= EventSubClient_OnSubscribe;
                        tanuki.EventSubClient.OnSubscribeMessage -= EventSubClient_OnSubscribeMessage;
                        tanuki.EventSubClient.OnSubscribeGiftSending -= EventSubClient_OnSubscribeGift;
                        tanuki.EventSubClient.OnBitsCombo -= EventSubClient_OnBitsCombo;
                    }
                    break;
                case Service.TE3WS:
                    // Removes the command handler that BootService adds in its TE3WS case.
                    if (kitsune.TE3WSS.Booted == true)
                    {
                        kitsune.TE3WSS.StopServer();
                        kitsune.TE3WSS.OnCommandRecieved -= TE3WSS_OnCommandRecieved;
                    }
                    break;
                case Service.SLOBS:
                    break;
                default:
                    break;
            }
                 
        }

        /// <summary>
        /// Most cases check for null or Booted first, so a second call while running does not
        /// connect again or add handlers twice. SLOBS and AuthServer have no such check.
        /// </summary>
        public void BootService(Service bl)
        {
            switch (bl)
            {
                case Service.VTS:

                    if (kitsune?.VTSC == null)
                    {
                        kitsune.VTSC = new();
                    }
                    if (kitsune.VTSC.Booted == false)
                    {
                        // The icon path is relative, so it is resolved against the process's
                        // current working directory.
                        BriroVia.VTS.PluginInfo plugin = new() { PluginName = "PrisaVo3", PluginDeveloper = "dalnorel.net" };
                        plugin.LoadIconFromFile("./icon/prisavo3_128.png");
                        decimal? port = TE3Settings.GetSettings(Decimals.VTSPort);
                        // With no VTSPort setting nothing connects, and no error is raised.
                        // SetInfos, CreateWSSession and WSConnect run in that order.
                        if (port != null)
                        {
                            kitsune?.VTSC.SetInfos(plugin, "ws://localhost", port.Value.ToString());
                            kitsune?.VTSC.CreateWSSession();
                            kitsune?.VTSC.WSConnect();
                        }
                    }
                    break;
                case Service.OBSWS5:

                    if (kitsune.OBSWS5C.Booted == false)
                    {
                        decimal? port = TE3Settings.GetSettings(Decimals.OBSWS5Port);
                        // The password may be null and is passed to SetUp as it is.
                        string? pwd = TE3Settings.GetSettings(Strings.OBSWS5PWD);
                        if (port != null)
                        {
                            kitsune?.OBSWS5C.SetUp("ws://localhost", port.Value.ToString(), pwd);
                        }
                    }
                    break;
                case Service.SLOBS:

                    // SLOBS has no Booted flag here. Each call starts a new background task that
                    // fetches the scene list and audio sources, and the results are discarded at
                    // this level.
                    _ = Task.Run(async () => {
                        if (kitsune != null)
                        {
                            _ = await kitsune.SLOBSC.GetSceneList().ConfigureAwait(false);
                            _ = await kitsune.SLOBSC.GetAudios().ConfigureAwait(false);
                        }
                    });
                    break;
                case Service.TE3WS:

                    if (kitsune.TE3WSS.Booted == false)
                    {
                        var port = TE3Settings.GetSettings(Decimals.TE3WSPort);
                        if (port != null)
                        {
                            kitsune?.TE3WSS.SetUp(port.Value.ToString());
                            // The handler is attached only when a port is set and the server was
                            // set up. This matches HaltService, which removes it only from a
                            // booted server.
                            kitsune.TE3WSS.OnCommandRecieved += TE3WSS_OnCommandRecieved;
                        }
                    }
                    break;
                case Service.IRCMain:
                    // SetUpIRCMain is called first, so IrcClient exists before handlers attach.
                    // The handlers are attached before StartIRCMain, so events from the start of
                    // the connection reach them.
                    if (tanuki.IrcClient == null || tanuki.IrcClient.Booted == false)
                    {
                        tanuki.SetUpIRCMain();
                        tanuki.IrcClient.OnChatRecieve += IrcClient_OnChatRecieve;
                        tanuki.IrcClient.OnChatCommandRecieve += IrcClient_OnChatCommandRecieve;
                        tanuki.IrcClient.OnFirstChatInThisSession += IrcClient_OnFirstChatInThisSession;
                        tanuki.IrcClient.OnFirstChatOnThisChannel += IrcClient_OnFirstChatOnThisChannel;
                        tanuki.IrcClient.OnHighlightedMessage += IrcClient_OnHighlightedMessage;
                        tanuki.IrcClient.OnGigantifiedEmoteMessage += IrcClient_OnGigantifiedEmoteMessage;
                        tanuki.IrcClient.OnAnimatedMessageSimmer += IrcClient_OnAnimatedMessageSimmer;
                        tanuki.IrcClient.OnAnimatedMessageRainbowEclipse += IrcClient_OnAnimatedMessageRainbowEclipse;
                        tanuki.IrcClient.OnAnimatedMessageCosmicAbyss += IrcClient_OnAnimatedMessageCosmicAbyss;
                        tanuki.IrcClient.OnIRCUserBanned += IrcClient_OnIRCUserBanned;
                        tanuki.IrcClient.OnIRCUserTimeouted += IrcClient_OnIRCUserTimeouted;
                        tanuki.IrcClient.OnIRCUserJoin += IrcClient_OnIRCUserJoin;
                        tanuki.IrcClient.OnIRCUserPart += IrcClient_OnIRCUserPart;
                        tanuki.IrcClient.OnTwitchRaidRecieve += IrcClient_OnTwitchRaidRecieve;
                        tanuki.IrcClient.OnTwitchCheerRecieve += IrcClient_OnTwitchCheerRecieve;
                        tanuki.IrcClient.OnUserStateUpdate += IrcClient_OnUserStateUpdate;
                        tanuki.IrcClient.OnTwitchWatchStreak += IrcClient_OnTwitchWatchStreak;
                        tanuki.StartIRCMain();
                    }
                    break;
                case Service.IRCSub:
                    if (tanuki.IrcClientSub == null || tanuki.IrcClientSub.Booted == false)
                    {
                        // Copied before SetUpIRCSub, so the sub account joins the main account's
                        // channel.
                        root.subTwitchAccount.ConnectChannel = root.mainTwitchAccount.ConnectChannel;
                        tanuki.SetUpIRCSub();
                        tanuki.StartIRCSub();
                    }
                    break;
                case Service.PUBSUB:
                    if (tanuki.PubSubClient == null || tanuki.PubSubClient.Booted == false)
                    {
                        // Handlers go on between setup and start, as with IRC, so no early
                        // redemption or subscription is missed.
                        tanuki.SetUpPUBSUB();
                        tanuki.PubSubClient.OnChannelPointRedeemed += PubSubClient_OnChannelPointRedeemed;
                        tanuki.PubSubClient.OnSubscribed += PubSubClient_OnSubscribed;
                        tanuki.StartPUBSUB();
                    }
                    break;
                case Service.EventSub:

                    if (tanuki.EventSubClient == null || tanuki.EventSubClient.Booted == false)
                    {
                        // Set up, then register handlers, then start; the handlers must exist on
                        // the new client before it connects.
                        tanuki.SetUpEventSub();
                        EventSubEventRegister(tanuki.EventSubClient);
                        tanuki.StartEventSub();
                    }
                    break;
                case Service.AuthServer:
                    var authPort = TE3Settings.GetSettings(Decimals.AuthServerPort);
                    // authPort.Value throws when the setting is missing. Each boot makes a new
                    // server, so the handler is added once per server.
                    tanuki.StartAuthServer(Decimal.ToInt32(authPort.Value));
                    tanuki.TAServer.OnTokenGot += TAServer_OnTokenGot;
                    break;
                case Service.SpecTimer:

                    // The IsSetUp flag keeps OnTimerFired from being subscribed again on later
                    // boots. The enabled notifiers below are registered on every call.
                    if(kitsune.DailyTimerC.IsSetUp == false)
                    {
                        kitsune.DailyTimerC.OnTimerFired += DailyTimerC_OnTimerFired;
                        kitsune.DailyTimerC.IsSetUp = true;
                    }

                    // ContainsKey guards the lookup when no SpecTime triggers exist. Only enabled
                    // triggers are used, and each one becomes a timer notifier through
                    // GetTimerNotifier.
                    if (Triggers.twitchEventTriggers.ContainsKey(Trigger.Type.SpecTime))
                    {
                        foreach (var triggerLine in Triggers.twitchEventTriggers[Trigger.Type.SpecTime].Where(x => x.Trigger.IsEnabled).Select(x => x.Trigger.Te3sts.GetTimerNotifier()))
                        {
                            kitsune.DailyTimerC.RegisterNotifier(triggerLine);
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Raised for alerts such as the port change above; sender may be null.
        /// </summary>
        public event OCHandler OnOCError;
        public event AuthTokenHandler OnAuthTokenGot;
        public event ChatLogHandler OnChatLogUpdate;
        /// <summary>
        /// Raised by both status mappers above, with the original hub object as sender.
        /// </summary>
        public event ServiceStatusHandler OnServiceStatusUpdated;

        #endregion
    }
}
#pragma warning restore CA1416
