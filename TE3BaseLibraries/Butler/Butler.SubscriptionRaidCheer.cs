/*
 * Turns subscription, gift, raid and cheer notifications into chat-log entries, tally updates and
 * queued trigger actions for the Butler. Subscription events arrive already parsed in
 * Subscription.Analyzed. Raids and cheers are read from IRC message tags through SearchTags. Each
 * handler follows the same order: raise OnChatLogUpdate, look up the user in
 * root.te3ChatUserDataList and build a record if none is found, record the event in subSCInfo,
 * raidInfo or cheerInfo, and then, unless IsCanceling is set, add one QueueLine per matching
 * trigger through AddQueue. Logging and tallying still happen while canceling; only the queueing
 * is skipped.
 */
using NGettext;
using ZennoFen.IRC;
using ZennoFen.PUBSUB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using TE3BaseLibraries.Enums;

namespace TE3BaseLibraries.Butler
{
    /// <summary>
    /// 先約順にやらせたほうがよいやつ
    /// ・GIFTたくさんSUB
    /// ・RAID
    /// ・CHEER
    /// </summary>
    public partial class Butler
    {
        /// <summary>
        /// Dispatches on the parsed event type. Every recognized branch logs, resolves users,
        /// tallies and queues. An unrecognized type only raises OnOCError and returns, so it
        /// changes no user list or tally.
        /// </summary>
        private void PubSubClient_OnSubscribed(object sender, Subscription e)
        {
            // The six handled cases fall into three pairs: Sub/Resub (self subscriptions),
            // SubGift/ReSubGift (named gifter plus recipient) and AnonSubGift/AnonReSubGift
            // (recipient only). Within a pair, only the trigger type used for logging and
            // searching differs.
            switch (e.Analyzed.EventType)
            {
                // A first-time subscription by the viewer themself; the subscriber is both the
                // logged user and the queued user.
                case Subsc.EventType.Sub:
                    //Management
                    {
                        // The log entry carries the display name, the tier text in Message and the
                        // subscriber's own message text in Option. It is raised before any user
                        // lookup, so it is logged even when the handler later returns early.
                        OnChatLogUpdate?.Invoke(this, new ChatLogNotifier()
                        {
                            TriggerType = TE3BaseLibraries.Enums.Trigger.Type.Subscribe,
                            UserName = string.Copy(e.Analyzed.DisplayName),
                            Message = string.Copy(e.Analyzed.SubTier),
                            Option = string.Copy(e.Analyzed.SubMessage.Message)
                        });
                    }

                    // The lookup key is the login name (UserName), not the numeric UserId. A
                    // record built below stores the login as LoginID and the numeric id as
                    // InternalID, so a later event from the same login finds it.
                    TE3TwitchChatUserData te3userSC = root.te3ChatUserDataList.SearchFromUserID(e.Analyzed.UserName);
                    if (te3userSC == null)
                    {
                        te3userSC = new TE3TwitchChatUserData()
                        {
                            DisplayName = string.Copy(e.Analyzed.DisplayName),
                            LoginID = string.Copy(e.Analyzed.UserName),
                            InternalID = string.Copy(e.Analyzed.UserId),
                        };
                        // Adding the new record to the shared list keeps the nickname and record
                        // for future events; the same object is then used for the tally and the
                        // queue.
                        root.te3ChatUserDataList.AddUserData(te3userSC);
                    }

                    // The tally is keyed by LoginID. It is updated before the cancel check, so
                    // subscriptions are counted even while queueing is suspended.
                    subSCInfo.AddSelfSubsc(te3userSC.LoginID, e.Analyzed.SubTier);

                    // Returning here skips only trigger queueing; the log entry, user registration
                    // and tally above have already taken effect.
                    if (IsCanceling)
                    {
                        return;
                    }

                    // OrderBy sorts triggers by ascending Priority and keeps their search order
                    // when priorities are equal. ToList materializes that order before the first
                    // AddQueue call, so lower Priority values are queued first.
                    foreach(var eventChat in Triggers.SearchTriggers(TE3BaseLibraries.Enums.Trigger.Type.Subscribe).OrderBy(x => x.Priority).ToList())
                    {
                        // TTarget is a bitwise OR of the placeholders this line may substitute.
                        // Each ReplacingList key is the matching enum member name produced by
                        // ToString. Number here is the cumulative month count as text, e.g. 7
                        // becomes "7". Comment is the subscriber's message and Title is the plan
                        // name.
                        var q = new QueueLine()
                        {
                            UserData = te3userSC,
                            Trigger = eventChat,
                            Args = new ArgTranslator()
                            {
                                TTarget = TranslationTarget.Name|
                                 TranslationTarget.Nick|
                                 TranslationTarget.LoginId|
                                 TranslationTarget.Number|
                                 TranslationTarget.Comment |
                                 TranslationTarget.Title,

                                ReplacingList = new Dictionary<string, string>()
                                {
                                    { TranslationTarget.Name.ToString(), string.Copy(te3userSC.DisplayName)},
                                    { TranslationTarget.Nick.ToString() , string.Copy(te3userSC.GetNickName)},
                                    { TranslationTarget.LoginId.ToString(), string.Copy(te3userSC.LoginID)},
                                    { TranslationTarget.Comment.ToString(), string.Copy(e.Analyzed.SubMessage.Message)},
                                    { TranslationTarget.Title.ToString(), string.Copy(e.Analyzed.SubPlanName)},
                                    { TranslationTarget.Number.ToString() , string.Copy(e.Analyzed.CumulativeMonths.ToString())},
                                }
                            }
                        };

                        AddQueue(q);
                    }

                    break;
                // A resubscription is handled exactly like Sub, except that it uses the ReSub
                // trigger type for both the log entry and the trigger search.
                case Subsc.EventType.Resub:
                    {
                        //Management
                        {
                            OnChatLogUpdate?.Invoke(this, new ChatLogNotifier()
                            {
                                TriggerType = TE3BaseLibraries.Enums.Trigger.Type.ReSub,
                                UserName = string.Copy(e.Analyzed.DisplayName),
                                Message = string.Copy(e.Analyzed.SubTier),
                                Option = string.Copy(e.Analyzed.SubMessage.Message)
                            });
                        }
                        {
                            // The extra braces scope te3user to this case, so its name cannot
                            // clash with the locals of other case sections that share the switch
                            // scope.
                            TE3TwitchChatUserData te3user = root.te3ChatUserDataList.SearchFromUserID(e.Analyzed.UserName);
                            if (te3user == null)
                            {
                                te3user = new TE3TwitchChatUserData()
                                {
                                    DisplayName = string.Copy(e.Analyzed.DisplayName),
                                    LoginID = string.Copy(e.Analyzed.UserName),
                                    InternalID = string.Copy(e.Analyzed.UserId),
                                };
                                root.te3ChatUserDataList.AddUserData(te3user);
                            }

                            // Resubscriptions go into the same self-subscription tally as first
                            // subscriptions, with the tier as reported.
                            subSCInfo.AddSelfSubsc(te3user.LoginID, e.Analyzed.SubTier);

                            if (IsCanceling)
                            {
                                return;
                            }

                            // Only ReSub triggers are searched, so a trigger set up for Subscribe
                            // does not fire on a resubscription.
                            foreach (var eventChat in Triggers.SearchTriggers(TE3BaseLibraries.Enums.Trigger.Type.ReSub).OrderBy(x => x.Priority).ToList())
                            {
                                var q = new QueueLine()
                                {
                                    UserData = te3user,
                                    Trigger = eventChat,
                                    Args = new ArgTranslator()
                                    {
                                        TTarget = TranslationTarget.Name |
                                                    TranslationTarget.Nick |
                                                    TranslationTarget.LoginId |
                                                    TranslationTarget.Number |
                                                    TranslationTarget.Comment |
                                                    TranslationTarget.Title,

                                        ReplacingList = new Dictionary<string, string>()
                                        {
                                    { TranslationTarget.Name.ToString(), string.Copy(te3user.DisplayName)},
                                    { TranslationTarget.Nick.ToString() , string.Copy(te3user.GetNickName)},
                                    { TranslationTarget.LoginId.ToString(), string.Copy(te3user.LoginID)},
                                    { TranslationTarget.Comment.ToString(), string.Copy(e.Analyzed.SubMessage.Message)},
                                    { TranslationTarget.Title.ToString(), string.Copy(e.Analyzed.SubPlanName)},
                                    { TranslationTarget.Number.ToString() , string.Copy(e.Analyzed.CumulativeMonths.ToString())},
                                        }
                                    }
                                };

                                AddQueue(q);
                            }
                        }

                    }
                    break;
                // A gift from a named viewer to a recipient. Two users are resolved, the gifter
                // from the UserName fields and the recipient from the Recipient fields.
                case Subsc.EventType.SubGift:
                    {
                        // For gifts, Option holds the recipient's display name instead of a
                        // message, and UserName is the gifter.
                        OnChatLogUpdate?.Invoke(this, new ChatLogNotifier()
                        {
                            TriggerType = TE3BaseLibraries.Enums.Trigger.Type.SubGift,
                            UserName = string.Copy(e.Analyzed.DisplayName),
                            Message = string.Copy(e.Analyzed.SubTier),
                            Option = string.Copy(e.Analyzed.RecipientDisplayName)
                        });
                    }

                    // The gifter is looked up and registered in the same way as a self subscriber,
                    // keyed by login name.
                    TE3TwitchChatUserData te3userSENDER = root.te3ChatUserDataList.SearchFromUserID(e.Analyzed.UserName);
                    if (te3userSENDER == null)
                    {
                        te3userSENDER = new TE3TwitchChatUserData()
                        {
                            DisplayName = string.Copy(e.Analyzed.DisplayName),
                            LoginID = string.Copy(e.Analyzed.UserName),
                            InternalID = string.Copy(e.Analyzed.UserId),
                        };
                        root.te3ChatUserDataList.AddUserData(te3userSENDER);
                    }

                    // The recipient is registered separately from the Recipient fields, so a
                    // viewer who was only ever gifted to still gets a record with their own
                    // nickname slot.
                    TE3TwitchChatUserData te3userRECIPIENT = root.te3ChatUserDataList.SearchFromUserID(e.Analyzed.RecipientUserName);
                    if (te3userRECIPIENT == null)
                    {
                        te3userRECIPIENT = new TE3TwitchChatUserData()
                        {
                            DisplayName = string.Copy(e.Analyzed.RecipientDisplayName),
                            LoginID = string.Copy(e.Analyzed.RecipientUserName),
                            InternalID = string.Copy(e.Analyzed.RecipientId),
                        };
                        root.te3ChatUserDataList.AddUserData(te3userRECIPIENT);
                    }

                    // The tally records the gifter and recipient logins together with the tier,
                    // and it runs before the cancel check.
                    subSCInfo.AddSubGift(te3userSENDER.LoginID, te3userRECIPIENT.LoginID, e.Analyzed.SubTier);

                    if (IsCanceling)
                    {
                        return;
                    }

                    // The queued action is attributed to the gifter; the recipient appears only
                    // through the Target placeholders below.
                    foreach (var eventChat in Triggers.SearchTriggers(TE3BaseLibraries.Enums.Trigger.Type.SubGift).OrderBy(x => x.Priority).ToList())
                    {
                        // The gift version adds Target, TargetNick and TargetLoginId, filled from
                        // the recipient record, to the six gifter-side placeholders. Number and
                        // Comment still come from CumulativeMonths and SubMessage of the parsed
                        // event.
                        var q = new QueueLine()
                        {
                            UserData = te3userSENDER,
                            Trigger = eventChat,
                            Args = new ArgTranslator()
                            {
                                TTarget = TranslationTarget.Name |
                                                    TranslationTarget.Nick |
                                                    TranslationTarget.LoginId |
                                                    TranslationTarget.Number |
                                                    TranslationTarget.Comment |
                                                    TranslationTarget.Target |
                                                    TranslationTarget.TargetNick |
                                                    TranslationTarget.TargetLoginId |
                                                    TranslationTarget.Title
                                ,

                                ReplacingList = new Dictionary<string, string>()
                                {
                                    { TranslationTarget.Name.ToString(), string.Copy(te3userSENDER.DisplayName)},
                                    { TranslationTarget.Nick.ToString() , string.Copy(te3userSENDER.GetNickName)},
                                    { TranslationTarget.LoginId.ToString(), string.Copy(te3userSENDER.LoginID)},
                                    { TranslationTarget.Comment.ToString(), string.Copy(e.Analyzed.SubMessage.Message)},
                                    { TranslationTarget.Title.ToString(), string.Copy(e.Analyzed.SubPlanName)},
                                    { TranslationTarget.Number.ToString() , string.Copy(e.Analyzed.CumulativeMonths.ToString())},

                                    { TranslationTarget.Target.ToString()  , string.Copy(te3userRECIPIENT.DisplayName)},
                                    { TranslationTarget.TargetNick.ToString() , string.Copy(te3userRECIPIENT.GetNickName)},
                                    { TranslationTarget.TargetLoginId.ToString() , string.Copy(te3userRECIPIENT.LoginID)},
                                }
                            }
                        };

                        AddQueue(q);
                    }
                    break;
                // A repeat gift mirrors SubGift step for step, using ReSubGift as the trigger type
                // for logging and searching.
                case Subsc.EventType.ReSubGift:
                    {
                        OnChatLogUpdate?.Invoke(this, new ChatLogNotifier()
                        {
                            TriggerType = TE3BaseLibraries.Enums.Trigger.Type.ReSubGift,
                            UserName = string.Copy(e.Analyzed.DisplayName),
                            Message = string.Copy(e.Analyzed.SubTier),
                            Option = string.Copy(e.Analyzed.RecipientDisplayName)
                        });
                    }

                    // The gifter is resolved from the UserName fields, as in SubGift.
                    TE3TwitchChatUserData te3userSENDERRE = root.te3ChatUserDataList.SearchFromUserID(e.Analyzed.UserName);
                    if (te3userSENDERRE == null)
                    {
                        te3userSENDERRE = new TE3TwitchChatUserData()
                        {
                            DisplayName = string.Copy(e.Analyzed.DisplayName),
                            LoginID = string.Copy(e.Analyzed.UserName),
                            InternalID = string.Copy(e.Analyzed.UserId),
                        };
                        root.te3ChatUserDataList.AddUserData(te3userSENDERRE);
                    }

                    // The recipient is resolved from the Recipient fields, as in SubGift.
                    TE3TwitchChatUserData te3userRECIPIENTRE = root.te3ChatUserDataList.SearchFromUserID(e.Analyzed.RecipientUserName);
                    if (te3userRECIPIENTRE == null)
                    {
                        te3userRECIPIENTRE = new TE3TwitchChatUserData()
                        {
                            DisplayName = string.Copy(e.Analyzed.RecipientDisplayName),
                            LoginID = string.Copy(e.Analyzed.RecipientUserName),
                            InternalID = string.Copy(e.Analyzed.RecipientId),
                        };
                        root.te3ChatUserDataList.AddUserData(te3userRECIPIENTRE);
                    }

                    // Repeat gifts are tallied through the same AddSubGift call as first gifts, so
                    // the tally does not tell them apart.
                    subSCInfo.AddSubGift(te3userSENDERRE.LoginID, te3userRECIPIENTRE.LoginID, e.Analyzed.SubTier);

                    if (IsCanceling)
                    {
                        return;
                    }

                    foreach (var eventChat in Triggers.SearchTriggers(TE3BaseLibraries.Enums.Trigger.Type.ReSubGift).OrderBy(x => x.Priority).ToList())
                    {
                        // UserData is the gifter, while the Target placeholders describe the
                        // recipient, the same split as in SubGift.
                        var q = new QueueLine()
                        {
                            UserData = te3userSENDERRE,
                            Trigger = eventChat,
                            Args = new ArgTranslator()
                            {
                                TTarget = TranslationTarget.Name |
                                                    TranslationTarget.Nick |
                                                    TranslationTarget.LoginId |
                                                    TranslationTarget.Number |
                                                    TranslationTarget.Comment |
                                                    TranslationTarget.Target |
                                                    TranslationTarget.TargetNick |
                                                    TranslationTarget.TargetLoginId |
                                                    TranslationTarget.Title
                                ,

                                ReplacingList = new Dictionary<string, string>()
                                {
                                    { TranslationTarget.Name.ToString(), string.Copy(te3userSENDERRE.DisplayName)},
                                    { TranslationTarget.Nick.ToString() , string.Copy(te3userSENDERRE.GetNickName)},
                                    { TranslationTarget.LoginId.ToString(), string.Copy(te3userSENDERRE.LoginID)},
                                    { TranslationTarget.Comment.ToString(), string.Copy(e.Analyzed.SubMessage.Message)},
                                    { TranslationTarget.Title.ToString(), string.Copy(e.Analyzed.SubPlanName)},
                                    { TranslationTarget.Number.ToString() , string.Copy(e.Analyzed.CumulativeMonths.ToString())},

                                    { TranslationTarget.Target.ToString()  , string.Copy(te3userRECIPIENTRE.DisplayName)},
                                    { TranslationTarget.TargetNick.ToString() , string.Copy(te3userRECIPIENTRE.GetNickName)},
                                    { TranslationTarget.TargetLoginId.ToString() , string.Copy(te3userRECIPIENTRE.LoginID)},
                                }
                            }
                        };

                        AddQueue(q);
                    }

                    break;
                // An anonymous gift has no gifter identity, so only the recipient is resolved and
                // stored.
                case Subsc.EventType.AnonSubGift:
                    {
                        // With no gifter, the log names the recipient in UserName and leaves
                        // Option empty, unlike the named gift cases where Option holds the
                        // recipient.
                        OnChatLogUpdate?.Invoke(this, new ChatLogNotifier()
                        {
                            TriggerType = TE3BaseLibraries.Enums.Trigger.Type.AnonSubGift,
                            UserName = string.Copy(e.Analyzed.RecipientDisplayName),
                            Message = string.Copy(e.Analyzed.SubTier),
                            Option = "",
                        });
                    }

                    // This record is looked up and created from the Recipient* fields, so it is the
                    // person who received the gift.
                    TE3TwitchChatUserData te3userANONRECIPIENT = root.te3ChatUserDataList.SearchFromUserID(e.Analyzed.RecipientUserName);
                    if (te3userANONRECIPIENT == null)
                    {
                        te3userANONRECIPIENT = new TE3TwitchChatUserData()
                        {
                            DisplayName = string.Copy(e.Analyzed.RecipientDisplayName),
                            LoginID = string.Copy(e.Analyzed.RecipientUserName),
                            InternalID = string.Copy(e.Analyzed.RecipientId),
                        };
                        root.te3ChatUserDataList.AddUserData(te3userANONRECIPIENT);
                    }

                    // AddAnonSubGift takes only the recipient login and the tier; no gifter is
                    // recorded.
                    subSCInfo.AddAnonSubGift(te3userANONRECIPIENT.LoginID, e.Analyzed.SubTier);

                    if (IsCanceling)
                    {
                        return;
                    }

                    // Only AnonSubGift triggers are searched, so named-gift triggers do not fire
                    // for anonymous gifts.
                    foreach (var eventChat in Triggers.SearchTriggers(TE3BaseLibraries.Enums.Trigger.Type.AnonSubGift).OrderBy(x => x.Priority).ToList())
                    {
                        // UserData is null because no gifter exists. Name, Nick and LoginId are
                        // left out of both TTarget and ReplacingList, so only the recipient
                        // (Target*), months, comment and plan title can be substituted.
                        var q = new QueueLine()
                        {
                            UserData = null,
                            Trigger = eventChat,
                            Args = new ArgTranslator()
                            {
                                TTarget = 
                                                    TranslationTarget.Number |
                                                    TranslationTarget.Comment |
                                                    TranslationTarget.Target |
                                                    TranslationTarget.TargetNick |
                                                    TranslationTarget.TargetLoginId |
                                                    TranslationTarget.Title,

                                ReplacingList = new Dictionary<string, string>()
                                {
                                    { TranslationTarget.Comment.ToString(), string.Copy(e.Analyzed.SubMessage.Message)},
                                    { TranslationTarget.Title.ToString(), string.Copy(e.Analyzed.SubPlanName)},
                                    { TranslationTarget.Number.ToString() , string.Copy(e.Analyzed.CumulativeMonths.ToString())},

                                    { TranslationTarget.Target.ToString()  , string.Copy(te3userANONRECIPIENT.DisplayName)},
                                    { TranslationTarget.TargetNick.ToString() , string.Copy(te3userANONRECIPIENT.GetNickName)},
                                    { TranslationTarget.TargetLoginId.ToString() , string.Copy(te3userANONRECIPIENT.LoginID)},
                                }
                            }

                        };

                        AddQueue(q);
                    }

                    break;
                // The anonymous repeat gift is handled the same way as AnonSubGift, using the
                // AnonReSubGift trigger type.
                case Subsc.EventType.AnonReSubGift:
                    {
                        OnChatLogUpdate?.Invoke(this, new ChatLogNotifier()
                        {
                            TriggerType = TE3BaseLibraries.Enums.Trigger.Type.AnonReSubGift,
                            UserName = string.Copy(e.Analyzed.RecipientDisplayName),
                            Message = string.Copy(e.Analyzed.SubTier),
                            Option = ""
                        });

                    }

                    // The recipient is again the only user resolved.
                    TE3TwitchChatUserData te3userANONRECIPIENTRE = root.te3ChatUserDataList.SearchFromUserID(e.Analyzed.RecipientUserName);
                    if (te3userANONRECIPIENTRE == null)
                    {
                        te3userANONRECIPIENTRE = new TE3TwitchChatUserData()
                        {
                            DisplayName = string.Copy(e.Analyzed.RecipientDisplayName),
                            LoginID = string.Copy(e.Analyzed.RecipientUserName),
                            InternalID = string.Copy(e.Analyzed.RecipientId),
                        };
                        root.te3ChatUserDataList.AddUserData(te3userANONRECIPIENTRE);
                    }

                    // It shares AddAnonSubGift with first anonymous gifts, so the tally treats
                    // both kinds alike.
                    subSCInfo.AddAnonSubGift(te3userANONRECIPIENTRE.LoginID, e.Analyzed.SubTier);

                    if (IsCanceling)
                    {
                        return;
                    }

                    foreach (var eventChat in Triggers.SearchTriggers(TE3BaseLibraries.Enums.Trigger.Type.AnonReSubGift).OrderBy(x => x.Priority).ToList())
                    {
                        // As with AnonSubGift, the queued line has no UserData and carries only
                        // recipient-side and event-level placeholders.
                        var q = new QueueLine()
                        {
                            UserData = null,
                            Trigger = eventChat,
                            Args = new ArgTranslator()
                            {
                                TTarget =
                                                    TranslationTarget.Number |
                                                    TranslationTarget.Comment |
                                                    TranslationTarget.Target |
                                                    TranslationTarget.TargetNick |
                                                    TranslationTarget.TargetLoginId |
                                                    TranslationTarget.Title,

                                ReplacingList = new Dictionary<string, string>()
                                {
                                    { TranslationTarget.Comment.ToString(), string.Copy(e.Analyzed.SubMessage.Message)},
                                    { TranslationTarget.Title.ToString(), string.Copy(e.Analyzed.SubPlanName)},
                                    { TranslationTarget.Number.ToString() , string.Copy(e.Analyzed.CumulativeMonths.ToString())},

                                    { TranslationTarget.Target.ToString()  , string.Copy(te3userANONRECIPIENTRE.DisplayName)},
                                    { TranslationTarget.TargetNick.ToString() , string.Copy(te3userANONRECIPIENTRE.GetNickName)},
                                    { TranslationTarget.TargetLoginId.ToString() , string.Copy(te3userANONRECIPIENTRE.LoginID)},
                                }

                            }

                        };

                        AddQueue(q);
                    }
                    break;
                // Any event type not listed above is reported as a handler error, with the raw
                // PubSub message text placed in StackTrace to aid diagnosis.
                default:
                    OnOCError?.Invoke(this, new OCErrorArg()
                    {
                        Code = TE3BaseLibraries.Enums.OCErrorCode.ButlerEventHandler,
                        Message = "Subscription Parse Error",
                        StackTrace = e.Data.Message,
                    });
                    return;
            }
        }

        /// <summary>
        /// Handles an incoming raid from IRC tags: the raider's login, display name and viewer
        /// count. It logs and tallies the raid, then queues the Raid triggers chosen with the
        /// parsed count.
        /// </summary>
        private void IrcClient_OnTwitchRaidRecieve(object sender, EventArgData e)
        {
            // The viewer count arrives as tag text. rt keeps the raw string for the log and the
            // Number placeholder, while rv holds the parsed integer.
            string rt = e.SearchTags("msg-param-viewerCount");
            int rv = 0;
            // When parsing fails, TryParse leaves rv at 0. For example, "120" gives 120, while an
            // empty or non-numeric tag gives 0, and that 0 is then tallied and used for the
            // trigger search.
            bool rok = int.TryParse(rt, out rv);

            // The raider is identified only by tags, since the raid notice is not sent by the
            // raider's own chat line.
            string loginName = e.SearchTags("msg-param-login");
            string dispName = e.SearchTags("msg-param-displayName");

            // An empty display-name tag falls back to the login name, so the log and the Name
            // placeholder are never blank when the login is present.
            if (dispName == "")
            {
                //Fallback
                dispName = loginName;
            }

            // The raid is tallied by login name with the parsed count, before the cancel check and
            // before any user lookup.
            raidInfo.AddRaid(loginName, rv);

            {
                // The log shows the display name and carries the raw viewer-count text in Option.
                OnChatLogUpdate?.Invoke(this, new ChatLogNotifier()
                {
                    TriggerType = TE3BaseLibraries.Enums.Trigger.Type.Raid,
                    UserName = string.Copy(dispName),
                    Message = "",
                    Option = string.Copy(rt)
                });
            }

            // While canceling, the raid has already been logged and tallied; only the trigger
            // actions are skipped.
            if (IsCanceling)
            {
                return;
            }

            // The parsed viewer count is passed to SearchTriggers together with the type, so the
            // set of Raid triggers returned can depend on the count.
            foreach (var eventChat in Triggers.SearchTriggers(TE3BaseLibraries.Enums.Trigger.Type.Raid, rv).OrderBy(x => x.Priority).ToList())
            {
                // The lookup runs once per matched trigger, inside the loop. When no trigger
                // matches, the raider is never looked up.
                TE3TwitchChatUserData te3user = root.te3ChatUserDataList.SearchFromUserID(loginName);

                if (te3user == null)
                {
                    // An unknown raider gets a temporary record built from the tags and the
                    // message's InternalID. It is not added to root.te3ChatUserDataList, so each
                    // trigger iteration builds a fresh one and no nickname persists.
                    te3user = new TE3TwitchChatUserData() { DisplayName = string.Copy(dispName), LoginID = string.Copy(loginName), InternalID = string.Copy(e.InternalID) };
                }

                // Raid lines expose InternalID instead of Comment or Title. Number is the raw tag
                // text rt, not the parsed rv, so a count of "120" is substituted as "120" exactly
                // as received.
                var q = new QueueLine()
                {
                    UserData = te3user,
                    Trigger = eventChat,
                    Args = new ArgTranslator()
                    {
                        TTarget = TranslationTarget.Name |
                                TranslationTarget.Nick |
                                TranslationTarget.LoginId |
                                TranslationTarget.Number |
                                TranslationTarget.InternalID,

                        ReplacingList = new Dictionary<string, string>()
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(te3user.DisplayName)},
                            { TranslationTarget.Nick.ToString() , string.Copy(te3user.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(te3user.LoginID)},
                            { TranslationTarget.Number.ToString() , string.Copy(rt)},
                            { TranslationTarget.InternalID.ToString() , string.Copy(te3user.InternalID)},
                        }
                    }
                };

                AddQueue(q);
            }
        }

        /// <summary>
        /// Handles bits from an IRC chat message. The amount comes from the bits tag, and the
        /// cheering viewer comes from the message's own user fields.
        /// </summary>
        private void IrcClient_OnTwitchCheerRecieve(object sender, EventArgData e)
        {
            // cheerText keeps the raw tag text for the log and the Number placeholder; cheervl is
            // the parsed amount used for tallying and trigger search.
            string cheerText = e.SearchTags("bits");

            int cheervl = 0;
            // A missing or non-numeric bits tag leaves cheervl at 0. For example, "500" gives 500,
            // while "" gives 0, and that 0 is what gets tallied and searched.
            bool cheerok = int.TryParse(cheerText, out cheervl);

            {
                // The log entry uses e.UserName as shown, with the raw bits text in Option, and it
                // is raised before the user lookup.
                OnChatLogUpdate?.Invoke(this, new ChatLogNotifier()
                {
                    TriggerType = TE3BaseLibraries.Enums.Trigger.Type.Cheer,
                    UserName = string.Copy(e.UserName),
                    Message = "",
                    Option = string.Copy(cheerText),
                });
            }

            // The lookup key here is e.UserID, and a record built below stores that same value as
            // LoginID, so later cheers from the same sender find a matching record when one
            // exists.
            TE3TwitchChatUserData te3user = root.te3ChatUserDataList.SearchFromUserID(e.UserID);

            if (te3user == null)
            {
                // As with raids, an unknown cheerer gets a record that is not added to the shared
                // list, so no nickname or record persists from this path.
                te3user = new TE3TwitchChatUserData() { DisplayName = string.Copy(e.UserName), LoginID = string.Copy(e.UserID), InternalID = string.Copy(e.InternalID) };
            }

            // The tally is keyed by the record's LoginID and uses the parsed amount, before the
            // cancel check.
            cheerInfo.AddCheer(te3user.LoginID, cheervl);

            // Canceling suppresses only the queued actions; the log and the tally above have
            // already been applied.
            if (IsCanceling)
            {
                return;
            }

            // The parsed bit amount is passed along with the Cheer type, so trigger selection can
            // depend on the amount. Ascending Priority sets the queue order.
            foreach (var eventChat in Triggers.SearchTriggers(TE3BaseLibraries.Enums.Trigger.Type.Cheer, cheervl).OrderBy(x => x.Priority).ToList())
            {
                // Cheer lines carry the same placeholder set as raids. Number is the raw bits
                // text, while InternalID comes from the record, which is either the stored one or
                // the one built from the message.
                var q = new QueueLine()
                {
                    UserData = te3user,
                    Trigger = eventChat,
                    Args = new ArgTranslator()
                    {
                        TTarget = TranslationTarget.Name |
                                TranslationTarget.Nick |
                                TranslationTarget.LoginId |
                                TranslationTarget.Number |
                                TranslationTarget.InternalID,

                        ReplacingList = new Dictionary<string, string>()
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(te3user.DisplayName)},
                            { TranslationTarget.Nick.ToString() , string.Copy(te3user.GetNickName)},
                            { TranslationTarget.LoginId.ToString(), string.Copy(te3user.LoginID)},
                            { TranslationTarget.Number.ToString() , string.Copy(cheerText)},
                            { TranslationTarget.InternalID.ToString() , string.Copy(te3user.InternalID)},
                        }
                    }
                };

                AddQueue(q);
            }
        }
    }
}
