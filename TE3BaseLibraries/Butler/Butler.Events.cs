/*
 * Turns incoming chat-client and EventSub-client events into zero or more queued trigger runs for
 * the partial Butler class. Each handler first raises OnChatLogUpdate. It then resolves the sender
 * in root.te3ChatUserDataList, creating and adding an entry when none is found; the chat handlers
 * do this only once a trigger matches. Most EventSub handlers also record the event in cheerInfo,
 * cPRInfo or subSCInfoV2 before checking IsCanceling, so logging and statistics continue while
 * queuing is cancelled. When not cancelling, a handler asks Triggers.SearchTriggers for the
 * event's Type, orders the matches by ascending Priority and passes one QueueLine per match to
 * AddQueue, with an ArgTranslator mapping placeholder names to this event's values.
 */
using System.Collections.Generic;
using System.Linq;
using TE3BaseLibraries.Enums;
using TE3BaseLibraries.Enums.Trigger;

namespace TE3BaseLibraries.Butler
{
    public partial class Butler
    {
        /// <summary>
        /// Runs when the chat client reports a rainbow-eclipse animated message; the log entry is
        /// raised with Type.Chat, so the chat log shows it as an ordinary message, while trigger
        /// lookup uses Type.AnimatedMessageRainbowEclipse.
        /// </summary>
        private void IrcClient_OnAnimatedMessageRainbowEclipse(object sender, ZennoFen.IRC.EventArgData e)
        {
            // The log notification is raised before the IsCanceling check, so the chat log keeps
            // updating while queuing is cancelled.
            this.OnChatLogUpdate?.Invoke(this, new ChatLogNotifier { TriggerType = Type.Chat, UserName = string.Copy(e.UserName), Message = string.Copy(e.Message), Option = "" });
            if (this.IsCanceling)
            {
                return;
            }
            // The message text is the only match condition passed to SearchTriggers for this type.
            var tri = this.Triggers.SearchTriggers(Type.AnimatedMessageRainbowEclipse, new List<string> { string.Copy(e.Message) });
            // OrderBy is ascending and stable, so a trigger with Priority 1 is queued before one
            // with Priority 5, and equal priorities keep the order SearchTriggers returned; ToList
            // fixes that order before any AddQueue call.
            foreach (var trigger in tri.OrderBy(x => x.Priority).ToList())
            {
                // The sender is looked up inside the loop, so a sender whose message matches no
                // trigger is never added to the user list by this handler.
                var userData = this.root.te3ChatUserDataList.SearchFromUserID(e.UserID);
                if (userData == null)
                {
                    // For chat events the client's UserID is stored as LoginID, the same value
                    // handed to SearchFromUserID above, and InternalID comes from the event's
                    // InternalID.
                    userData = new TE3TwitchChatUserData { DisplayName = string.Copy(e.UserName), LoginID = string.Copy(e.UserID), InternalID = string.Copy(e.InternalID) };
                    this.root.te3ChatUserDataList.AddUserData(userData);
                }

                // TTarget flags the placeholders this line may substitute, and ReplacingList
                // supplies each one's value keyed by the enum member's name (for example "Name"
                // maps to the display name); Comment gets the message text and RawMessage gets
                // e.RawText.
                var que = new QueueLine
                {
                    UserData = userData,
                    Trigger = trigger,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Comment | TranslationTarget.RawMessage | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
                            { TranslationTarget.Comment.ToString(), string.Copy(e.Message) },
                            { TranslationTarget.RawMessage.ToString(), string.Copy(e.RawText) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) },
                        }
                    }
                };
                // One QueueLine is enqueued per matching trigger, so two matches for one message
                // produce two queued lines sharing the same user entry.
                this.AddQueue(que);
            }
        }

        /// <summary>
        /// Same flow as the rainbow-eclipse handler, differing only in the trigger Type searched;
        /// the log entry is likewise raised as Type.Chat.
        /// </summary>
        private void IrcClient_OnAnimatedMessageCosmicAbyss(object sender, ZennoFen.IRC.EventArgData e)
        {
            this.OnChatLogUpdate?.Invoke(this, new ChatLogNotifier { TriggerType = Type.Chat, UserName = string.Copy(e.UserName), Message = string.Copy(e.Message), Option = "" });
            if (this.IsCanceling)
            {
                return;
            }
            var tri = this.Triggers.SearchTriggers(Type.AnimatedMessageCosmicAbyss, new List<string> { string.Copy(e.Message) });
            foreach (var trigger in tri.OrderBy(x => x.Priority).ToList())
            {
                var userData = this.root.te3ChatUserDataList.SearchFromUserID(e.UserID);
                if (userData == null)
                {
                    userData = new TE3TwitchChatUserData { DisplayName = string.Copy(e.UserName), LoginID = string.Copy(e.UserID), InternalID = string.Copy(e.InternalID) };
                    this.root.te3ChatUserDataList.AddUserData(userData);
                }

                var que = new QueueLine
                {
                    UserData = userData,
                    Trigger = trigger,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Comment | TranslationTarget.RawMessage | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
                            { TranslationTarget.Comment.ToString(), string.Copy(e.Message) },
                            { TranslationTarget.RawMessage.ToString(), string.Copy(e.RawText) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) },
                        }
                    }
                };
                this.AddQueue(que);
            }
        }

        /// <summary>
        /// Handles chat commands: the leading '!' is removed, and both the command name and its
        /// argument text are used for matching and substitution.
        /// </summary>
        private void IrcClient_OnChatCommandRecieve(object sender, ZennoFen.IRC.EventArgData e)
        {
            var message = e.Message;
            // Only a single leading '!' is stripped: "!dice" becomes "dice", while a message
            // without the prefix is used as is.
            if (message[0] == '!')
            {
                message = message.Substring(1);
            }

            var opMess = e.OptionalMessage;
            // When the command carries no argument text, opMess falls back to the command name, so
            // for "!dice" with no argument both conditions passed to SearchTriggers are "dice" and
            // the Comment placeholder also gets "dice".
            if (opMess == null || opMess.Length == 0)
            {
                opMess = message;
            }

            // The log shows the stripped command name as the message and the raw OptionalMessage,
            // not the fallback, as the option, with null shown as an empty string.
            this.OnChatLogUpdate?.Invoke(this, new ChatLogNotifier { TriggerType = Type.Chat, UserName = string.Copy(e.UserName), Message = string.Copy(message), Option = string.Copy(e.OptionalMessage ?? string.Empty) });

            if (this.IsCanceling)
            {
                return;
            }

            // Two conditions are passed for Type.Command, in this order: the command name, then
            // the argument text or its fallback.
            var tri = this.Triggers.SearchTriggers(Type.Command, new List<string> { string.Copy(message), string.Copy(opMess) });
            foreach (var trigger in tri.OrderBy(x => x.Priority).ToList())
            {
                var userData = this.root.te3ChatUserDataList.SearchFromUserID(e.UserID);
                if (userData == null)
                {
                    userData = new TE3TwitchChatUserData { DisplayName = string.Copy(e.UserName), LoginID = string.Copy(e.UserID), InternalID = string.Copy(e.InternalID) };
                    this.root.te3ChatUserDataList.AddUserData(userData);
                }

                // Unlike the animated-message handlers, Title carries the command name and Comment
                // the argument text, and no RawMessage entry is provided.
                var que = new QueueLine
                {
                    UserData = userData,
                    Trigger = trigger,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Comment | TranslationTarget.Title | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
                            { TranslationTarget.Comment.ToString(), string.Copy(opMess) },
                            { TranslationTarget.Title.ToString(), string.Copy(message) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) },
                        }
                    }
                };
                this.AddQueue(que);
            }
        }

        /// <summary>
        /// Handles a watch-streak notice from the chat client; the streak value is read from the
        /// message's msg-param-value tag.
        /// </summary>
        private void IrcClient_OnTwitchWatchStreak(object sender, ZennoFen.IRC.EventArgData e)
        {
            // num stays a string here: it is logged as the option, passed straight to
            // SearchTriggers and substituted as Number without being parsed.
            var num = e.SearchTags("msg-param-value");
            this.OnChatLogUpdate?.Invoke(this, new ChatLogNotifier { TriggerType = Type.WatchStreak, UserName = string.Copy(e.UserName), Message = "", Option = string.Copy(num) });

            if (this.IsCanceling)
            {
                return;
            }


            // The EventSub handlers parse their number to int before searching, but this search
            // receives the tag text itself.
            var tri = this.Triggers.SearchTriggers(Type.WatchStreak, num);
            foreach (var trigger in tri.OrderBy(x => x.Priority).ToList())
            {
                var userData = this.root.te3ChatUserDataList.SearchFromUserID(e.UserID);
                if (userData == null)
                {
                    userData = new TE3TwitchChatUserData { DisplayName = string.Copy(e.UserName), LoginID = string.Copy(e.UserID), InternalID = string.Copy(e.InternalID) };
                    this.root.te3ChatUserDataList.AddUserData(userData);
                }

                // This handler exposes the widest set of chat placeholders: the user's names and
                // IDs, the attached message as Comment, e.RawText as RawMessage and the streak
                // value as Number.
                var que = new QueueLine
                {
                    UserData = userData,
                    Trigger = trigger,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Number | TranslationTarget.Comment | TranslationTarget.RawMessage | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
                            { TranslationTarget.Comment.ToString(), string.Copy(e.Message) },
                            { TranslationTarget.RawMessage.ToString(), string.Copy(e.RawText) },
                            { TranslationTarget.Number.ToString(), string.Copy(num) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) }
                        }
                    }
                };
                this.AddQueue(que);
            }
        }

        /// <summary>
        /// Handles a received shout-out from the EventSub client; the user entry is resolved before
        /// the cancel check, so a new sender is added to the list even while queuing is cancelled.
        /// </summary>
        private void Es_OnShoutOutReceived(ZennoFen.EventSub.ESEventArg e)
        {
            this.OnChatLogUpdate?.Invoke(this, new ChatLogNotifier { TriggerType = Type.ShoutOutReceived, UserName = string.Copy(e.UserName), Option = string.Copy(e.Number) });
            // EventSub handlers look users up by UserLogin and store the event's UserId as
            // InternalID, whereas the chat handlers key on the chat client's UserID.
            var userData = this.root.te3ChatUserDataList.SearchFromUserID(e.UserLogin);
            if (userData == null)
            {
                userData = new TE3TwitchChatUserData { DisplayName = string.Copy(e.UserName), LoginID = string.Copy(e.UserLogin), InternalID = string.Copy(e.UserId) };
                this.root.te3ChatUserDataList.AddUserData(userData);
            }

            var num = 0;
            // int.TryParse leaves num at 0 when Number is not an integer: "12" gives 12, while ""
            // or "abc" gives 0. The parsed value only drives trigger matching; the Number
            // placeholder receives the original string.
            int.TryParse(e.Number, out num);

            if (this.IsCanceling)
            {
                return;
            }


            // The integer count is the match condition here, rather than a list of strings.
            var tri = this.Triggers.SearchTriggers(Type.ShoutOutReceived, num);
            foreach (var trigger in tri.OrderBy(x => x.Priority).ToList())
            {
                var que = new QueueLine
                {
                    UserData = userData,
                    Trigger = trigger,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Number | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
                            { TranslationTarget.Number.ToString(), string.Copy(e.Number) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) }
                        }
                    }
                };
                this.AddQueue(que);
            }
        }

        /// <summary>
        /// Handles a custom power-up event: the parsed Number is recorded against the user in
        /// cheerInfo, then triggers are matched on the event's Id, Title and Input.
        /// </summary>
        private void Es_OnCustomPowerUp(ZennoFen.EventSub.ESEventArg e)
        {
            var num = 0;
            int.TryParse(e.Number, out num);
            this.OnChatLogUpdate?.Invoke(this, new ChatLogNotifier { TriggerType = Type.CustomPowerUp, UserName = string.Copy(e.UserName), Message = string.Copy(e.Title), Option = string.Copy(e.Input) });

            var userData = this.root.te3ChatUserDataList.SearchFromUserID(e.UserLogin);
            if (userData == null)
            {
                userData = new TE3TwitchChatUserData { DisplayName = string.Copy(e.UserName), LoginID = string.Copy(e.UserLogin), InternalID = string.Copy(e.UserId) };
                this.root.te3ChatUserDataList.AddUserData(userData);
            }

            // Recording happens before the IsCanceling check, so totals keep accumulating while
            // queuing is cancelled; a non-numeric Number adds 0.
            this.cheerInfo.AddCheer(userData.LoginID, num);

            if (this.IsCanceling)
            {
                return;
            }


            // Conditions are passed in the order Id, Title, Input.
            var triList = this.Triggers.SearchTriggers(Type.CustomPowerUp, new List<string> { string.Copy(e.Id), string.Copy(e.Title), string.Copy(e.Input) });
            var ls = triList.OrderBy(x => x.Priority).ToList();
            // An existing entry with no display name is filled from the event before any QueueLine
            // is built, so the Name placeholder uses the event's name instead of an empty value;
            // an entry created just above already has e.UserName.
            if (string.IsNullOrEmpty(userData.DisplayName) && !string.IsNullOrEmpty(e.UserName))
            {
                userData.DisplayName = e.UserName;
            }

            foreach (var trigger in ls)
            {
                var que = new QueueLine
                {
                    UserData = userData,
                    Trigger = trigger,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Number | TranslationTarget.Comment | TranslationTarget.Title | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
                            { TranslationTarget.Comment.ToString(), string.Copy(e.Input) },
                            { TranslationTarget.Title.ToString(), string.Copy(e.Title) },
                            { TranslationTarget.Number.ToString(), string.Copy(e.Number) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) }
                        }
                    }
                };
                this.AddQueue(que);
            }
        }

        /// <summary>
        /// Handles a channel point redemption. Unlike the other handlers, it first drops any event
        /// whose UniqueId IsDuplicatedRedemption reports, so a repeated delivery is neither logged,
        /// recorded nor queued.
        /// </summary>
        private void EventSubClient_OnChannelPointRedemption(ZennoFen.EventSub.ESEventArg e)
        {
            if (this.IsDuplicatedRedemption(e.UniqueId))
            {
                return;
            }

            this.OnChatLogUpdate?.Invoke(this, new ChatLogNotifier { TriggerType = Type.Reward, UserName = string.Copy(e.UserName), Message = string.Copy(e.Title), Option = string.Copy(e.Input) });

            var userData = this.root.te3ChatUserDataList.SearchFromUserID(e.UserLogin);
            if (userData == null)
            {
                userData = new TE3TwitchChatUserData { DisplayName = string.Copy(e.UserName), LoginID = string.Copy(e.UserLogin), InternalID = string.Copy(e.UserId) };
                this.root.te3ChatUserDataList.AddUserData(userData);
            }

            // The reward title, input and redeemer are recorded in cPRInfo before the cancel
            // check, so redemptions are counted even when nothing is queued.
            this.cPRInfo.AddCP(e.Title, e.Input, userData.LoginID);

            if (this.IsCanceling)
            {
                return;
            }


            // As with power-ups, the conditions are the reward Id, its Title and the user's Input,
            // in that order.
            var triList = this.Triggers.SearchTriggers(Type.Reward, new List<string> { string.Copy(e.Id), string.Copy(e.Title), string.Copy(e.Input) });
            var ls = triList.OrderBy(x => x.Priority).ToList();
            if (string.IsNullOrEmpty(userData.DisplayName) && !string.IsNullOrEmpty(e.UserName))
            {
                userData.DisplayName = e.UserName;
            }

            foreach (var trigger in ls)
            {
                // This handler alone supplies the CPID placeholder (the reward's Id) and the
                // RedeemID placeholder (the redemption's UniqueId), alongside Title and the user's
                // input as Comment.
                var que = new QueueLine
                {
                    UserData = userData,
                    Trigger = trigger,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Comment | TranslationTarget.CPID | TranslationTarget.RedeemID | TranslationTarget.Title | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
                            { TranslationTarget.Comment.ToString(), string.Copy(e.Input) },
                            { TranslationTarget.Title.ToString(), string.Copy(e.Title) },
                            { TranslationTarget.CPID.ToString(), string.Copy(e.Id) },
                            { TranslationTarget.RedeemID.ToString(), string.Copy(e.UniqueId) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) }
                        }
                    }
                };
                this.AddQueue(que);
            }
        }

        /// <summary>
        /// Only gift subscriptions (IsGift true) are processed. The recipient is logged as SubGift,
        /// recorded with the tier and matched against SubGift triggers; any other subscribe event
        /// has no effect in this method.
        /// </summary>
        private void EventSubClient_OnSubscribe(ZennoFen.EventSub.ESEventArg e)
        {
            if (e.IsGift)
            {
                // The tier goes into the log's message field and the option is left empty.
                this.OnChatLogUpdate?.Invoke(this, new ChatLogNotifier { TriggerType = Type.SubGift, UserName = string.Copy(e.UserName), Message = string.Copy(e.Tier), Option = string.Empty });

                var userData = this.root.te3ChatUserDataList.SearchFromUserID(e.UserLogin);
                if (userData == null)
                {
                    userData = new TE3TwitchChatUserData { DisplayName = string.Copy(e.UserName), LoginID = string.Copy(e.UserLogin), InternalID = string.Copy(e.UserId) };
                    this.root.te3ChatUserDataList.AddUserData(userData);
                }

                // The recipient's tier is recorded before the cancel check, so it is counted even
                // when nothing is queued.
                this.subSCInfoV2.AddReceivedSubsc(userData.LoginID, e.Tier);

                if (this.IsCanceling)
                {
                    return;
                }


                // SubGift triggers are searched with null conditions, only the type. Comment is
                // set to an empty string because no message is taken from this event.
                foreach (var trigger in this.Triggers.SearchTriggers(Type.SubGift, null).OrderBy(x => x.Priority).ToList())
                {
                    var que = new QueueLine
                    {
                        UserData = userData,
                        Trigger = trigger,
                        Args = new ArgTranslator
                        {
                            TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Comment | TranslationTarget.Title | TranslationTarget.InternalID,
                            ReplacingList = new Dictionary<string, string>
                            {
                                { TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
                                { TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
                                { TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
                                { TranslationTarget.Comment.ToString(), string.Empty },
                                { TranslationTarget.Title.ToString(), string.Copy(e.Tier) },
                                { TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) }
                            }
                        }
                    };
                    this.AddQueue(que);
                }
            }
        }

        /// <summary>
        /// Handles the gift sender's side: the gifted count from Number and the tier are recorded
        /// in subSCInfoV2, and triggers are matched on the parsed count.
        /// </summary>
        private void EventSubClient_OnSubscribeGift(ZennoFen.EventSub.ESEventArg e)
        {
            this.OnChatLogUpdate?.Invoke(this, new ChatLogNotifier { TriggerType = Type.SubGiftSender, UserName = string.Copy(e.UserName), Message = string.Copy(e.Tier), Option = string.Copy(e.Number) });

            var userData = this.root.te3ChatUserDataList.SearchFromUserID(e.UserLogin);
            if (userData == null)
            {
                userData = new TE3TwitchChatUserData { DisplayName = string.Copy(e.UserName), LoginID = string.Copy(e.UserLogin), InternalID = string.Copy(e.UserId) };
                this.root.te3ChatUserDataList.AddUserData(userData);
            }

            var num = 0;
            // A count such as "5" parses to 5 and is used both for AddSubGift and SearchTriggers;
            // a non-numeric value gives 0 for both, while the Number placeholder still gets the
            // raw string.
            int.TryParse(e.Number, out num);

            this.subSCInfoV2.AddSubGift(userData.LoginID, num, e.Tier);

            if (this.IsCanceling)
            {
                return;
            }


            foreach (var trigger in this.Triggers.SearchTriggers(Type.SubGiftSender, num).OrderBy(x => x.Priority).ToList())
            {
                var que = new QueueLine
                {
                    UserData = userData,
                    Trigger = trigger,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Number | TranslationTarget.Comment | TranslationTarget.Title | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
                            { TranslationTarget.Comment.ToString(), string.Empty },
                            { TranslationTarget.Title.ToString(), string.Copy(e.Tier) },
                            { TranslationTarget.Number.ToString(), string.Copy(e.Number) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) }
                        }
                    }
                };
                this.AddQueue(que);
            }
        }

        /// <summary>
        /// Handles a subscription message: the tier is logged as the message and the subscriber's
        /// text as the option.
        /// </summary>
        private void EventSubClient_OnSubscribeMessage(ZennoFen.EventSub.ESEventArg e)
        {
            this.OnChatLogUpdate?.Invoke(this, new ChatLogNotifier { TriggerType = Type.Subscribe, UserName = string.Copy(e.UserName), Message = string.Copy(e.Tier), Option = string.Copy(e.Message) });

            var userData = this.root.te3ChatUserDataList.SearchFromUserID(e.UserLogin);
            if (userData == null)
            {
                userData = new TE3TwitchChatUserData { DisplayName = string.Copy(e.UserName), LoginID = string.Copy(e.UserLogin), InternalID = string.Copy(e.UserId) };
                this.root.te3ChatUserDataList.AddUserData(userData);
            }

            // The self-subscription and its tier are recorded before the cancel check, so they are
            // counted even when nothing is queued.
            this.subSCInfoV2.AddSelfSubsc(userData.LoginID, e.Tier);

            if (this.IsCanceling)
            {
                return;
            }


            // As with SubGift, Subscribe triggers are searched with null conditions. The
            // subscriber's message becomes Comment, the tier Title, and the raw Number string
            // Number.
            foreach (var trigger in this.Triggers.SearchTriggers(Type.Subscribe, null).OrderBy(x => x.Priority).ToList())
            {
                var que = new QueueLine
                {
                    UserData = userData,
                    Trigger = trigger,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Number | TranslationTarget.Comment | TranslationTarget.Title | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
                            { TranslationTarget.Comment.ToString(), string.Copy(e.Message) },
                            { TranslationTarget.Title.ToString(), string.Copy(e.Tier) },
                            { TranslationTarget.Number.ToString(), string.Copy(e.Number) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) }
                        }
                    }
                };
                this.AddQueue(que);
            }
        }
    }
}
