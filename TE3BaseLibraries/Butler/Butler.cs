/*
 * Collects the stream's activity records and current chatters into a template text, keeps local
 * copies of the channel point rewards and custom power-ups fetched through tanuki, and runs queued
 * trigger lines one at a time. Reward changes go through tanuki; the reward it returns replaces
 * the matching entry in ChannelPoints and ChannelPointEditables, and CPUpdateEvent then announces
 * it. AddQueue adds trigger lines and CheckTimer starts DoDeQueue, which takes one line per step,
 * waits out the postpone window with InternalTimer, and awaits lines that hold a PrisaVoOperation.
 * Postponing and Canceling are deadlines shared by AddDelay, AddCancelTime and the queue. The
 * DoOperationTest overloads build a Void trigger line that ignores cooldown and combo, and run it
 * directly as a manual preview.
 */
using ZennoFen.TwitchAPIs.ChannelPointRewards;
using ZennoFen.TwitchAPIs.CustomPowerUp;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using NGettext;

namespace TE3BaseLibraries.Butler
{
    public partial class Butler
    {
        #region variables
        //ActivityInfo
        private CPRInfo cPRInfo;
        private CheerInfo cheerInfo;
        private RaidInfo raidInfo;
        private SubSCInfo subSCInfo;
        /// <summary>
        /// Rendered by GetActivityTextSubSCV2 with the exclusion list applied, and cleared by
        /// ResetActivities; this is the sub record that GetActivityTextFromTemplate uses.
        /// </summary>
        private SubSCInfoV2 subSCInfoV2;
        /// <summary>
        /// Rendered without the exclusion list, so excluded users still appear in the follow
        /// section.
        /// </summary>
        private FollowInfo followInfo;
        //Queue
        private System.Timers.Timer InternalTimer;
        /// <summary>
        /// Twitch API client used for reward lists, reward edits, custom power-ups and the chat
        /// client's user list.
        /// </summary>
        public ZennoFen.IntegratedTwitchAPI tanuki;
        /// <summary>
        /// Its TE3WSS receives the button label list built by UpdateRegisterdButtonList.
        /// </summary>
        public BriroVia.CalbetiaSan kitsune;
        public TE3AllSettings TE3Settings;
        public TE3TriggerLineSettings Triggers;
        /// <summary>
        /// Supplies the settings, the chat user data list, the trigger lines, the main Twitch
        /// account and the custom user groups used throughout.
        /// </summary>
        public TE3RootSettings root;

        private bool _MainAccountValidated = false;
        private bool _SubAccountValidated = false;
        private int _MainAccountExpiresIn;
        private int _SubAccountExpiresIn;
        /// <summary>
        /// Set while DoDeQueue awaits a line that holds a PrisaVoOperation. CheckTimer reads it so
        /// that a line added during that wait does not start a second drain; the running loop picks
        /// the line up when the wait ends. It is volatile because a thread-pool continuation writes
        /// it and the thread calling AddQueue reads it.
        /// </summary>
        private volatile bool _AwaitingQueuedOperation = false;
        #endregion
        /// <summary>
        /// Rebuilds exclusionList from the exclusion setting, one login name per line. CRLF and
        /// lone CR become LF first, so every line ending splits the same way. Blank lines are
        /// skipped, and names are lower-cased to match the lower-cased lookups in
        /// GetActivityChatUser. For example, "Bot1\r\n\r\nbot2" gives bot1 and bot2. A null or
        /// empty setting leaves the list empty.
        /// </summary>
        public void MakeExclusionList()
        {
            var EList = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Strings.SaveActivitiesExclusionList);
            // Cleared first, so repeated calls do not keep names that were removed from the
            // setting.
            exclusionList.Clear();
            if (!string.IsNullOrEmpty(EList))
            {
                var nodes = EList.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
                foreach (var node in nodes)
                {
                    if (!string.IsNullOrEmpty(node))
                    {
                        exclusionList.Add(node.ToLower());
                    }
                }

            }
        }
        #region ActivityLog

        /// <summary>
        /// Clears the channel point, cheer, raid, V2 sub and follow records that
        /// GetActivityTextFromTemplate renders.
        /// </summary>
        public void ResetActivities()
        {
            cPRInfo.Reset();
            cheerInfo.Reset();
            raidInfo.Reset();
            subSCInfoV2.Reset();
            followInfo.Reset();
        }

        /// <summary>
        /// Lists every user in the chat client's user info, one per line through SearchNick,
        /// skipping users whose lower-cased login is in exclusionList. The exclusion list must
        /// already have been built by MakeExclusionList, as GetActivityTextFromTemplate does.
        /// </summary>
        public string GetActivityChatUser()
        {
            // Returns an empty string when chat is not running. GetActivityTextFromTemplate then
            // removes the chatter section.
            if (tanuki.IrcClient != null && tanuki.IrcClient.Booted)
            {
                var objList = tanuki.IrcClient.ChatUsersInfo.Values;
                var builder = new StringBuilder();
                builder.Clear();
                foreach (var obj in objList)
                {
                    if (!exclusionList.Contains(obj.LoginName.ToLower()))
                        builder.AppendLine(SearchNick(obj.LoginName));
                }
                // AppendLine leaves a newline after the last user as well.
                return builder.ToString();
            }
            else return "";
        }

        /// <summary>
        /// Wraps a user's shown name in the configured prefix and suffix. An empty login gives
        /// anonymousUserName. A login found with SearchFromUserID gives that entry's nickname. Any
        /// other login falls back to the login itself: with prefix "[" and suffix "]", an unknown
        /// login abc becomes "[abc]".
        /// </summary>
        private string SearchNick(string loginID)
        {
            if (loginID == "")
                return saveActivityPrefix + anonymousUserName + saveActivitySuffix;

            TE3TwitchChatUserData tuser = root.te3ChatUserDataList.SearchFromUserID(loginID);
            if (tuser == null)
                return saveActivityPrefix + loginID + saveActivitySuffix;
            return saveActivityPrefix + tuser.GetNickName + saveActivitySuffix;
        }

        /// <summary>
        /// Fills a template with the current chatters and activity lists. The prefix, suffix and
        /// exclusion list are reloaded from the settings first, because SearchNick and the ToString
        /// calls below read them. Each section whose list is empty is removed with its pattern,
        /// then each header pattern is replaced by its list.
        /// </summary>
        public string GetActivityTextFromTemplate(string templateText)
        {
            saveActivityPrefix = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Strings.SaveActivitiesPrefix);
            saveActivitySuffix = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Strings.SaveActivitiesSuffix);
            MakeExclusionList();
            var userlist = GetActivityChatUser();
            var cheerlist = GetActivityTextCheer();
            var raidlist = GetActivityTextRaid();
            var subsclist = GetActivityTextSubSCV2();
            var cplist = GetActivityTextCPR();
            var followlist = GetActivityTextFollow();
            string result = templateText;

            // Empty sections are removed before any header is substituted, so both passes work on
            // the same untouched template.
            if (string.IsNullOrEmpty(userlist))
                result = cUserListReg.Replace(result, "");
            if (string.IsNullOrEmpty(cheerlist))
                result = cCheerUserListReg.Replace(result, "");
            if (string.IsNullOrEmpty(raidlist))
                result = cRaidUserListReg.Replace(result, "");
            if (string.IsNullOrEmpty(subsclist))
                result = cSubSCUserListReg.Replace(result, "");
            if (string.IsNullOrEmpty(cplist))
                result = cCPUserListReg.Replace(result, "");
            if (string.IsNullOrEmpty(followlist))
                result = cFollowListReg.Replace(result, "");

            result = cUserListHeaderReg.Replace(result, userlist);
            result = cCheerUserListHeaderReg.Replace(result, cheerlist);
            result = cRaidUserListHeaderReg.Replace(result, raidlist);
            result = cSubSCUserListHeaderReg.Replace(result, subsclist);
            result = cCPUserListHeaderReg.Replace(result, cplist);
            result = cFollowListHeaderReg.Replace(result, followlist);
            // Strips any marker text still left after the substitutions, whether or not its
            // section was used.
            return result.Replace("!CHAT_USER?", "").Replace("!CHEER_USER?", "").Replace("!RAID_USER?", "").Replace("!SUBSC_USER?", "").Replace("!CP_USER?", "").Replace("!FOLLOW_USER?", "");
        }

        /// <summary>
        /// Filters with whatever exclusionList MakeExclusionList last built; called alone, it does
        /// not reload the list.
        /// </summary>
        public string GetActivityTextCPR()
        {
            return cPRInfo.ToString(exclusionList);
        }

        public string GetActivityTextCheer()
        {
            return cheerInfo.ToString(exclusionList);
        }
        public string GetActivityTextRaid()
        {
            return raidInfo.ToString(exclusionList);
        }
        /// <summary>
        /// Renders the older subSCInfo record with no exclusion filter; the template uses the V2
        /// record instead.
        /// </summary>
        public string GetActivityTextSubSC()
        {
            return subSCInfo.ToString();
        }
        public string GetActivityTextSubSCV2()
        {
            return subSCInfoV2.ToString(exclusionList);
        }

        /// <summary>
        /// No exclusion list is passed, so follow entries are never filtered.
        /// </summary>
        public string GetActivityTextFollow()
        {
            return followInfo.ToString();
        }
        #endregion

        /// <summary>
        /// Raised by UpdateSingleChannelPointReward with the updated reward, after both local lists
        /// have been patched.
        /// </summary>
        public event CPUpdateHandler CPUpdateEvent;

        /// <summary>
        /// Replaces ChannelPointEditables with the rewards that GetRewardList(true) returns, and
        /// does nothing when the main account is not validated. The fetch runs outside the lock and
        /// only the clear-and-fill runs under it, so code that locks the same list, such as
        /// UpdateSingleChannelPointReward, never sees it half filled.
        /// </summary>
        public async Task GetManagableChannelPointList()
        {
            if (MainAccountValidated)
            {
                var list = await tanuki.GetRewardList(true).ConfigureAwait(false);
                lock(ChannelPointEditables)
                {
                    ChannelPointEditables.Clear();
                    foreach (var item in list)
                    {
                        ChannelPointEditables.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes ChannelPoints from GetRewardList(false), then refreshes the editable list, and
        /// returns how many rewards were stored. For example, 5 fetched rewards give 5. A result of
        /// -1 means the main account was not validated and nothing was fetched. An exception from
        /// either fetch reaches the caller, after any list that was already replaced.
        /// </summary>
        public async Task<int> GetChannelPointList()
        {
            if (MainAccountValidated)
            {
                int count = 0;
                var list = await tanuki.GetRewardList(false).ConfigureAwait(false);
                lock (ChannelPoints)
                {
                    ChannelPoints.Clear();
                    foreach (var item in list)
                    {
                        ChannelPoints.Add(item);
                        count++;
                    }
                }
                //CPManagable
                await GetManagableChannelPointList().ConfigureAwait(false);
                return count;
            }
            return -1;
        }

        /// <summary>
        /// Follows the same pattern for custom power-ups: replaces CustomPowerUps under its lock
        /// and returns the count, or -1 without a validated main account.
        /// </summary>
        public async Task<int> GetCustomPowerUpList()
        {
            if (MainAccountValidated)
            {
                int count = 0;
                var list = await tanuki.GetCustomPowerUpList().ConfigureAwait(false);

                lock (CustomPowerUps)
                {
                    CustomPowerUps.Clear();
                    foreach (var item in list)
                    {
                        CustomPowerUps.Add(item);
                        count++;
                    }
                }
                return count;
            }
            return -1;
        }

        #region CPSwitchs

        /// <summary>
        /// Replaces the first entry with the same Id in each local list, then broadcasts. A reward
        /// missing from a list is not added to it. The two locks are taken one after the other,
        /// never nested, and the event is raised after both are released, so handlers run without
        /// either lock held.
        /// </summary>
        public void UpdateSingleChannelPointReward(RewardLine reward)
        {
            //CPList
            lock (ChannelPoints)
            {
                for (int i = 0; i < ChannelPoints.Count; i++)
                {
                    if (ChannelPoints[i].Id == reward.Id)
                    {
                        ChannelPoints[i] = reward;
                        break;
                    }
                }
            }
            //CPManagable
            lock (ChannelPointEditables)
            {
                for (int i = 0; i < ChannelPointEditables.Count; i++)
                {
                    if (ChannelPointEditables[i].Id == reward.Id)
                    {
                        ChannelPointEditables[i] = reward;
                        break;
                    }
                }
            }
            //BroadCast
            CPUpdateEvent?.Invoke(this, reward);
        }


        /// <summary>
        /// Each switch method sends the change through tanuki. Only when a reward comes back is
        /// that returned reward written into the local lists. A null result leaves the lists
        /// unchanged and is passed on to the caller.
        /// </summary>
        public async Task<RewardLine> ChannelPointSwitchOn(RewardLine reward)
        {
            var result = await tanuki.SwitchOnChannelPointReward(reward).ConfigureAwait(false);
            if (result != null)
                UpdateSingleChannelPointReward(result);
            return result;
        }
        public async Task<RewardLine> ChannelPointSwitchOff(RewardLine reward)
        {
            var result = await tanuki.SwitchOffChannelPointReward(reward).ConfigureAwait(false);
            if (result != null)
                UpdateSingleChannelPointReward(result);
            return result;
        }
        public async Task<RewardLine> ChannelPointPause(RewardLine reward)
        {
            var result = await tanuki.PauseRedemptionChannelPointReward(reward).ConfigureAwait(false);
            if (result != null)
                UpdateSingleChannelPointReward(result);
            return result;
        }
        public async Task<RewardLine> ChannelPointResume(RewardLine reward)
        {
            var result = await tanuki.ResumeRedemptionChannelPointReward(reward).ConfigureAwait(false);
            if (result != null)
                UpdateSingleChannelPointReward(result);
            return result;
        }
        /// <summary>
        /// cost goes to tanuki unchanged; the stored cost changes only through the reward that
        /// tanuki returns.
        /// </summary>
        public async Task<RewardLine> ChannelPointCostModify(RewardLine reward, int cost)
        {
            var result = await tanuki.CostChangeChannelPointReward(reward, cost).ConfigureAwait(false);
            if (result != null)
                UpdateSingleChannelPointReward(result);
            return result;
        }
        /// <summary>
        /// The returned reward is not written into the local lists or broadcast; the lists show the
        /// change only after the next GetChannelPointList.
        /// </summary>
        public async Task<RewardLine> ChannelPointUpdate(RewardLineForUpdate reward)
        {
            var result = await tanuki.UpdateChannelPointReward(reward).ConfigureAwait(false);
            return result;
        }
        /// <summary>
        /// The deleted reward stays in both local lists until the next GetChannelPointList.
        /// </summary>
        public async Task ChannelPointDelete(RewardLine reward)
        {
            await tanuki.DeleteChannelPointReward(reward).ConfigureAwait(false);
        }
        #endregion

        /// <summary>
        /// Collects the labels of the enabled triggers marked as buttons, across every event type,
        /// and drops duplicates. For example, labels A and B under one event and A under another
        /// give A and B. The same list is then stored as RegisteredButtonList and handed to
        /// kitsune's TE3WSS.
        /// </summary>
        public void UpdateRegisterdButtonList()
        {
            List<string> result = new List<string>();
            foreach (var list in root.Triggers.twitchEventTriggers.Values)
            {
                result.AddRange(
                        list
                        .Where(x => x.IsListedAsButton && x.Trigger.IsEnabled)
                        .Select(x => x.TriggerLabel)
                        .ToList());
            }
            result = result.Distinct().ToList();
            this.RegisteredButtonList = result;
            kitsune.TE3WSS.TECommands = result;
        }

        #region Postpone&Cancel

        /// <summary>
        /// True while the cancel deadline lies in the future; AddQueue drops new lines during that
        /// window.
        /// </summary>
        bool IsCanceling { get { return Canceling > DateTime.Now; } }

        /// <summary>
        /// True while the postpone deadline lies in the future; DoDeQueue holds the queue during
        /// that time.
        /// </summary>
        bool IsPostponing { get { return Postponing > DateTime.Now; } }

        /// <summary>
        /// Milliseconds left until the postpone deadline, with a floor of 1 because a timer
        /// interval must be positive. A deadline 2.5 s away gives 2500; one that has just passed
        /// gives 1.
        /// </summary>
        double WaitingMilSec
        {
            get
            {
                double result = (Postponing - DateTime.Now).TotalMilliseconds;
                return result > 0 ? result : 1;
            }
        }
        /// <summary>
        /// DoDeQueue switches the timer off on entry, so each elapse resumes draining once.
        /// </summary>
        private void InternalTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            DoDeQueue();
        }

        /// <summary>
        /// Queues the line and starts draining if nothing else is doing so. During a cancel window
        /// the line is dropped without notice.
        /// </summary>
        private void AddQueue(QueueLine line)
        {
            if (!IsCanceling)
            {
                TriggerQueue.Enqueue(line);
                CheckTimer();
            }
        }

        /// <summary>
        /// Drains TriggerQueue one line per call and then calls itself for the next line. The timer
        /// is switched off on entry. While postponing, the timer is re-armed for the remaining time
        /// and this call ends, so InternalTimer_Elapsed resumes the queue later. Because the method
        /// is async void, its caller regains control at the first await, and no Task carries its
        /// exceptions.
        /// </summary>
        private async void DoDeQueue()
        {
            InternalTimer.Enabled = false;

            if(IsPostponing)
            {
                InternalTimer.Interval = WaitingMilSec;
                InternalTimer.Enabled = true;
            }
            else
            {
                // An empty queue ends the recursion. If TryDequeue finds nothing, the recursive
                // call below checks the count again.
                if (TriggerQueue.Count > 0)
                {
                    if (TriggerQueue.TryDequeue(out QueueLine ql))
                    {
                        // The operation list is built once, before the task starts, so the
                        // PrisaVoOperation check and DoOperation work on the same list.
                        var to = GetDoOperationList(ql);

                        bool waiter = CheckPostponeInQueue(to);
                        var aTask = Task.Run(() => { DoOperation(ql, to); });
                        // When the trigger holds a PrisaVoOperation, the loop waits for it to
                        // finish, plus another 150 ms, before taking the next item. A postpone or
                        // cancel window set by that operation is then in place before the next
                        // trigger is checked. Without it, the next trigger would start right away,
                        // alongside this one.
                        if (waiter)
                        {
                            _AwaitingQueuedOperation = true;
                            try
                            {
                                await aTask.ConfigureAwait(false);
                                await Task.Delay(150).ConfigureAwait(false);
                            }
                            finally
                            {
                                _AwaitingQueuedOperation = false;
                            }
                        }
                    }
                    // After an awaited line, this call runs on a thread-pool continuation rather
                    // than on the original caller's thread.
                    DoDeQueue();
                }
            }
        }

        /// <summary>
        /// Returns true at the first operation whose TType is PrisaVoOperation; an empty list gives
        /// false.
        /// </summary>
        private bool CheckPostponeInQueue(List<TE3Operation> to)
        {
            foreach(var item in to)
            {
                if (item.TType == TE3BaseLibraries.Enums.TargetType.PrisaVoOperation)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Starts draining only when no timer wait is pending, no awaited line is running and the
        /// queue holds something. In the other cases the timer elapse, or the running loop's next
        /// recursive call, reaches the new line.
        /// </summary>
        private void CheckTimer()
        {
            if (!InternalTimer.Enabled && !_AwaitingQueuedOperation && TriggerQueue.Count > 0)
                DoDeQueue();
        }


        #endregion

        #region TestDoer

        /// <summary>
        /// Extends the postpone deadline by sec seconds, counting from the later of the current
        /// deadline and now. With 3 s still left, AddDelay(5) leaves 8 s; with no active postpone,
        /// the deadline becomes 5 s from now.
        /// </summary>
        public void AddDelay(int sec)
        {
            Postponing = (Postponing > DateTime.Now ? Postponing : DateTime.Now) + new TimeSpan(0, 0, sec);
        }
        /// <summary>
        /// Extends the cancel deadline in the same way as AddDelay: AddCancelTime(10) with 4 s left
        /// leaves 14 s.
        /// </summary>
        public void AddCancelTime(int sec)
        {
            Canceling = (Canceling > DateTime.Now ? Canceling : DateTime.Now) + new TimeSpan(0, 0, sec);
        }

        /// <summary>
        /// Runs a deep copy of a trigger line once as a manual preview, with cooldown and combo
        /// ignored, anon mode forced and the type set to Void. Changing the copy leaves the stored
        /// trigger as it was. DoOperation is called directly, which bypasses TriggerQueue and the
        /// IsCanceling check in AddQueue.
        /// </summary>
        public void DoOperationTest(TE3SingleTriggerLine trigger)
        {
            var targetTrigger = DeepCopy.From(trigger);
            //クールタイム無視
            targetTrigger.IgnoreCoolTime = true;

            // When the main account has no entry in the chat user data list, a temporary user is
            // built from the account's name and internal ID; it is not added to the list.
            var cData = root.te3ChatUserDataList.SearchFromUserID(root.mainTwitchAccount.UserName);
            if (cData == null)
            {
                cData = new TE3TwitchChatUserData();
                cData.DisplayName = string.Copy(root.mainTwitchAccount.UserName);
                cData.LoginID = string.Copy(root.mainTwitchAccount.UserName);
                cData.InternalID = string.Copy(root.mainTwitchAccount.TwitchInternalID);
            }
            // Only Name, Nick, LoginId and Title are translated, and Title gets the fixed text
            // ManuallyPreview.
            var args = new ArgTranslator()
            { 
                TTarget = TE3BaseLibraries.Enums.TranslationTarget.Name | 
                    TE3BaseLibraries.Enums.TranslationTarget.Nick | 
                    TE3BaseLibraries.Enums.TranslationTarget.LoginId | 
                    TE3BaseLibraries.Enums.TranslationTarget.Title,
                ReplacingList = new Dictionary<string, string>()
                {
                        { TE3BaseLibraries.Enums.TranslationTarget.Name.ToString(), string.Copy(cData.DisplayName) },
                        { TE3BaseLibraries.Enums.TranslationTarget.Nick.ToString(), string.Copy(cData.GetNickName) },
                        { TE3BaseLibraries.Enums.TranslationTarget.LoginId.ToString(), string.Copy(cData.LoginID) },
                        { TE3BaseLibraries.Enums.TranslationTarget.Title.ToString(), "ManuallyPreview" }
                }
            };

            targetTrigger.ForceAnonMode = true;
            targetTrigger.Trigger.TType = TE3BaseLibraries.Enums.Trigger.Type.Void;
            var _ql = new QueueLine
            {
                Trigger = targetTrigger,
                IgnoreCoolTime = true,
                Args = args,
                IgnoreCombo = true
            };
            DoOperation(_ql);
        }

        /// <summary>
        /// Wraps a list of operations in a new Void trigger line with forced anon mode and runs it
        /// like the trigger-line preview. Each operation is deep-copied and given a new
        /// TE3CoolTimer. The preview therefore starts from a fresh cooldown state and leaves the
        /// stored operations' timers alone.
        /// </summary>
        public void DoOperationTest(List<TE3Operation> opes)
        {

            var cData = root.te3ChatUserDataList.SearchFromUserID(root.mainTwitchAccount.UserName);
            if (cData == null)
            {
                cData = new TE3TwitchChatUserData();
                cData.DisplayName = string.Copy(root.mainTwitchAccount.UserName);
                cData.LoginID = string.Copy(root.mainTwitchAccount.UserName);
                cData.InternalID = string.Copy(root.mainTwitchAccount.TwitchInternalID);
            }

            //true control anon
            var targetTrigger = new TE3SingleTriggerLine() { ForceAnonMode = true };
            targetTrigger.Trigger = new TE3TwitchTrigger() { TType = TE3BaseLibraries.Enums.Trigger.Type.Void };
            foreach (var item in opes)
            {
                var ownTE3Op = DeepCopy.From(item);
                ownTE3Op.Te3CoolTimer = new TE3CoolTimer();
                targetTrigger.TOps.Add(ownTE3Op);
            }
            targetTrigger.IgnoreCoolTime = true;
            var args = new ArgTranslator()
            {
                TTarget = TE3BaseLibraries.Enums.TranslationTarget.Name |
                    TE3BaseLibraries.Enums.TranslationTarget.Nick |
                    TE3BaseLibraries.Enums.TranslationTarget.LoginId |
                    TE3BaseLibraries.Enums.TranslationTarget.Title,
                ReplacingList = new Dictionary<string, string>()
                {
                        { TE3BaseLibraries.Enums.TranslationTarget.Name.ToString(), string.Copy(cData.DisplayName) },
                        { TE3BaseLibraries.Enums.TranslationTarget.Nick.ToString(), string.Copy(cData.GetNickName) },
                        { TE3BaseLibraries.Enums.TranslationTarget.LoginId.ToString(), string.Copy(cData.LoginID) },
                        { TE3BaseLibraries.Enums.TranslationTarget.Title.ToString(), "ManuallyPreview" }
                }
            };
            var _ql = new QueueLine
            {
                Trigger = targetTrigger,
                IgnoreCoolTime = true,
                Args = args,
                IgnoreCombo = true
            };
            DoOperation(_ql);
        }

        /// <summary>
        /// Single-operation form of the list preview, with the same copy, fresh cooldown timer,
        /// forced anon mode and preview arguments.
        /// </summary>
        public void DoOperationTest(TE3Operation ope)
        {
            var ownTE3Op = DeepCopy.From(ope);
            ownTE3Op.Te3CoolTimer = new TE3CoolTimer();

            var cData = root.te3ChatUserDataList.SearchFromUserID(root.mainTwitchAccount.UserName);
            if (cData == null)
            {
                cData = new TE3TwitchChatUserData();
                cData.DisplayName = string.Copy(root.mainTwitchAccount.UserName);
                cData.LoginID = string.Copy(root.mainTwitchAccount.UserName);
                cData.InternalID = string.Copy(root.mainTwitchAccount.TwitchInternalID);
            }

            //true control anon
            var targetTrigger = new TE3SingleTriggerLine() { ForceAnonMode = true };
            targetTrigger.Trigger = new TE3TwitchTrigger() { TType = TE3BaseLibraries.Enums.Trigger.Type.Void };
            targetTrigger.TOps.Add(ownTE3Op);
            targetTrigger.IgnoreCoolTime = true;
            var args = new ArgTranslator() 
            { 
                TTarget = TE3BaseLibraries.Enums.TranslationTarget.Name | 
                    TE3BaseLibraries.Enums.TranslationTarget.Nick | 
                    TE3BaseLibraries.Enums.TranslationTarget.LoginId | 
                    TE3BaseLibraries.Enums.TranslationTarget.Title,
                ReplacingList = new Dictionary<string, string>()
                {
                        { TE3BaseLibraries.Enums.TranslationTarget.Name.ToString(), string.Copy(cData.DisplayName) },
                        { TE3BaseLibraries.Enums.TranslationTarget.Nick.ToString(), string.Copy(cData.GetNickName) },
                        { TE3BaseLibraries.Enums.TranslationTarget.LoginId.ToString(), string.Copy(cData.LoginID) },
                        { TE3BaseLibraries.Enums.TranslationTarget.Title.ToString(), "ManuallyPreview" }
                }
            };
            var _ql = new QueueLine
            {
                Trigger = targetTrigger,
                IgnoreCoolTime = true,
                Args = args,
                IgnoreCombo = true
            };
            DoOperation(_ql);
        }

        #endregion

        /// <summary>
        /// Chooses which of the queued line's operations run. The trigger types listed below call
        /// GetOperationsAnon with no user data. Every other type passes the line's UserData and
        /// root.customUserGroup to GetOperations.
        /// </summary>
        private List<TE3Operation> GetDoOperationList(QueueLine ql)
        {
            List<TE3Operation> result;
            switch (ql.Trigger.Trigger.TType)
            {
                case TE3BaseLibraries.Enums.Trigger.Type.AnonSubGift:
                case TE3BaseLibraries.Enums.Trigger.Type.AnonReSubGift:
                case TE3BaseLibraries.Enums.Trigger.Type.SpecTime:
                case TE3BaseLibraries.Enums.Trigger.Type.AdBreakBegin:
                case TE3BaseLibraries.Enums.Trigger.Type.PollBegin:
                case TE3BaseLibraries.Enums.Trigger.Type.PollProgress:
                case TE3BaseLibraries.Enums.Trigger.Type.PollEnd:
                case TE3BaseLibraries.Enums.Trigger.Type.PredictionBegin:
                case TE3BaseLibraries.Enums.Trigger.Type.PredictionProgress:
                case TE3BaseLibraries.Enums.Trigger.Type.PredictionLock:
                case TE3BaseLibraries.Enums.Trigger.Type.PredictionEnd:
                case TE3BaseLibraries.Enums.Trigger.Type.StreamOnline:
                case TE3BaseLibraries.Enums.Trigger.Type.StreamOffline:
                case TE3BaseLibraries.Enums.Trigger.Type.HypeBegin:
                case TE3BaseLibraries.Enums.Trigger.Type.HypeProgress:
                case TE3BaseLibraries.Enums.Trigger.Type.HypeEnd:
                case TE3BaseLibraries.Enums.Trigger.Type.GoalBegin:
                case TE3BaseLibraries.Enums.Trigger.Type.GoalProgress:
                case TE3BaseLibraries.Enums.Trigger.Type.GoalEnd:
                    result = ql.Trigger.GetOperationsAnon();
                    break;

                default:
                    result = ql.Trigger.GetOperations(ql.UserData, root.customUserGroup);
                    break;
            }
            return result;
        }

    }
}
