/*
 * Turns Twitch EventSub events, commands from the local websocket server and channel-point
 * redemptions into queued trigger work, and reports errors from the helper clients.
 * EventSubEventRegister attaches this class's handlers to an EventSub client. The tanuki and
 * kitsune error handlers wrap each error in an OCErrorArg and raise OnOCError, and token events
 * are passed on through OnAuthTokenGot. Commands go through TE3ManuallyInvoke and redemptions
 * through PubSubClient_OnChannelPointRedeemed. Both look up matching triggers, build a replacement
 * dictionary keyed by TranslationTarget names, and hand one QueueLine per trigger to AddQueue.
 * Both paths stop queuing once IsCanceling is set.
 */
using BriroVia;
using BriroVia.TE3WS;
using ZennoFen;
using ZennoFen.EventSub;
using ZennoFen.PUBSUB;
using ZennoFen.TwitchAuthServer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TE3BaseLibraries.Enums;

namespace TE3BaseLibraries.Butler
{
    public partial class Butler
    {
        /// <summary>
        /// Every line adds a delegate, so calling this twice on the same client makes each handler
        /// run twice per event.
        /// </summary>
        private void EventSubEventRegister(ZennoFen.EventSub.Client es)
        {
            es.OnNewFollower += EventSubClient_OnNewFollower;
            es.OnShoutOutReceived += Es_OnShoutOutReceived;
            es.OnAdBreak += EventSubClient_OnAdBreak;
            es.OnPollBegin += EventSubClient_OnPollBegin;
            es.OnPollProgress += EventSubClient_OnPollProgress;
            es.OnPollEnd += EventSubClient_OnPollEnd;
            es.OnPredictionBegin += EventSubClient_OnPredictionBegin;
            es.OnPredictionProgress += EventSubClient_OnPredictionProgress;
            es.OnPredictionLock += EventSubClient_OnPredictionLock;
            es.OnPredictionEnd += EventSubClient_OnPredictionEnd;
            es.OnStreamOnline += EventSubClient_OnStreamOnline;
            es.OnStreamOffline += EventSubClient_OnStreamOffline;
            es.OnCelebration += EventSubClient_OnCelebration;
            es.OnSubModeMessage += EventSubClient_OnSubModeMessage;
            es.OnRandomEmoteUnlock += EventSubClient_OnRandomEmoteUnlock;
            es.OnChosenEmoteUnlock += EventSubClient_OnChosenEmoteUnlock;
            es.OnModifiedEmoteUnlock += EventSubClient_OnModifiedEmoteUnlock;
            es.OnChannelPointRedemption += EventSubClient_OnChannelPointRedemption;
            es.OnCustomPowerUp += Es_OnCustomPowerUp;
            es.OnHypeBegin += EventSubClient_OnHypeBegin;
            es.OnHypeProgress += EventSubClient_OnHypeProgress;
            es.OnHypeEnd += EventSubClient_OnHypeEnd;
            es.OnGoalBegin += EventSubClient_OnGoalBegin;
            es.OnGoalProgress += EventSubClient_OnGoalProgress;
            es.OnGoalEnd += EventSubClient_OnGoalEnd;
            es.OnSubscribe += EventSubClient_OnSubscribe;
            es.OnSubscribeMessage += EventSubClient_OnSubscribeMessage;
            es.OnSubscribeGiftSending += EventSubClient_OnSubscribeGift;
            es.OnBitsCombo += EventSubClient_OnBitsCombo;
        }
        /// <summary>
        /// The main token is always checked, and the sub token only when the UsingSubAccount
        /// setting is on. If that setting is off, the sub-account fields keep whatever values they
        /// already had.
        /// </summary>
        public async Task CheckValidations()
        {
                // The integer result is stored as the expiry value. The Validated flag is read
                // from tanuki only after the awaited check finishes, so it reflects that check.
                // Because of ConfigureAwait(false), these fields may be written from a thread-pool
                // thread.
                int res = await this.tanuki.IsTokenValid().ConfigureAwait(false);
                this._MainAccountExpiresIn = res;
                this._MainAccountValidated = this.tanuki.MainTokenValid;
                if (TE3Settings.GetSettings(Root.Bools.UsingSubAccount))
                {
                    res = await this.tanuki.IsSubTokenValid().ConfigureAwait(false);
                    this._SubAccountExpiresIn = res;
                    this._SubAccountValidated = this.tanuki.SubTokenValid;
                }

        }
        /// <summary>
        /// The window-title request runs as a fire-and-forget task. Exceptions thrown inside that
        /// task are not caught by this try block, so only a synchronous failure while starting the
        /// task or in BootService becomes a Generic OnOCError.
        /// </summary>
        public void SetUp()
        {
            try
            {
                _ = Task.Run(async () =>
                  {
                      // The null check runs when the task runs, not when SetUp is called.
                      if (kitsune != null)
                          _ = await kitsune.ProOpeC.GetWindowTitleList().ConfigureAwait(false);
                  });
                BootService(Root.Service.SpecTimer);
            }
            catch (Exception ex)
            {
                OCErrorArg ocerr = new OCErrorArg()
                {
                    Code = OCErrorCode.Generic,
                    Message = ex.Message,
                    StackTrace = ex.StackTrace
                };
                OnOCError?.Invoke(this, ocerr);
            }
        }
        private bool IsDuplicatedRedemption(string redemptionID)
        {

            return false;
        }

        /// <summary>
        /// The message joins the error code's name and text with a space: code Timeout with message
        /// "lost" becomes "Timeout lost". The original sender is forwarded, not this Butler.
        /// </summary>
        private void Tanuki_OnError(object sender, PPEErrorArgs e)
        {
            OCErrorArg ocerr = new OCErrorArg()
            {
                Code = OCErrorCode.FromTanuki,
                Message = $"{e.Code.ToString()} {e.Message}",
                StackTrace = e.StackTrace
            };
            OnOCError?.Invoke(sender, ocerr);
        }
        /// <summary>
        /// Only ProOpeC_Fatal is raised as FatalKitsune. Every other kitsune code is raised as
        /// FromKitsune with the same message format.
        /// </summary>
        private void Kitsune_OnOINError(object sender, OINErrorArgs e)
        {
            if (e.Code == CalbetiaErrorCode.ProOpeC_Fatal)
            {
                OCErrorArg ocerr = new OCErrorArg()
                {
                    Code = OCErrorCode.FatalKitsune,
                    Message = $"{e.Code.ToString()} {e.Message}",
                    StackTrace = e.StackTrace
                };
                OnOCError?.Invoke(sender, ocerr);
                return;
            }
            else
            {
                OCErrorArg ocerr = new OCErrorArg()
                {
                    Code = OCErrorCode.FromKitsune,
                    Message = $"{e.Code.ToString()} {e.Message}",
                    StackTrace = e.StackTrace
                };
                OnOCError?.Invoke(sender, ocerr);
            }
            return;
        }
        /// <summary>
        /// The sender and token argument are passed on unchanged.
        /// </summary>
        private void TAServer_OnTokenGot(object sender, TokenEventArg e)
        {
            OnAuthTokenGot?.Invoke(sender, e);
            return;
        }
        /// <summary>
        /// Commands from the websocket server take the same path as a manual call.
        /// </summary>
        private void TE3WSS_OnCommandRecieved(object sender, CommandNotifier e)
        {
            this.TE3ManuallyInvoke(e);
        }
        public void TE3ManuallyInvoke(CommandNotifier e)
        {
            // While canceling, commands are dropped rather than deferred.
            if (IsCanceling)
                return;
            string commandName = e.CommandName;
            // A null or empty command name matches nothing and queues nothing.
            if (commandName == null || commandName == "")
                return;
            // Every trigger whose name matches is queued in the order the search returns them,
            // with no priority sort, unlike the redemption path.
            var f = Triggers.SearchTriggersByName(commandName);
            foreach (TE3SingleTriggerLine trigger in f)
            {
                // The main account's user name is used as the lookup key. If no record is found, a
                // fresh one is built for this command but is not added to the shared list.
                TE3TwitchChatUserData userdata = root.te3ChatUserDataList.SearchFromUserID(root.mainTwitchAccount.UserName);
                if (userdata == null)
                {
                    userdata = new TE3TwitchChatUserData
                    {
                        DisplayName = string.Copy(root.mainTwitchAccount.UserName),
                        LoginID = string.Copy(root.mainTwitchAccount.UserName),
                        InternalID = string.Copy(root.mainTwitchAccount.TwitchInternalID)
                    };
                }
                // These flags mark the default placeholders; options below can add more.
                TranslationTarget TE3CommandConnect =
                    TranslationTarget.Name |
                    TranslationTarget.Nick |
                    TranslationTarget.LoginId |
                    TranslationTarget.Title |
                    TranslationTarget.InternalID;
                // Keys are enum member names such as "Name" or "Title". Title carries the command
                // name.
                var RepList = new Dictionary<string, string>
                    {
                        { TranslationTarget.Name.ToString(), string.Copy(userdata.DisplayName)},
                        { TranslationTarget.Nick.ToString(), string.Copy(userdata.GetNickName)},
                        { TranslationTarget.LoginId.ToString(), string.Copy(userdata.LoginID)},
                        { TranslationTarget.Title.ToString(), string.Copy(commandName) },
                        { TranslationTarget.InternalID.ToString(), string.Copy(userdata.InternalID) }
                    };
                // An option key that names a TranslationTarget overrides or adds a value. An
                // option "Title"="Hi" replaces the command name, while "Comment"="x" adds a new
                // entry and ORs Comment into the flags. Unknown keys are ignored.
                foreach (string key in e.Options.Keys)
                {
                    // This overload is case-sensitive, so "title" is ignored. It also parses
                    // numeric strings and comma lists such as "Name, Nick".
                    if (Enum.TryParse(key, out TranslationTarget flag))
                    {
                        // This rejects parsed values that are not a single defined member, such as
                        // "999" or most comma combinations, so they change neither the flags nor
                        // the list.
                        if (Enum.IsDefined(typeof(TranslationTarget), flag))
                        {
                            TE3CommandConnect |= flag;
                            if (RepList.ContainsKey(flag.ToString()))
                            {
                                RepList[flag.ToString()] = e.Options[key];
                            }
                            else
                            {
                                RepList.Add(flag.ToString(), e.Options[key]);
                            }
                        }
                    }
                }
                // One QueueLine is built per matching trigger. Every QueueLine shares the same
                // user record, while each gets its own flag value and dictionary.
                QueueLine ql = new QueueLine()
                {
                    UserData = userdata,
                    // A shallow copy takes the anonymous and no-cooldown flags, so the stored
                    // trigger keeps its own for chat and other events.
                    Trigger = new TE3SingleTriggerLine { TriggerLabel = trigger.TriggerLabel, Trigger = trigger.Trigger, TOps = trigger.TOps, Priority = trigger.Priority, ForceAnonMode = true, IgnoreCoolTime = true },
                    Args = new ArgTranslator()
                    {
                        TTarget = TE3CommandConnect,
                        ReplacingList = RepList
                    }
                };
                this.AddQueue(ql);
            }
        }
        private void PubSubClient_OnChannelPointRedeemed(object sender, ChannelPoint e)
        {
            if (!this.IsDuplicatedRedemption(e.Analyzed.Data.Redemption.Id))
            {
                // The chat log is raised before the cancel check, so redemptions are still logged
                // while canceling.
                OnChatLogUpdate?.Invoke(this, new ChatLogNotifier
                {
                    TriggerType = Trigger.Type.Reward,
                    UserName = string.Copy(e.Analyzed.Data.Redemption.User.DisplayName),
                    Message = string.Copy(e.Analyzed.Data.Redemption.Reward.Title),
                    Option = string.Copy(e.Analyzed.Data.Redemption.UserInput)
                });
                // Redeeming users are looked up by login name. A missing user is added to the
                // shared list, so later events find the same record.
                TE3TwitchChatUserData userdata = root.te3ChatUserDataList.SearchFromUserID(e.Analyzed.Data.Redemption.User.Login);
                if (userdata == null)
                {
                    userdata = new TE3TwitchChatUserData
                    {
                        DisplayName = string.Copy(e.Analyzed.Data.Redemption.User.DisplayName),//DisplayName
                        LoginID = string.Copy(e.Analyzed.Data.Redemption.User.Login),//LoginID
                        InternalID = string.Copy(e.Analyzed.Data.Redemption.User.Id)//InternalID
                    };
                    root.te3ChatUserDataList.AddUserData(userdata);

                }

                // The redemption is recorded before the cancel check, so it is recorded even when
                // no triggers are queued.
                cPRInfo.AddCP(
                    e.Analyzed.Data.Redemption.Reward.Title,
                    e.Analyzed.Data.Redemption.UserInput,
                    userdata.LoginID);
                if (IsCanceling)
                    return;


                // Reward id, reward title and the user's input are all offered as match keys, so a
                // trigger can be tied to any of them.
                var found = Triggers.SearchTriggers(
                    Trigger.Type.Reward, new List<string>
                    {
                                             string.Copy(e.Analyzed.Data.Redemption.Reward.Id),
                                             string.Copy(e.Analyzed.Data.Redemption.Reward.Title),
                                             string.Copy(e.Analyzed.Data.Redemption.UserInput)
                    }
                    );
                // Triggers are queued in ascending Priority, so a trigger with priority 1 is
                // queued before one with priority 5. OrderBy is stable, so equal priorities keep
                // the search order.
                found.OrderBy(x => x.Priority).ToList().ForEach(trigger =>
                {
                    // Unlike commands, redemptions fill Comment with the user's typed input and
                    // Title with the reward title, and the stored trigger is queued as is.
                    QueueLine ql = new QueueLine()
                    {
                        UserData = userdata,
                        Trigger = trigger,
                        Args = new ArgTranslator()
                        {
                            TTarget =
                        TranslationTarget.Name |
                        TranslationTarget.Nick |
                        TranslationTarget.LoginId |
                        TranslationTarget.Comment |
                        TranslationTarget.Title,
                            ReplacingList = new Dictionary<string, string>
                            {
                                { TranslationTarget.Name.ToString(), string.Copy(userdata.DisplayName)},
                                { TranslationTarget.Nick.ToString(), string.Copy(userdata.GetNickName)},
                                { TranslationTarget.LoginId.ToString(), string.Copy(userdata.LoginID)},
                                { TranslationTarget.Comment.ToString(), string.Copy(e.Analyzed.Data.Redemption.UserInput)},
                                { TranslationTarget.Title.ToString(), string.Copy(e.Analyzed.Data.Redemption.Reward.Title) }
                            }
                        }
                    };
                    this.AddQueue(ql);
                });
            }
            return;
        }
    }
}
