using ZennoFen.EventSub;
using ZennoFen.IRC;
using System;
using System.Collections.Generic;
using System.Linq;
using TE3BaseLibraries.Enums;

namespace TE3BaseLibraries.Butler
{
    public partial class Butler
    {
        #region エリアフック
        /// <summary>
        /// Handles a Bits combo event from EventSub: it logs the event, resolves the user and
        /// queues every BitsCombo trigger that matches the parsed amount. It is the one handler
        /// here wrapped in try/catch, so any failure in these steps is reported through OnOCError
        /// instead of escaping to the event source.
        /// </summary>
        private void EventSubClient_OnBitsCombo(ESEventArg e)
        {
            try
            {
                // The raw text is kept alongside the parsed value: the chat log and the Number
                // placeholder both use s, so a value of "abc" still shows as "abc" even though
                // nBits becomes 0.
                string s = e.Number;
                // The TryParse result is discarded; on failure nBits is left at 0, so trigger
                // matching then runs against 0 (for example "500" gives 500, while "" or "abc"
                // gives 0).
                _ = int.TryParse(s, out int nBits);

                // The chat log is notified before the cancel check, so combos still appear in the
                // log while queuing is suspended. The amount travels in Option, and Message stays
                // empty.
                OnChatLogUpdate?.Invoke(this, new ChatLogNotifier
                {
                    TriggerType = Enums.Trigger.Type.BitsCombo,
                    UserName = string.Copy(e.UserName),
                    Message = "",
                    Option = string.Copy(s)
                });

                // Users are looked up by login name; a user that is not found gets a temporary
                // record for this event only, which is never added to the stored list here.
                TE3TwitchChatUserData u = root.te3ChatUserDataList.SearchFromUserID(e.UserLogin);
                if (u == null)
                {
                    u = new TE3TwitchChatUserData
                    {
                        DisplayName = string.Copy(e.UserName),
                        LoginID = string.Copy(e.UserLogin),
                        InternalID = string.Copy(e.UserId)
                    };
                }

                // Once canceling has started, the event is still logged but no trigger is queued.
                if (IsCanceling) { return; }

                // SearchTriggers gets the parsed amount as its filter. Triggers are queued in
                // ascending Priority, and ToList fixes that ordered set before the first AddQueue
                // call.
                foreach (TE3SingleTriggerLine item in Triggers.SearchTriggers(Enums.Trigger.Type.BitsCombo, nBits).OrderBy(x => x.Priority).ToList())
                {
                    // Each matching trigger gets its own QueueLine and its own dictionary of
                    // copied strings, so the queued lines share only the user record u.
                    QueueLine q = new QueueLine
                    {
                        UserData = u,
                        Trigger = item,
                        Args = new ArgTranslator
                        {
                            TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Number | TranslationTarget.InternalID,
                            ReplacingList = new Dictionary<string, string>
                            {
                                { TranslationTarget.Name.ToString(), string.Copy(u.DisplayName) },
                                { TranslationTarget.Nick.ToString(), string.Copy(u.GetNickName) },
                                { TranslationTarget.LoginId.ToString(), string.Copy(u.LoginID) },
                                { TranslationTarget.Number.ToString(), string.Copy(s) },
                                { TranslationTarget.InternalID.ToString(), string.Copy(u.InternalID) }
                            }
                        }
                    };
                    AddQueue(q);
                }
            }
            catch (Exception ex)
            {
                // Only the message, a fixed ButlerEventHandler code and the stack trace are
                // forwarded; the exception object itself is not passed on, and no trigger is
                // queued after the point of failure.
                OnOCError?.Invoke(this, new OCErrorArg
                {
                    Message = ex.Message,
                    Code = OCErrorCode.ButlerEventHandler,
                    StackTrace = ex.StackTrace
                });
            }
        }
        /// <summary>
        /// Keeps the stored record for a user in step with an IRC USERSTATE update: identity fields
        /// are filled in, role flags are replaced, the record is written to disk, and a new record
        /// is then added to the list. No triggers are queued and IsCanceling is not checked.
        /// </summary>
        private void IrcClient_OnUserStateUpdate(object sender, UserState u)
        {
            TE3TwitchChatUserData v = root.te3ChatUserDataList.SearchFromUserID(u.LoginName);
            // IsNew records whether the record came from the list, so that only a record created
            // here is added afterwards and an existing one is not added twice.
            bool IsNew;
            if (v == null)
            {
                // A new record is given a fresh Role object because the role flags below are
                // written through v.Role without a null check.
                v = new TE3TwitchChatUserData { Role = new TE3TwitchRoleUser() };
                IsNew = true;
            }
            else { IsNew = false; }

            // Identity fields are only overwritten with non-empty values, so an update that lacks
            // a display name keeps the one already stored.
            if (!string.IsNullOrEmpty(u.DisplayName))
            {
                v.DisplayName = u.DisplayName;
            }
            if (!string.IsNullOrEmpty(u.LoginName))
            {
                v.LoginID = u.LoginName;
            }
            if (!string.IsNullOrEmpty(u.InternalID))
            {
                v.InternalID = u.InternalID;
            }

            // Role flags are always overwritten, unlike the fields above, so a user who lost
            // moderator status has Moderator set back to false on the next update.
            v.Role.Broadcaster = u.IsBroadcaster;
            v.Role.Subscriber = u.IsSubscriber;
            v.Role.Moderator = u.IsModerator;
            v.Role.VIP = u.IsVIP;
            v.Role.Founder = u.IsFounder;

            // The record is saved under the list's directory before it is added to the list, so
            // the saved file already holds the new values when a new user joins the list.
            v.SaveSingleFile(root.te3ChatUserDataList.DirName);

            if (IsNew) { root.te3ChatUserDataList.AddUserData(v); }

        }
        /// <summary>
        /// Queues every Timeout trigger for a user who received a chat timeout. The user name comes
        /// from the second IRC parameter and the length from the ban-duration tag.
        /// </summary>
        private void IrcClient_OnIRCUserTimeouted(object sender, EventArgData e)
        {
            // While canceling, timeouts are ignored entirely, and no chat-log notification is
            // raised for them.
            if (IsCanceling) { return; }

            // SearchTriggers gets null as its filter, so matching depends on the trigger type
            // alone. The rest of the loop body runs once for each returned trigger, including the
            // parameter reads and the user lookup.
            foreach (TE3SingleTriggerLine item in Triggers.SearchTriggers(Enums.Trigger.Type.Timeout, null).OrderBy(x => x.Priority).ToList())
            {
                string username = e.SearchParams(1);
                // The duration tag is passed on unparsed as the Number placeholder, for example
                // "600" stays the text "600".
                string second = e.SearchTags("ban-duration");

                TE3TwitchChatUserData u = root.te3ChatUserDataList.SearchFromUserID(username);
                if (u == null)
                {
                    // InternalID is taken from the target-user-id tag, because the event is about
                    // the user who was timed out and not about the sender of the message.
                    u = new TE3TwitchChatUserData
                    {
                        DisplayName = string.Copy(username),
                        LoginID = string.Copy(username),
                        InternalID = string.Copy(e.SearchTags("target-user-id"))
                    };
                }

                QueueLine q = new QueueLine
                {
                    UserData = u,
                    Trigger = item,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Number | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(u.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(u.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(u.LoginID) },
                            { TranslationTarget.Number.ToString(), string.Copy(second) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(u.InternalID) }
                        }
                    }
                };
                AddQueue(q);
            }
        }
        /// <summary>
        /// Queues every Ban trigger for a banned user. It matches the timeout handler except that
        /// there is no duration, so TTarget and ReplacingList leave out Number.
        /// </summary>
        private void IrcClient_OnIRCUserBanned(object sender, EventArgData e)
        {
            if (IsCanceling) { return; }

            // Ban triggers are searched with a null filter, so every Ban trigger that
            // SearchTriggers returns is queued, lowest Priority value first.
            foreach (TE3SingleTriggerLine item in Triggers.SearchTriggers(Enums.Trigger.Type.Ban, null).OrderBy(x => x.Priority).ToList())
            {
                string username = e.SearchParams(1);

                TE3TwitchChatUserData u = root.te3ChatUserDataList.SearchFromUserID(username);
                if (u == null)
                {
                    u = new TE3TwitchChatUserData
                    {
                        DisplayName = string.Copy(username),
                        LoginID = string.Copy(username),
                        InternalID = string.Copy(e.SearchTags("target-user-id"))
                    };
                }

                // Without a Number entry, any placeholder for Number in a Ban trigger's text is
                // left to whatever ArgTranslator does with a missing key.
                QueueLine q = new QueueLine
                {
                    UserData = u,
                    Trigger = item,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(u.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(u.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(u.LoginID) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(u.InternalID) }
                        }
                    }
                };
                AddQueue(q);
            }
        }
        /// <summary>
        /// Queues every ChatJoin trigger for a user who joined the channel, storing the user when a
        /// usable login is known.
        /// </summary>
        private void IrcClient_OnIRCUserJoin(object sender, EventArgData e)
        {
            if (IsCanceling) { return; }

            foreach (TE3SingleTriggerLine item in Triggers.SearchTriggers(Enums.Trigger.Type.ChatJoin, null).OrderBy(x => x.Priority).ToList())
            {
                // e.UserID is used as the lookup key and later stored as LoginID, so here it holds
                // the login name and not the numeric ID, which travels as e.InternalID.
                TE3TwitchChatUserData u = root.te3ChatUserDataList.SearchFromUserID(e.UserID);
                if (u == null)
                {
                    // Each field falls back to an empty string, so string.Copy does not throw
                    // ArgumentNullException when a join message lacks a name or ID.
                    u = new TE3TwitchChatUserData
                    {
                        DisplayName = string.Copy(e.UserName ?? string.Empty),
                        LoginID = string.Copy(e.UserID ?? string.Empty),
                        InternalID = string.Copy(e.InternalID ?? string.Empty)
                    };
                    if (!string.IsNullOrEmpty(u.LoginID) && !string.IsNullOrEmpty(u.LoginID))
                    {
                        root.te3ChatUserDataList.AddUserData(u);
                    }
                }

                QueueLine q = new QueueLine
                {
                    UserData = u,
                    Trigger = item,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(u.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(u.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(u.LoginID) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(u.InternalID) }
                        }
                    }
                };
                AddQueue(q);
            }
        }
        /// <summary>
        /// Queues every ChatPart trigger for a user who left the channel. Unlike the join handler,
        /// an unknown user is always added to the stored list.
        /// </summary>
        private void IrcClient_OnIRCUserPart(object sender, EventArgData e)
        {
            if (IsCanceling) { return; }

            foreach (TE3SingleTriggerLine item in Triggers.SearchTriggers(Enums.Trigger.Type.ChatPart, null).OrderBy(x => x.Priority).ToList())
            {
                TE3TwitchChatUserData u = root.te3ChatUserDataList.SearchFromUserID(e.UserID);
                if (u == null)
                {
                    // No fallbacks are applied here, so these fields are expected to be present on
                    // part events.
                    u = new TE3TwitchChatUserData()
                    {
                        DisplayName = string.Copy(e.UserName),
                        LoginID = string.Copy(e.UserID),
                        InternalID = string.Copy(e.InternalID)
                    };
                    // The new record is stored inside the trigger loop, so it is only added when
                    // at least one ChatPart trigger exists; the next pass through the loop then
                    // finds it by lookup.
                    root.te3ChatUserDataList.AddUserData(u);
                }

                QueueLine q = new QueueLine
                {
                    UserData = u,
                    Trigger = item,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(u.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(u.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(u.LoginID) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(u.InternalID) }
                        }
                    }
                };
                AddQueue(q);
            }
        }
        /// <summary>
        /// Queues every FirstChatOnThisChannel trigger for a user's first chat message on the
        /// channel, passing the message text along with the user's identity.
        /// </summary>
        private void IrcClient_OnFirstChatOnThisChannel(object sender, EventArgData e)
        {
            if (IsCanceling) { return; }

            // The search filter is null here, so the message text plays no part in which trigger
            // matches, unlike the plain chat handler.
            foreach (TE3SingleTriggerLine item in Triggers.SearchTriggers(Enums.Trigger.Type.FirstChatOnThisChannel, null).OrderBy(x => x.Priority).ToList())
            {
                TE3TwitchChatUserData u = root.te3ChatUserDataList.SearchFromUserID(e.UserID);
                if (u == null)
                {
                    u = new TE3TwitchChatUserData()
                    {
                        DisplayName = string.Copy(e.UserName),
                        LoginID = string.Copy(e.UserID),
                        InternalID = string.Copy(e.InternalID)
                    };
                    // As in the part handler, an unknown user is stored during the first pass
                    // through the loop and found by lookup in later passes.
                    root.te3ChatUserDataList.AddUserData(u);
                }

                QueueLine q = new QueueLine
                {
                    UserData = u,
                    Trigger = item,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Comment | TranslationTarget.RawMessage | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(u.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(u.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(u.LoginID) },
                            { TranslationTarget.Comment.ToString(), string.Copy(e.Message) },
                            { TranslationTarget.RawMessage.ToString(), string.Copy(e.RawText) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(u.InternalID) }
                        }
                    }
                };
                AddQueue(q);
            }
        }
        /// <summary>
        /// Same flow as the channel-first handler, but for FirstChatInThisSession triggers, so a
        /// user's first message in each session can produce its own actions.
        /// </summary>
        private void IrcClient_OnFirstChatInThisSession(object sender, EventArgData e)
        {
            if (IsCanceling) { return; }

            // The filter is null, so every FirstChatInThisSession trigger is queued whatever the
            // message says.
            foreach (TE3SingleTriggerLine item in Triggers.SearchTriggers(Enums.Trigger.Type.FirstChatInThisSession, null).OrderBy(x => x.Priority).ToList())
            {
                TE3TwitchChatUserData u = root.te3ChatUserDataList.SearchFromUserID(e.UserID);
                if (u == null)
                {
                    u = new TE3TwitchChatUserData()
                    {
                        DisplayName = string.Copy(e.UserName),
                        LoginID = string.Copy(e.UserID),
                        InternalID = string.Copy(e.InternalID)
                    };
                    root.te3ChatUserDataList.AddUserData(u);
                }

                QueueLine q = new QueueLine
                {
                    UserData = u,
                    Trigger = item,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Comment | TranslationTarget.RawMessage | TranslationTarget.InternalID,

                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(u.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(u.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(u.LoginID) },
                            { TranslationTarget.Comment.ToString(), string.Copy(e.Message) },
                            { TranslationTarget.RawMessage.ToString(), string.Copy(e.RawText) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(u.InternalID) }
                        }
                    }
                };
                AddQueue(q);
            }
        }
        /// <summary>
        /// Handles an ordinary chat message: it always logs the message, then queues the Chat
        /// triggers that SearchTriggers matches against the message text.
        /// </summary>
        private void IrcClient_OnChatRecieve(object sender, EventArgData e)
        {
            // Logging comes before the cancel check, so the chat log keeps updating while trigger
            // queuing is suspended.
            OnChatLogUpdate?.Invoke(this, new ChatLogNotifier
            {
                TriggerType = Enums.Trigger.Type.Chat,
                UserName = string.Copy(e.UserName),
                Message = string.Copy(e.Message),
                Option = ""
            });

            if (IsCanceling) { return; }

            // The message is passed as a one-item list, so which Chat triggers match, and how
            // many, depends on the message text.
            List<TE3SingleTriggerLine> l = Triggers.SearchTriggers(Enums.Trigger.Type.Chat, new List<string> { string.Copy(e.Message) });

            // Matches are queued in ascending Priority. The user lookup inside the loop finds the
            // record stored during the first pass, so a new user is added only once per message.
            foreach (TE3SingleTriggerLine item in l.OrderBy(x => x.Priority).ToList())
            {
                TE3TwitchChatUserData u = root.te3ChatUserDataList.SearchFromUserID(e.UserID);
                if (u == null)
                {
                    u = new TE3TwitchChatUserData()
                    {
                        DisplayName = string.Copy(e.UserName),
                        LoginID = string.Copy(e.UserID),
                        InternalID = string.Copy(e.InternalID)
                    };
                    root.te3ChatUserDataList.AddUserData(u);
                }

                QueueLine q = new QueueLine
                {
                    UserData = u,
                    Trigger = item,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Comment | TranslationTarget.RawMessage | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(u.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(u.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(u.LoginID) },
                            { TranslationTarget.Comment.ToString(), string.Copy(e.Message) },
                            { TranslationTarget.RawMessage.ToString(), string.Copy(e.RawText) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(u.InternalID) }
                        }
                    }
                };
                AddQueue(q);
            }
        }
        /// <summary>
        /// Handles a highlighted chat message. It is logged as an ordinary Chat entry but matched
        /// against HighlightedMessage triggers only.
        /// </summary>
        private void IrcClient_OnHighlightedMessage(object sender, EventArgData e)
        {
            // The log entry uses Trigger.Type.Chat rather than HighlightedMessage, so in the chat
            // log a highlighted message is shown as a plain chat line.
            OnChatLogUpdate?.Invoke(this, new ChatLogNotifier
            {
                TriggerType = Enums.Trigger.Type.Chat,
                UserName = string.Copy(e.UserName),
                Message = string.Copy(e.Message),
                Option = ""
            });

            if (IsCanceling) { return; }

            // SearchTriggers uses the HighlightedMessage type here, so Chat triggers are not run
            // for this event by this handler.
            List<TE3SingleTriggerLine> l = Triggers.SearchTriggers(Enums.Trigger.Type.HighlightedMessage, new List<string> { string.Copy(e.Message) });

            foreach (TE3SingleTriggerLine item in l.OrderBy(x => x.Priority).ToList())
            {
                TE3TwitchChatUserData u = root.te3ChatUserDataList.SearchFromUserID(e.UserID);
                if (u == null)
                {
                    u = new TE3TwitchChatUserData()
                    {
                        DisplayName = string.Copy(e.UserName),
                        LoginID = string.Copy(e.UserID),
                        InternalID = string.Copy(e.InternalID)
                    };
                    root.te3ChatUserDataList.AddUserData(u);
                }

                QueueLine q = new QueueLine
                {
                    UserData = u,
                    Trigger = item,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Comment | TranslationTarget.RawMessage | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(u.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(u.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(u.LoginID) },
                            { TranslationTarget.Comment.ToString(), string.Copy(e.Message) },
                            { TranslationTarget.RawMessage.ToString(), string.Copy(e.RawText) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(u.InternalID) }
                        }
                    }
                };
                AddQueue(q);
            }
        }
        /// <summary>
        /// Handles a message with a gigantified emote, logged as an ordinary Chat entry and matched
        /// against GigantifiedEmoteMessage triggers using the message text.
        /// </summary>
        private void IrcClient_OnGigantifiedEmoteMessage(object sender, EventArgData e)
        {

            // As with other message events, the log entry is raised before the cancel check and
            // uses the Chat type.
            OnChatLogUpdate?.Invoke(this, new ChatLogNotifier
            {
                TriggerType = Enums.Trigger.Type.Chat,
                UserName = string.Copy(e.UserName),
                Message = string.Copy(e.Message),
                Option = ""
            });

            if (IsCanceling) { return; }

            // Only GigantifiedEmoteMessage triggers are searched, with the message text as the
            // filter, as in the other message handlers.
            List<TE3SingleTriggerLine> l = Triggers.SearchTriggers(Enums.Trigger.Type.GigantifiedEmoteMessage, new List<string> { string.Copy(e.Message) });

            foreach (TE3SingleTriggerLine item in l.OrderBy(x => x.Priority).ToList())
            {
                TE3TwitchChatUserData u = root.te3ChatUserDataList.SearchFromUserID(e.UserID);
                if (u == null)
                {
                    u = new TE3TwitchChatUserData()
                    {
                        DisplayName = string.Copy(e.UserName),
                        LoginID = string.Copy(e.UserID),
                        InternalID = string.Copy(e.InternalID)
                    };
                    root.te3ChatUserDataList.AddUserData(u);
                }

                QueueLine q = new QueueLine
                {
                    UserData = u,
                    Trigger = item,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Comment | TranslationTarget.RawMessage | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(u.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(u.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(u.LoginID) },
                            { TranslationTarget.Comment.ToString(), string.Copy(e.Message) },
                            { TranslationTarget.RawMessage.ToString(), string.Copy(e.RawText) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(u.InternalID) }
                        }
                    }
                };
                AddQueue(q);
            }
        }
        /// <summary>
        /// Handles an animated message of the simmer kind, logged as Chat and matched against
        /// AnimatedMessageSimmer triggers.
        /// </summary>
        private void IrcClient_OnAnimatedMessageSimmer(object sender, EventArgData e)
        {
            // The log entry stays typed as Chat, so the chat log shows no difference between this
            // and an ordinary message.
            OnChatLogUpdate?.Invoke(this, new ChatLogNotifier
            {
                TriggerType = Enums.Trigger.Type.Chat,
                UserName = string.Copy(e.UserName),
                Message = string.Copy(e.Message),
                Option = ""
            });

            if (IsCanceling) { return; }

            // The filter is the message text, and only AnimatedMessageSimmer triggers are
            // searched, so other animated styles need their own trigger type and handler.
            List<TE3SingleTriggerLine> l = Triggers.SearchTriggers(Enums.Trigger.Type.AnimatedMessageSimmer, new List<string> { string.Copy(e.Message) });

            foreach (TE3SingleTriggerLine item in l.OrderBy(x => x.Priority).ToList())
            {
                TE3TwitchChatUserData u = root.te3ChatUserDataList.SearchFromUserID(e.UserID);
                if (u == null)
                {
                    u = new TE3TwitchChatUserData()
                    {
                        DisplayName = string.Copy(e.UserName),
                        LoginID = string.Copy(e.UserID),
                        InternalID = string.Copy(e.InternalID)
                    };
                    root.te3ChatUserDataList.AddUserData(u);
                }

                QueueLine q = new QueueLine
                {
                    UserData = u,
                    Trigger = item,
                    Args = new ArgTranslator
                    {
                        TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Comment | TranslationTarget.RawMessage | TranslationTarget.InternalID,
                        ReplacingList = new Dictionary<string, string>
                        {
                            { TranslationTarget.Name.ToString(), string.Copy(u.DisplayName) },
                            { TranslationTarget.Nick.ToString(), string.Copy(u.GetNickName) },
                            { TranslationTarget.LoginId.ToString(), string.Copy(u.LoginID) },
                            { TranslationTarget.Comment.ToString(), string.Copy(e.Message) },
                            { TranslationTarget.RawMessage.ToString(), string.Copy(e.RawText) },
                            { TranslationTarget.InternalID.ToString(), string.Copy(u.InternalID) }
                        }
                    }
                };
                // Each matching trigger is queued in ascending Priority with its own placeholder
                // dictionary, the same way as in the plain chat handler.
                AddQueue(q);
            }
        }
        #endregion
    }
}
