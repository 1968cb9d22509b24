/*
 * Bundles one main Twitch account and an optional second one into a single facade over the IRC
 * chat clients, a PubSub client, EventSub clients, a local auth server and a TwitchAPI object used
 * for REST calls. Callers construct it with tokens, call the SetUp methods to build each client,
 * and then use the Start and Stop methods. Every client's errors and status changes are passed on
 * through OnError and OnServiceStatusUpdated, tagged with an error code or a service value. Most
 * API wrappers catch exceptions, report them through OnError and return null or an empty result;
 * the clip, category, stream-info and raw emote getters let exceptions reach the caller. EventSub
 * reconnects are handled by building a second client and promoting it once the first one drops.
 */
using ZennoFen.EventSub;
using ZennoFen.IRC;
using ZennoFen.PPEError;
using ZennoFen.PUBSUB;
using ZennoFen.TwitchAPIs;
using ZennoFen.TwitchAPIs.Announce;
using ZennoFen.TwitchAPIs.ChannelEmotes;
using ZennoFen.TwitchAPIs.ChannelInformation;
using ZennoFen.TwitchAPIs.ChannelPointRewards;
using ZennoFen.TwitchAPIs.Clips;
using ZennoFen.TwitchAPIs.CustomPowerUp;
using ZennoFen.TwitchAPIs.CustomRewardRedemption;
using ZennoFen.TwitchAPIs.GlobalEmotes;
using ZennoFen.TwitchAPIs.Polls;
using ZennoFen.TwitchAPIs.Predictions;
using ZennoFen.TwitchAPIs.SearchCategory;
using ZennoFen.TwitchAuthServer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static ZennoFen.TwitchAPIs.ChatSettings.Format;

namespace ZennoFen
{
    public class IntegratedTwitchAPI
    {
        #region プライベートフィールド
        /// <summary>
        /// Local test mode: set it before constructing, and every Twitch address (Helix, token
        /// validation, login page, IRC, PubSub, EventSub, web page, GQL) goes to the stand-in on
        /// 127.0.0.1:8080 instead of Twitch.
        /// </summary>
        public static bool IsLocalTest { get; set; }
        /// <summary>
        /// Set only by IsTokenValid, so it stays false until that method has run at least once.
        /// </summary>
        private bool _MainTokenValid;
        /// <summary>
        /// Set only by IsSubTokenValid; false until that method has run.
        /// </summary>
        private bool _SubTokenValid;
        #endregion

        #region パブリックプロパティ
        /// <summary>
        /// Main account: PubSub, EventSub, main IRC and the TwitchAPI built by the two-argument
        /// constructor all use it, and SetSubTwitchAccount reads its UserName.
        /// </summary>
        public TwitchUserAndToken Tuat { get; set; }
        /// <summary>
        /// Second account: used by the sub IRC client and by IsSubTokenValid; its ConnectChannel is
        /// set to the main account's user name whenever it is assigned through the constructor or
        /// SetSubTwitchAccount.
        /// </summary>
        public TwitchUserAndToken SubTuat { get; set; }
        public IRC.Client IrcClient { get; set; } = null;
        public IRC.Client IrcClientSub { get; set; } = null;
        public PUBSUB.Client PubSubClient { get; set; } = null;
        public EventSub.Client EventSubClient { get; set; } = null;
        public EventSub.Client EventSubClientSub { get; set; } = null;
        /// <summary>
        /// Within this class only the two-argument constructor assigns it. After the one-argument
        /// constructor it stays null unless set through this property, so the reward wrappers print
        /// "Twitch api is null" and return null, and the other wrappers fail on first use.
        /// </summary>
        public TwitchAPI TwitchApi { get; set; } = null;
        public Server TAServer { get; set; } = null;
        /// <summary>
        /// Result of the last IsTokenValid call, not a live check.
        /// </summary>
        public bool MainTokenValid
        {
            get
            {
                return _MainTokenValid;
            }
        }
        public bool SubTokenValid
        {
            get
            {
                return _SubTokenValid;
            }
        }
        /// <summary>
        /// True from the moment a replacement EventSub client is created in
        /// EventSubClient_OnReconnectRequired until EventSubClient_OnForceDisconnected promotes it.
        /// </summary>
        public bool IsThereESSub
        {
            get
            {
                return isThereESSub;
            }
        }
        #endregion

        public delegate void EventSubReconnectRequiredHandler();
        /// <summary>
        /// Every service error reaches callers through this one signature, with the source given by
        /// PPEErrorArgs.Code.
        /// </summary>
        public delegate void QuadaRiaErrorHandler(object sender, PPEErrorArgs e);
        public delegate void QuadaRiaServiceNotificationHandler(object sender, QuadaRiaServiceNotifier e);

        /// <summary>
        /// Raised by the forwarding handlers below and by every wrapper that catches an exception;
        /// handlers may run on whichever thread the failing client or task used.
        /// </summary>
        public event QuadaRiaErrorHandler OnError;
        /// <summary>
        /// Carries the status from any client, tagged with the QuadaRiaServices value that says
        /// which connection it came from.
        /// </summary>
        public event QuadaRiaServiceNotificationHandler OnServiceStatusUpdated;
        /// <summary>
        /// Raised after a replacement EventSub client has been created and told to connect, not
        /// after the switch to it is complete.
        /// </summary>
        public event EventSubReconnectRequiredHandler OnESReconnectRequired;
        /// <summary>
        /// Each of the four handlers below turns a client-specific error argument into
        /// PPEErrorArgs, so subscribers see one error shape with a code that names the source.
        /// </summary>
        private void TAServer_OnError(object sender, TwitchAuthServer.ErrorArgs e)
        {
            OnError?.Invoke(sender, new PPEErrorArgs() { Code = PPEError.ErrorCode.AuthServerError, Message = e.Message, StackTrace = e.StackTrace });
        }
        private void PubSubClient_OnPUBSUBError(object sender, PUBSUB.PUBSUBError e)
        {
            OnError?.Invoke(sender, new PPEErrorArgs() { Code=PPEError.ErrorCode.PUBSUBError,Message=e.Message,StackTrace=e.Exception.StackTrace});
        }
        private void EventSubClient_OnEventSubError(object sender, EventSub.ESErrorArg e)
        {
            OnError?.Invoke(sender, new PPEErrorArgs() { Code = PPEError.ErrorCode.EventSubError, Message = e.e.Message, StackTrace = e.e.StackTrace });
        }
        private void IrcClient_OnIRCError(object sender, WebSocketSharp.ErrorEventArgs e)
        {
            // Joins the websocket error text and the inner exception text with a slash, so
            // messages "A" and "B" become "A/B".
            OnError?.Invoke(sender, new PPEErrorArgs() { Code = PPEError.ErrorCode.IRCError, Message = e.Message + "/" + e.Exception.Message, StackTrace = e.Exception.StackTrace });
        }

        //Twitch連携系
        #region コンストラクタ
        public IntegratedTwitchAPI(TwitchUserAndToken tuat) {
            // TwitchEventSubServerAddr is readonly, and a constructor may assign it, which is why
            // the local address is chosen here.
            if (IsLocalTest)
            {
                TwitchEventSubServerAddr = "ws://127.0.0.1:8080/ws";
            }
            // Unlike the two-argument constructor, this one leaves SubTuat and TwitchApi unset.
            Tuat=tuat;
        }
        /// <summary>
        /// Builds the TwitchAPI from the main token; the PUBSUB and IRC address fields have already
        /// been chosen from IsLocalTest by their initializers before this body runs.
        /// </summary>
        public IntegratedTwitchAPI(TwitchUserAndToken tuat,TwitchUserAndToken tuat2) {
            if (IsLocalTest)
            {
                TwitchEventSubServerAddr = "ws://127.0.0.1:8080/ws";
            }
            Tuat=tuat;
            SubTuat=tuat2;
            // Points the second account at the main account's channel, so tuat2 must not be null.
            SubTuat.ConnectChannel = tuat.UserName;
            TwitchApi=new TwitchAPI(Tuat);
        }
        #endregion

        #region アカウント情報登録
        /// <summary>
        /// Lets the second account be added after construction; Tuat must already be set, since its
        /// UserName is read.
        /// </summary>
        public void SetSubTwitchAccount(TwitchUserAndToken tuat2)
        {
            SubTuat = tuat2;
            SubTuat.ConnectChannel = Tuat.UserName;
        }
        #endregion

        #region トークン有効期限確認
        /// <summary>
        /// Returns whatever CheckValidate returns and records validity: any negative value, or an
        /// exception, marks the main token invalid. A return of 0 still counts as valid, since only
        /// negatives fail.
        /// </summary>
        public async Task<int> IsTokenValid()
        {
            // Stays -1 when CheckValidate throws, including when TwitchApi is null, so callers get
            // -1 together with MainTokenValid false.
            int expire = -1;
            try
            {
                expire = await TwitchApi.CheckValidate().ConfigureAwait(false);
                if (expire < 0)
                {
                    _MainTokenValid = false;
                }
                else
                {
                    _MainTokenValid = true;
                }
            }
            catch (Exception)
            {
                _MainTokenValid = false;
            }
            return expire;
        }
        /// <summary>
        /// Builds a throwaway TwitchAPI for the second token just for this check, because the
        /// shared TwitchApi is tied to the main token.
        /// </summary>
        public async Task<int> IsSubTokenValid()
        {
            TwitchAPI sub = null;
            int expire = -1;
            try
            {
                // If SubTuat is null or this constructor throws, the catch marks the sub token
                // invalid and -1 is returned.
                sub = new TwitchAPI(SubTuat);
                expire = await sub.CheckValidate().ConfigureAwait(false);
                if (expire < 0)
                {
                    _SubTokenValid = false;
                }
                else
                {
                    _SubTokenValid = true;
                }
            }
            catch (Exception)
            {
                _SubTokenValid = false;
            }
            finally
            {
                // The null-conditional covers the case where construction failed and sub was never
                // assigned.
                sub?.Dispose();
            }

            return expire;
        }
        #endregion

        #region 認証サーバー
        /// <summary>
        /// Restarts the auth server on the given port: an existing server is halted, disposed and
        /// dropped first, then a new one is built and its errors are forwarded.
        /// </summary>
        public void StartAuthServer(int port)
        {
            try
            {
                // Stopping first matters when the same port is reused, since the old listener
                // would otherwise still hold it.
                if (TAServer != null)
                {
                    TAServer.HaltListen();
                    TAServer.Dispose();
                    TAServer = null;
                }
                TAServer = new Server(port);
                TAServer.OnError += TAServer_OnError;
            }
            catch (Exception e)
            {
                // Start failures are reported with AuthServerStartError rather than thrown,
                // leaving TAServer null if the new Server constructor threw.
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.AuthServerStartError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }
        /// <summary>
        /// Safe to call repeatedly; it does nothing once TAServer is null.
        /// </summary>
        public void StopAuthServer()
        {
            if (TAServer != null)
            {
                TAServer.HaltListen();
                TAServer.Dispose();
                TAServer = null;
            }
        }
        #endregion

        #region PUBSUB方面
        /// <summary>
        /// A field initializer, so IsLocalTest is read when the object is created; changing it
        /// later has no effect on this instance.
        /// </summary>
        private readonly string TwitchPUBSUBServerAddr = IsLocalTest ? "ws://127.0.0.1:8080/pubsub" : "wss://pubsub-edge.twitch.tv";
        /// <summary>
        /// Builds a new PubSub client for the main token and wires its status and error events;
        /// StartPUBSUB then connects it.
        /// </summary>
        public void SetUpPUBSUB()
        {
            PubSubClient = new PUBSUB.Client(TwitchPUBSUBServerAddr, Tuat);
            PubSubClient.OnStatusUpdated += PubSubClient_OnStatusUpdated;
            PubSubClient.OnPUBSUBError += PubSubClient_OnPUBSUBError;
        }

        /// <summary>
        /// Re-tags PubSub status changes with QuadaRiaServices.PUBSUB before passing them on.
        /// </summary>
        private void PubSubClient_OnStatusUpdated(object sender, QuadaRiaServicesStatus e)
        {
            OnServiceStatusUpdated?.Invoke(sender, new QuadaRiaServiceNotifier() { Service = QuadaRiaServices.PUBSUB,Status=e });
        }

        /// <summary>
        /// ContinueActionWithLog関数を使用して接続先を再設定したい時に使用する関数。
        /// 通常はSetUpPUBSUB()関数が使用される。
        /// </summary>
        public void SetUpPUBSUB(string server)
        {
            PubSubClient = new PUBSUB.Client(server, Tuat);
            PubSubClient.OnStatusUpdated += PubSubClient_OnStatusUpdated;
            PubSubClient.OnPUBSUBError += PubSubClient_OnPUBSUBError;
        }

        /// <summary>
        /// Connects first and then asks for topics, so the topic request goes over the socket just
        /// opened; without a prior SetUpPUBSUB both calls are skipped.
        /// </summary>
        public void StartPUBSUB()
        {
            PubSubClient?.WSConnect();
            // The two Topic values are combined with a bitwise OR so one request carries both.
            PubSubClient?.RequestTopic(PUBSUB.Topic.ChannelPoints | PUBSUB.Topic.ChannelSubscription);
        }
        public void StopPUBSUB()
        {
            PubSubClient?.WSDisconnect();
        }
        #endregion

        #region EventSub方面
        /// <summary>
        /// Default EventSub address; the constructors swap in the local address in test mode, and
        /// it is also handed to replacement clients as their fallback.
        /// </summary>
        private readonly string TwitchEventSubServerAddr = "wss://eventsub.wss.twitch.tv/ws";
        private bool isThereESSub = false;
        /// <summary>
        /// Builds the first EventSub client for the main token, passing false and null as its last
        /// two arguments, in contrast to the replacement clients made on reconnect.
        /// </summary>
        public void SetUpEventSub()
        {
            
            // TwitchApi is passed in as it stands, so with the one-argument constructor this
            // client receives null.
            EventSubClient = new EventSub.Client(TwitchEventSubServerAddr, Tuat, TwitchApi, IsLocalTest, false, null);
            EventSubClient.OnStatusUpdated += EventSubClient_OnStatusUpdated;
            EventSubClient.OnEventSubError += EventSubClient_OnEventSubError;
            EventSubClient.OnReconnectRequired += EventSubClient_OnReconnectRequired;
            EventSubClient.OnForceDisconnected += EventSubClient_OnForceDisconnected;
        }
        /// <summary>
        /// Handoff for a server-requested reconnect: a second client is built on newURL, wired to
        /// the same handlers, marked with true and the default address, and connected straight away
        /// while the current client stays up.
        /// </summary>
        private void EventSubClient_OnReconnectRequired(string newURL)
        {
            // Replacement clients subscribe to this same handler, so a later reconnect request
            // from the promoted client repeats the handoff.
            EventSubClientSub= new EventSub.Client(newURL, Tuat, TwitchApi,IsLocalTest, true, TwitchEventSubServerAddr);
            EventSubClientSub.OnStatusUpdated += EventSubClient_OnStatusUpdated;
            EventSubClientSub.OnEventSubError += EventSubClient_OnEventSubError;
            EventSubClientSub.OnReconnectRequired += EventSubClient_OnReconnectRequired;
            EventSubClientSub.OnForceDisconnected += EventSubClient_OnForceDisconnected;
            // Only the replacement gets this one-shot handler; it is what closes the old
            // connection once the new one is up.
            EventSubClientSub.OnConnected += EventSubClientSub_OnConnected;
            EventSubClientSub.WSConnect();
            // Set after WSConnect is called, so promotion in EventSubClient_OnForceDisconnected
            // depends on this flag being true by the time a disconnect event arrives.
            isThereESSub = true;
            OnESReconnectRequired?.Invoke();
            
        }

        /// <summary>
        /// Both clients share this handler. While a replacement is pending, the next forced
        /// disconnect from either of them makes the replacement the main EventSubClient; otherwise
        /// it does nothing.
        /// </summary>
        private void EventSubClient_OnForceDisconnected()
        {
            if (isThereESSub)
            {
                // EventSubClientSub keeps pointing at the same object after promotion until the
                // next reconnect replaces it.
                EventSubClient = EventSubClientSub;
                isThereESSub = false;
            }
        }

        /// <summary>
        /// Runs once, when the replacement connects: it unsubscribes itself, then disconnects
        /// EventSubClient, which at this point is still the old client because promotion has not
        /// happened yet.
        /// </summary>
        private void EventSubClientSub_OnConnected()
        {
            EventSubClientSub.OnConnected -= EventSubClientSub_OnConnected;
            EventSubClient.WSDisconnect();
        }

        /// <summary>
        /// Shared by the original and replacement clients, so statuses from both are reported as
        /// QuadaRiaServices.EventSub without telling them apart.
        /// </summary>
        private void EventSubClient_OnStatusUpdated(object sender, QuadaRiaServicesStatus e)
        {
            OnServiceStatusUpdated?.Invoke(sender,new QuadaRiaServiceNotifier { Service = QuadaRiaServices.EventSub,Status=e });
        }

        /// <summary>
        /// Connects whichever client is currently in EventSubClient, which after a handoff is the
        /// promoted replacement.
        /// </summary>
        public void StartEventSub()
        {
            EventSubClient?.WSConnect();
        }
        public void StopEventSub()
        {
            EventSubClient?.WSDisconnect();
        }
        #endregion

        #region IRC接続方面
        /// <summary>
        /// Read by the field initializer at construction, like the PubSub address.
        /// </summary>
        private readonly string TwitchIRCServerAddr = IsLocalTest ? "ws://127.0.0.1:8080/irc" : "wss://irc-ws.chat.twitch.tv:443";

        /// <summary>
        /// Main IRC uses the main token and forwards both status changes and errors.
        /// </summary>
        public void SetUpIRCMain()
        {
            IrcClient = new IRC.Client(TwitchIRCServerAddr, Tuat);
           
            IrcClient.OnStatusUpdated += IrcClient_OnStatusUpdated;
            IrcClient.OnIRCError += IrcClient_OnIRCError;
        }
        private void IrcClient_OnStatusUpdated(object sender, QuadaRiaServicesStatus e)
        {
            OnServiceStatusUpdated?.Invoke(sender, new QuadaRiaServiceNotifier() { Service=QuadaRiaServices.IRCMain,Status=e});
        }
        /// <summary>
        /// Opens the websocket and then runs IRCConnect over it; this order is kept for the sub
        /// client as well.
        /// </summary>
        public void StartIRCMain()
        {
            IrcClient?.WSConnect();
            IrcClient?.IRCConnect();
        }
        public void StopIRCMain()
        {
            IrcClient?.WSDisconnect();
        }

        /// <summary>
        /// Sub IRC uses the second token, so SubTuat must be set first; only OnStatusUpdated is
        /// subscribed here, not OnIRCError.
        /// </summary>
        public void SetUpIRCSub()
        {
            IrcClientSub = new IRC.Client(TwitchIRCServerAddr, SubTuat);
            
            IrcClientSub.OnStatusUpdated += IrcClientSub_OnStatusUpdated;
            
        }
        private void IrcClientSub_OnStatusUpdated(object sender, QuadaRiaServicesStatus e)
        {
            OnServiceStatusUpdated?.Invoke(sender, new QuadaRiaServiceNotifier() { Service = QuadaRiaServices.IRCSub, Status = e });
        }
        public void StartIRCSub()
        {
            IrcClientSub?.WSConnect();
            IrcClientSub?.IRCConnect();
        }
        public void StopIRCSub()
        {
            IrcClientSub?.WSDisconnect();
        }
        /// <summary>
        /// Unlike the Start and Stop methods, this has no null check, so SetUpIRCMain must have run
        /// first.
        /// </summary>
        public void IRCResetChattedUserList()
        {
            IrcClient.ResetChattedUserList();
        }
        #endregion


        #region チャット送信系
        /// <summary>
        /// Does nothing when the main IRC client was never set up; send failures are reported as
        /// IRCError instead of thrown.
        /// </summary>
        public void SayAtMain(string message)
        {
            try
            {
                IrcClient?.SayAtChannel(message);
            }
            catch(Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.IRCError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }
        /// <summary>
        /// Same as SayAtMain but sends through the second account's IRC client.
        /// </summary>
        public void SayAtSub(string message)
        {
            try
            {
                IrcClientSub?.SayAtChannel(message);
            }
            catch(Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.IRCError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }
        #endregion

        #region Twitch APIアクセス

        #region チャンネルポイントリワード系
        /// <summary>
        /// チャンネルポイントリワードを作成する関数、拡張子用IDを使用してリワードを作成したい場合は、TwitchApi.CreateChannelPointRewardExtentionを直接叩いてください
        /// </summary>
        /// <param name="reward">リワードの各種設定を含んだRewardLineForCreation型</param>
        /// <returns></returns>
        public async Task<RewardLine> CreateChannelPointReward(RewardLineForCreation reward)
        {
            // When TwitchApi is missing, the message goes to the console and null is returned
            // without raising OnError.
            if (TwitchApi == null)
            {
                Console.WriteLine("Twitch api is null");
                return null;
            }
            try
            {
                return await TwitchApi.CreateChannelPointReward(reward).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // A failed create also returns null, so callers can tell success only by a
                // non-null result.
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                return null;
            }
        }
        /// <summary>
        /// 指定したリワードのキューを一時停止する
        /// </summary>
        /// <param name="reward"></param>
        /// <returns></returns>
        public async Task<RewardLine> PauseRedemptionChannelPointReward(RewardLine reward)
        {
            return await SwitchPauseStateChannelPointReward(reward, true).ConfigureAwait(false);
        }
        /// <summary>
        /// 指定したリワードのキューを再開する
        /// </summary>
        /// <param name="reward"></param>
        /// <returns></returns>
        public async Task<RewardLine> ResumeRedemptionChannelPointReward(RewardLine reward)
        {
            return await SwitchPauseStateChannelPointReward(reward, false).ConfigureAwait(false);
        }
        /// <summary>
        /// 指定したリワードのキューの受付状態を制御する
        /// </summary>
        /// <param name="reward">チャンネルポイントリワード</param>
        /// <param name="pause">true:キューを停止　false:キューを駆動</param>
        /// <returns></returns>
        public async Task<RewardLine> SwitchPauseStateChannelPointReward(RewardLine reward, bool pause)
        {
            // Builds an update copy of the reward with only the pause flag changed, then sends it
            // through UpdateChannelPointReward, which brings its null-on-failure behaviour.
            var rewardforUpdate = new RewardLineForUpdate(reward);
            rewardforUpdate.Is_paused = pause;
            return await UpdateChannelPointReward(rewardforUpdate).ConfigureAwait(false);
        }
        /// <summary>
        /// 指定したリワードのリワード自体を有効化する。
        /// </summary>
        /// <param name="reward"></param>
        /// <returns></returns>
        public async Task<RewardLine> SwitchOnChannelPointReward(RewardLine reward)
        {
            return await SwitchChannelPointReward(reward, true).ConfigureAwait(false);
        }
        /// <summary>
        /// 指定したリワードのリワード自体を無効化する
        /// </summary>
        /// <param name="reward"></param>
        /// <returns></returns>
        public async Task<RewardLine> SwitchOffChannelPointReward(RewardLine reward)
        {
            return await SwitchChannelPointReward(reward, false).ConfigureAwait(false);
        }

        /// <summary>
        /// 指定したリワードのリワード自体を有効化、無効化する
        /// </summary>
        /// <param name="reward">チャンネルポイントリワード</param>
        /// <param name="switchOn">true:リワード有効　false:リワード無効</param>
        /// <returns></returns>
        public async Task<RewardLine> SwitchChannelPointReward(RewardLine reward, bool switchOn)
        {
            // Same pattern as the pause switch, changing Is_enabled instead.
            var rewardforUpdate = new RewardLineForUpdate(reward);
            rewardforUpdate.Is_enabled = switchOn;
            return await UpdateChannelPointReward(rewardforUpdate).ConfigureAwait(false);
        }
        /// <summary>
        /// 指定したリワードのリワードの料金を変更する
        /// </summary>
        /// <param name="reward">チャンネルポイントリワード</param>
        /// <param name="cost">料金</param>
        /// <returns></returns>
        public async Task<RewardLine> CostChangeChannelPointReward(RewardLine reward,int cost)
        {
            // Same pattern again, changing Cost; no range check is done here before sending.
            var rewardforUpdate = new RewardLineForUpdate(reward);
            rewardforUpdate.Cost = cost;
            return await UpdateChannelPointReward(rewardforUpdate).ConfigureAwait(false);
        }
        /// <summary>
        /// 指定したリワードを更新する。
        /// </summary>
        /// <param name="reward">更新対象のリワード、Idは必ず設定すること</param>
        /// <returns></returns>
        public async Task<RewardLine> UpdateChannelPointReward(RewardLineForUpdate reward)
        {
            // Shared end point of the switch and cost helpers above: null when TwitchApi is
            // missing or the call throws, otherwise the reward returned by the API.
            if (TwitchApi == null)
            {
                Console.WriteLine("Twitch api is null");
                return null;
            }
            try
            {
                return await TwitchApi.UpdateChannelPointReward(reward).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                return null;
            }
        }
        /// <summary>
        /// チャンネルポイントリワードを削除する関数
        /// </summary>
        /// <param name="reward">削除対象のチャンネルポイントリワード</param>
        /// <returns></returns>
        public async Task DeleteChannelPointReward(RewardLine reward)
        {
            // Nothing is returned, so a failed delete shows up only through OnError or the console
            // message.
            if (TwitchApi == null)
            {
                Console.WriteLine("Twitch api is null");
                return;
            }
            try
            {
                await TwitchApi.DeleteChannelPointReward(reward).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }
        /// <summary>
        /// チャンネルポイントリワード一覧を取得する関数。
        /// </summary>
        /// <param name="editableOnly">true:編集可能なもののみ(Get Custom Reward Redemption APIで情報取得できるリワード) false:編集できない独自リワードなども含む</param>
        /// <returns></returns>
        public async Task<List<RewardLine>> GetRewardList(bool editableOnly)
        {
            // A missing TwitchApi gives null, while a failed call gives an empty list after
            // OnError, so null and empty mean different things here.
            if (TwitchApi == null)
            {
                Console.WriteLine("Twitch api is null");
                return null;
            }
            try
            {
                return await TwitchApi.GetChannelPointRewardList(editableOnly).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
            // Reached only after the catch, since a successful call returns from inside the try.
            return new List<RewardLine>();
        }
        /// <summary>
        /// Follows the same null-versus-empty rule as GetRewardList.
        /// </summary>
        public async Task<List<PowerUpLine>> GetCustomPowerUpList()
        {
            if (TwitchApi == null)
            {
                Console.WriteLine("Twitch api is null");
                return null;
            }
            try
            {
                return await TwitchApi.GetCustomPowerUp().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
            return new List<PowerUpLine>();
        }
        #endregion

        #region Moderate概要
        //Ban、Timeout、Modは命令先のIDも取得する
        /// <summary>
        /// 指定したログインIDのユーザーをモデレーター（Mod）にする
        /// </summary>
        /// <param name="targetID">Modにしたいユーザーのログインユーザー名</param>
        /// <returns></returns>
        public async Task AddMod(string targetID)
        {
            // The call runs inside Task.Run and its exceptions are caught inside the lambda, so
            // the returned task completes normally even when the API call fails; failures,
            // including a null TwitchApi, appear only through OnError. Every moderation, announce,
            // whisper, shoutout, ad and marker wrapper below works the same way.
            await Task.Run(async () =>
            {
                try
                {
                    await TwitchApi.AddModLoginID(targetID).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                }
            }).ConfigureAwait(false);
        }
        /// <summary>
        /// 指定したログインIDのユーザーを指定したログインIDのユーザーを
        /// モデレーター（Mod）を解除する。
        /// </summary>
        /// <param name="targetID">モデレーター（Mod）権限から解除したいユーザーのログインユーザー名</param>
        /// <returns></returns>
        public async Task RemoveMod(string targetID)
        {
            await Task.Run(async () =>
            {
                try
                {
                    await TwitchApi.RemoveModLoginID(targetID).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                }
            }).ConfigureAwait(false);
        }
        /// <summary>
        /// 指定したログインIDのユーザーをBANする
        /// </summary>
        /// <param name="targetID">BANしたいユーザーのログインユーザー名</param>
        /// <returns></returns>
        public async Task BanUser(string targetID)
        {
            await Task.Run(async () =>
            {
                try
                {
                    // The ban reason text is fixed here and cannot be set by callers.
                    await TwitchApi.BanUserLoginID(targetID, "banned by ZennoFen").ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                }
            }).ConfigureAwait(false);
        }
        /// <summary>
        /// 指定したログインIDのユーザーをタイムアウトする
        /// </summary>
        /// <param name="targetID">タイムアウトしたいユーザーのログインユーザー名</param>
        /// <param name="duration">タイムアウトする期間、単位は秒で指定</param>
        /// <returns></returns>
        public async Task TimeoutUser(string targetID, int duration)
        {
            await Task.Run(async () =>
            {
                try
                {
                    // duration goes through unchanged along with a fixed reason text; no range
                    // check is done here.
                    await TwitchApi.TimeoutUserLoginID(targetID, duration, "timeouted by ZennoFen").ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                }
            }).ConfigureAwait(false);
        }
        /// <summary>
        /// 指定したログインIDのユーザーのBANかタイムアウトを解除する
        /// </summary>
        /// <param name="targetID">BANかタイムアウト
        /// を解除したいユーザーのログインユーザー名</param>
        /// <returns></returns>
        public async Task UnBanUser(string targetID)
        {
            await Task.Run(async () =>
            {
                try
                {
                    await TwitchApi.UnbanUserLoginID(targetID).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                }
            }).ConfigureAwait(false);
        }
        /// <summary>
        /// 指定したログインIDのユーザーをVIPにする
        /// </summary>
        /// <param name="targetID">VIPにしたいユーザーのログインユーザー名
        /// </param>
        /// <returns></returns>
        public async Task AddVip(string targetID)
        {
            await Task.Run(async () =>
            {
                try
                {
                    await TwitchApi.VIPUserLoginID(targetID).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                }
            }).ConfigureAwait(false);
        }
        /// <summary>
        /// 指定したログインIDのユーザーのVIPを除名する
        /// </summary>
        /// <param name="targetID">VIPを解除したいユーザーのログインユーザー名
        /// </param>
        /// <returns></returns>
        public async Task RemoveVIP(string targetID)
        {
            await Task.Run(async () =>
            {
                try
                {
                    await TwitchApi.UnVIPUserLoginID(targetID).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                }
            }).ConfigureAwait(false);
        }
        #endregion

        #region Announce概要
        /// <summary>
        /// チャットでAnnounceを実行する
        /// </summary>
        /// <param name="message">送信メッセージ</param>
        /// <param name="color">メッセージの色</param>
        /// <returns></returns>
        public async Task Announce(string message, Color color)
        {
            // color is the Color type brought in by the static import of ChatSettings.Format.
            await Task.Run(async () =>
            {
                try
                {
                    await TwitchApi.ChatAnnouncement(message, color).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                }
            }).ConfigureAwait(false);
        }
        #endregion

        #region Wisper概要
        /// <summary>
        /// Targets the user given by targetID and, like the methods above, reports failures only
        /// through OnError.
        /// </summary>
        public async Task Wisper(string targetID, string message)
        {
            await Task.Run(async () =>
            {
                try
                {
                    await TwitchApi.ChatWisper(targetID, message).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                }
            }).ConfigureAwait(false);
        }
        #endregion

        #region TwitchAPIに直接話しかける系
        #region ShoutOut概要
        /// <summary>
        /// Shoutout送信API、指定したユーザーにShoutoutを行う。
        /// </summary>
        /// <param name="targetID">Shoutoutしたいユーザーのログインユーザー名</param>
        /// <returns></returns>
        public async Task ShoutOut(string targetID)
        {
            await Task.Run(async () =>
            {
                try
                {
                    await TwitchApi.ShoutOut(targetID).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                }
            }).ConfigureAwait(false);
        }
        #endregion
        #region 生放送広告概要
        /// <summary>
        /// 指定した秒数の間生放送広告を送信する
        /// </summary>
        /// <param name="lenOfTime">生放送広告の秒数</param>
        /// <returns></returns>
        public async Task StartAd(int lenOfTime)
        {
            await Task.Run(async () =>
            {
                try
                {
                    await TwitchApi.StartAd(lenOfTime).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                }
            }).ConfigureAwait(false);
        }
        #endregion
        #region Clips概要
        /// <summary>
        /// Marker failures are reported through OnError; the clip getters after this one have no
        /// catch.
        /// </summary>
        public async Task CreateMarker(string description)
        {
            await Task.Run(async () =>
            {
                try
                {
                    await TwitchApi.CreateMarker(description).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// 指定したチャンネルの最新のクリップを取得する関数
        /// </summary>
        /// <param name="targetID">取得対象のチャンネルのログインユーザー名</param>
        /// <returns></returns>
        public async Task<Data> GetClip(string targetID)
        {
            // No try or catch: API exceptions, and a null TwitchApi, reach the caller directly.
            return await TwitchApi.GetSingleClipByLoginId(targetID).ConfigureAwait(false);
        }
        /// <summary>
        /// 最大10個のランダムなクリップを取得する関数
        /// </summary>
        /// <param name="targetID">取得対象のチャンネルのログインユーザー名</param>
        /// <returns></returns>
        public async Task<List<Data>> GetRandomClipTop10(string targetID)
        {
            // Asks for up to 10 clips with the featured flag false; new CancellationToken() is a
            // token that can never be cancelled.
            return await TwitchApi.GetClipsByLoginIdWithDate(targetID, 10, null, new System.Threading.CancellationToken(), false).ConfigureAwait(false);
        }
        /// <summary>
        /// 指定した日数以内にとられた最新のクリップを取得する関数
        /// </summary>
        /// <param name="targetID">取得対象のチャンネルのログインユーザー名</param>
        /// <param name="days">最新のクリップを取得する日数</param>
        /// <returns></returns>
        public async Task<Data> GetNewestClip(string targetID,int days)
        {
            // Passes days through as the look-back window, with the featured flag false.
            return await TwitchApi.GetClipByLoginIdNewest(targetID, null, new System.Threading.CancellationToken(), days, false).ConfigureAwait(false);
        }
        public async Task<Data> GetClipWithinDays(string targetID,int days)
        {
            // The window is built from the local clock: days 3 gives TimeSpan(3,0,0,0), that is 72
            // hours, passed together with DateTime.Now.
            return await TwitchApi.GetClipByLoginIdWithDate(targetID, null, new System.Threading.CancellationToken(), DateTime.Now, new TimeSpan(days, 0, 0, 0)).ConfigureAwait(false);
        }
        public async Task<Data> GetFeaturedClip(string targetID)
        {
            // Awaited without ConfigureAwait(false), so its continuation resumes on the caller's
            // synchronization context if there is one.
            return await TwitchApi.GetSingleFeaturedClipByLoginId(targetID);
        }
        public async Task<List<Data>> GetRandomFeaturedClipTop10(string targetID)
        {
            // Same request as GetRandomClipTop10 but with the featured flag true.
            return await TwitchApi.GetClipsByLoginIdWithDate(targetID, 10, null, new System.Threading.CancellationToken(), true).ConfigureAwait(false);
        }
        public async Task<Data> GetNewestFeaturedClip(string targetID, int days)
        {
            // Same request as GetNewestClip but with the featured flag true.
            return await TwitchApi.GetClipByLoginIdNewest(targetID, null, new System.Threading.CancellationToken(), days, true).ConfigureAwait(false);
        }
        public async Task<string> GetClipRawURL(string officialcid,string slug)
        {
            // The arguments are passed in the reverse order of this method's parameters: slug
            // first, then officialcid.
            return await TwitchApi.GetClipRawURL(slug, officialcid).ConfigureAwait(false);
        }
        #endregion

        #region Categories概要
        public async Task<CategoryList> GetCategoryList(string title, int num)
        {
            // title and num go straight to SearchCategories; exceptions reach the caller.
            return await TwitchApi.SearchCategories(title, num).ConfigureAwait(false);
        }
        #endregion

        #region C_Info概要
        public async Task UpdateStreamInfo(string title)
        {
            // Each UpdateStreamInfo overload picks a payload type whose set properties are the
            // title, the category, or both, and passes that type as the generic argument.
            var cii = new ChannelInformationModifyStreamTitle() { Title = title };
            await TwitchApi.ModifyStreamInfo<ChannelInformationModifyStreamTitle>(cii).ConfigureAwait(false);
        }
        public async Task UpdateStreamInfo(string title, string cateID)
        {
            // Sets both the category and the title in one request.
            var cii = new ChannelInformationModifyGameIDandStreamTitle();
            cii.GameId = cateID;
            cii.Title = title;
            await TwitchApi.ModifyStreamInfo<ChannelInformationModifyGameIDandStreamTitle>(cii).ConfigureAwait(false);
        }
        public async Task UpdateStreamInfoCategory(string cateID)
        {
            // Sets only the category, leaving the title property out of the payload.
            var cii = new ChannelInformationModifyGameId();
            cii.GameId=cateID;
            await TwitchApi.ModifyStreamInfo<ChannelInformationModifyGameId>(cii).ConfigureAwait(false);
        }

        #endregion

        #region CRR概要
        /// <summary>
        /// 指定したCustomRewardの指定したRedemptionのStatusを変更する
        /// </summary>
        /// <param name="rewardID">Rewardの識別子</param>
        /// <param name="redemptionID">Redemptionの識別子</param>
        /// <param name="status">変更したいRedemption状態</param>
        /// <returns></returns>
        public async Task UpdateRedemptionStatus(string rewardID, string redemptionID, StatusList status)
        {
            try
            {
                // Redemption updates report failures through OnError and do not rethrow.
                await TwitchApi.UpdateRedemptionStatus(rewardID, redemptionID, status).ConfigureAwait(false);
            }
            catch(Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }
        /// <summary>
        /// 指定したRewardの未処理のRedemptionのリクエストを全て指定した状態にする
        /// </summary>
        /// <param name="rewardID">Rewardの識別子</param>
        /// <param name="status">変更したいRedemption状態</param>
        /// <returns></returns>
        public async Task UpdateRedemptionStatusAll(string rewardID,StatusList status)
        {
            try
            {
                // Two steps: fetch the reward's unfulfilled redemptions, then update all of them
                // to status in one call; a failure at either step is reported through OnError.
                var redemps = await TwitchApi.GetUnfulfilledRedemptionList(rewardID).ConfigureAwait(false);
                await TwitchApi.UpdateRedemptionStatusSingleReward(redemps, status);
            }
            catch(Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });

            }
        }
        public async Task UpdateRedemptionStatusByUserLoginId(string rewardID,string userLoginID,StatusList status)
        {
            try
            {
                // The final argument 1 limits the fetch to one unfulfilled redemption from this
                // user.
                var ds = await TwitchApi.GetUnfulfilledRedemptionListByUserLogin(rewardID, userLoginID, 1).ConfigureAwait(false);
                // No pending redemption from the user means nothing is updated and nothing is
                // reported.
                if (ds.Count == 0)
                {
                    return;
                }
                // Only the first redemption returned is updated, even if the user has more
                // pending.
                await TwitchApi.UpdateRedemptionStatus(rewardID, ds[0].Id, status).ConfigureAwait(false);
            }
            catch(Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }
        #endregion

        #region Raid概要
        public async Task RaidStart(string toUserLoginId)
        {
            try
            {
                // Raid start and cancel report failures through OnError and never rethrow.
                await TwitchApi.RaidStart(toUserLoginId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }
        public async Task RaidCancel()
        {
            try
            {
                await TwitchApi.RaidCancel().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }
        #endregion

        #region Redemption概要

        public async Task<SinglePrediction> GetLatestPrediction()
        {
            try
            {
                // A null from the API is returned as null, and an exception is reported and also
                // gives null, so callers cannot tell "no prediction" from a failure here.
                var res = await TwitchApi.GetLatestPrediction().ConfigureAwait(false);
                if (res == null)
                {
                    return null;
                }
                return res;
            }
            catch(Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                return null;
            }
        }
        /// <summary>
        /// 予想を作成する。
        /// </summary>
        /// <param name="title">予想の題名</param>
        /// <param name="outcomes">選択肢</param>
        /// <param name="predictionWindow">制限時間、秒単位</param>
        /// <returns></returns>
        public async Task CreatePrediction(string title, string[] outcomes, decimal predictionWindow)
        {
            try
            {
                await TwitchApi.CreatePrediction(title, outcomes, predictionWindow).ConfigureAwait(false);
            }
            catch(Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }
        /// <summary>
        /// 一番直近の予想を終了予定前に中止する。
        /// </summary>
        /// <returns></returns>
        public async Task CancelLatestPrediction()
        {
            try
            {
                // Errors from this lookup were already reported inside GetLatestPrediction, so a
                // failure yields one OnError and an early return here.
                var latestPrediction = await GetLatestPrediction().ConfigureAwait(false);
                if (latestPrediction == null)
                {
                    return;
                }
                // Cancels the latest prediction by its PredictionId; nothing checks its current
                // state first.
                await TwitchApi.UpdatePredictionStatus(latestPrediction.PredictionId, TwitchAPIs.Predictions.StatusUpdater.StatusList.CANCELED).ConfigureAwait(false);
            }
            catch(Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }

        public async Task ResolveLatestPrediction(string winningOutcomeTitle)
        {
            try
            {
                var latestPrediction = await GetLatestPrediction().ConfigureAwait(false);
                if (latestPrediction == null)
                {
                    return;
                }

                // Titles are matched with ==, so case matters and the first of any duplicates
                // wins.
                var winningOutcomes = latestPrediction.Outcomes.Where(s => s.Title == winningOutcomeTitle);
                if (winningOutcomes.Any())
                {
                    var winningOutcomeId = winningOutcomes.First().OutcomeId;
                    await TwitchApi.UpdatePredictionStatus(latestPrediction.PredictionId, TwitchAPIs.Predictions.StatusUpdater.StatusList.RESOLVED,
                        winningOutcomeId).ConfigureAwait(false);
                }
                else
                {
                    // Thrown to be caught just below and reported as APIError. For outcomes "Yes"
                    // and "No" with winningOutcomeTitle "yes", no title matches and the message
                    // ends with ".[Yes,No]".
                    throw new Exception("There is no specified Winning Outcome in the latest prediction." + "[" + string.Join(",", latestPrediction.Outcomes.Select(s => s.Title)) + "]");
                }
            }
            catch (Exception e)
            {
                // Catches the no-match exception above as well as API failures.
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }

        /// <summary>
        /// 一番直近の投票を取得する。
        /// </summary>
        /// <returns></returns>
        public async Task<SinglePoll> GetLatestPoll()
        {
            try
            {
                // As with predictions, null covers both "no poll" and a failure already reported
                // through OnError.
                var res = await TwitchApi.GetLatestPoll().ConfigureAwait(false);
                if (res == null)
                {
                    return null;
                }
                return res;
            }
            catch(Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
                return null;
            }
        }
        /// <summary>
        /// 新規投票を行う。
        /// </summary>
        /// <param name="title">投票の題名</param>
        /// <param name="choices">色々なチョイス</param>
        /// <param name="CPEnabled">チャンネルポイントによる随時投票を許可するならtrue</param>
        /// <param name="CPPerVote">1票投票する度に必要なチャンネルポイント</param>
        /// <param name="duration">投票時間（秒）、15秒から1800秒の間（30分間）</param>
        /// <returns></returns>
        public async Task CreatePoll(string title, string[] choices, bool CPEnabled, decimal CPPerVote, decimal duration)
        {
            try
            {
                // Values go through unchanged; the 15 to 1800 second range in the summary is not
                // checked here.
                await TwitchApi.CreatePoll(title, choices, CPEnabled, CPPerVote, duration).ConfigureAwait(false);
            }
            catch(Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }
        /// <summary>
        /// 一番直近の投票を終了する。
        /// </summary>
        /// <returns></returns>
        public async Task TerminateLatestPoll()
        {
            try
            {
                // Ends the latest poll with TERMINATED; a null lookup result returns quietly.
                var latestPoll = await GetLatestPoll().ConfigureAwait(false);
                if (latestPoll == null)
                {
                    return;
                }
                await TwitchApi.UpdatePollStatus(latestPoll.PollId, TwitchAPIs.Polls.StatusUpdater.StatusList.TERMINATED).ConfigureAwait(false);
            }
            catch(Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }
        #endregion

        #region Emotes概要
        public async Task<GlobalEmotes> GetGlobalEmotes()
        {
            // No catch here; GetGlobalEmoteURLs adds the error handling.
            return await TwitchApi.GetGlobalEmotes().ConfigureAwait(false);
        }
        public async Task<List<string>> GetGlobalEmoteURLs()
        {
            
            try
            {
                var ges = await GetGlobalEmotes().ConfigureAwait(false);
                var retList = new List<string>();
                // A null result or empty Data gives an empty list rather than null.
                if (ges != null && ges.Data.Count > 0)
                {
                    // Each emote builds its image URL from the response's shared Template, so one
                    // template serves every entry.
                    var formattedURL = ges.Template;
                    for (var count = 0; count < ges.Data.Count; count++)
                    {
                        retList.Add(ges.Data[count].GetImageUrl(formattedURL));
                    }
                }
                return retList;
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
            return new List<string>();
        }
        public async Task<ChannelEmotes> GetChannelEmotes(string loginId)
        {
            return await TwitchApi.GetChannelEmotesByLoginID(loginId).ConfigureAwait(false);
        }
        /// <summary>
        /// Same flow as GetGlobalEmoteURLs but for one channel's emotes, selected by loginId.
        /// </summary>
        public async Task<List<string>> GetChannelEmoteURLs(string loginId)
        {
            try
            {
                var ges = await GetChannelEmotes(loginId).ConfigureAwait(false);
                var retList = new List<string>();
                if (ges != null && ges.Data.Count > 0)
                {
                    var formattedURL = ges.Template;
                    for (var count = 0; count < ges.Data.Count; count++)
                    {
                        retList.Add(ges.Data[count].GetImageUrl(formattedURL));
                    }
                }
                return retList;
            }
            catch (Exception e)
            {
                // On any failure, including a null Data, the error is reported and an empty list
                // is returned.
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
            return new List<string>();
        }

        #endregion

        /// <summary>
        /// Keys comes from the static import of ChatSettings.Format; keyon and keyoff are handed
        /// unchanged to its constructor.
        /// </summary>
        public async Task SetChatSettings(Keys keyon, Keys keyoff)
        {
            try
            {
                // The built Format is the full update body sent to UpdateChatSettings; failures
                // are reported through OnError.
                var format = new TwitchAPIs.ChatSettings.Format(keyon, keyoff);
                await TwitchApi.UpdateChatSettings(format).ConfigureAwait(false);
            }
            catch(Exception e)
            {
                OnError?.Invoke(this, new PPEErrorArgs() { Code = PPEError.ErrorCode.APIError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }
        #endregion
        #endregion
    }
}
