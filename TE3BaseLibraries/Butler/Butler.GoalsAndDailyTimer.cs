/*
 * Turns hype-train-end, goal and daily-timer notifications into queued trigger runs. Each handler
 * asks Triggers.SearchTriggers for the triggers registered for its event type and sorts them by
 * ascending Priority. It wraps each one in a QueueLine whose ArgTranslator carries the event
 * values, keyed by TranslationTarget names, and hands it to AddQueue. The event handlers return
 * early while IsCanceling is set. The timer handler does not check that flag; it reports a notice
 * through OnOCError and registers its notifier again after a delay.
 */
using ZennoFen.EventSub;
using ZennoFen.TwitchAPIs.ChannelPointRewards;
using ZennoFen.TwitchAPIs.Polls;
using ZennoFen.TwitchAuthServer;
using ZennoFen;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Net.WebSockets;
using System.Security.Policy;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.XPath;
using System;
using System.CodeDom;
using System.Collections.Concurrent;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.InteropServices;
using PNGTuberPlusTanu;
using TE3BaseLibraries.Enums;
using System.Text.Json;
using BriroVia;
using BriroVia.DailyTimer;

namespace TE3BaseLibraries.Butler
{
    public partial class Butler
    {
        private void EventSubClient_OnHypeEnd(ESEventArg e)
        {
            // Once cancellation has begun, this event creates no new queue entries.
            if (IsCanceling) return;

            // Passing e.Level narrows the search to triggers for the ended hype level. OrderBy is
            // a stable ascending sort, so triggers with priorities 3, 1 and 2 are queued as 1, 2,
            // 3, and equal priorities keep the order of the search result.
            var lis = Triggers.SearchTriggers(Trigger.Type.HypeEnd, e.Level).OrderBy(x => x.Priority).ToList();
            foreach (var tra in lis)
            {
                // The TTarget flags name the placeholders the translator may fill, and
                // ReplacingList supplies a value for each under the same enum name, here the raw
                // message and the hype level as text. No user data is attached.
                var que = new QueueLine()
                {
                    UserData = null,
                    Trigger = tra,
                    Args = new ArgTranslator()
                    {
                        TTarget = TranslationTarget.HypeLv | TranslationTarget.RawMessage,
                        ReplacingList = new()
                        {
                            { TranslationTarget.RawMessage.ToString(),string.Copy(e.RawMessage) },
                            { TranslationTarget.HypeLv.ToString(),string.Copy(e.Level.ToString()) },
                        }
                    }
                };
                AddQueue(que);
            }
        }
        /// <summary>
        /// Maps the goal type string carried in the event message to a localized label for the
        /// Comment placeholder. Matching is exact and case-sensitive, so "follow" yields the Follow
        /// label, while "Follow" or any unlisted value gets the same Unknown label as "unknown".
        /// </summary>
        private string GetGoalTypeString(string type)
        {
            return type switch
            {
                "unknown" => L13n.Tp("EventSub Type", "Unknown"),
                "follow" => L13n.Tp("EventSub Type", "Follow"),
                "subscription" => L13n.Tp("EventSub Type", "Subscription"),
                "subscription_count" => L13n.Tp("EventSub Type", "Subscription Count"),
                "new_subscription" => L13n.Tp("EventSub Type", "New Subscription"),
                "new_subscription_count" => L13n.Tp("EventSub Type", "New Subscription Count"),
                "new_bit" => L13n.Tp("EventSub Type", "New Bits"),
                "new_cheerer" => L13n.Tp("EventSub Type", "New Cheerer"),
                _ => L13n.Tp("EventSub Type", "Unknown"),
            };
        }
        private void EventSubClient_OnGoalBegin(ESEventArg e)
        {
            if (IsCanceling) return;

            // Unlike the hype handler, no filter argument beyond the trigger type is passed to the
            // search.
            var lis = Triggers.SearchTriggers(Trigger.Type.GoalBegin).OrderBy(x => x.Priority).ToList();
            foreach (var tra in lis)
            {
                // Each queued entry gets its own ArgTranslator. It holds the current value, the
                // target and the title as text, plus the goal type translated through
                // GetGoalTypeString for the Comment placeholder.
                var que = new QueueLine()
                {
                    UserData = null,
                    Trigger = tra,
                    Args = new ArgTranslator()
                    {
                        TTarget = TranslationTarget.Comment | TranslationTarget.Title | TranslationTarget.GoalCurrent | TranslationTarget.GoalTarget | TranslationTarget.RawMessage,
                        ReplacingList = new()
                        {
                            { TranslationTarget.RawMessage.ToString(),string.Copy(e.RawMessage) },
                            { TranslationTarget.GoalCurrent.ToString(),string.Copy(e.GoalCurrent.ToString()) },
                            { TranslationTarget.GoalTarget.ToString(),string.Copy(e.GoalTarget.ToString()) },
                            { TranslationTarget.Title.ToString(),string.Copy(e.Title) },
                            { TranslationTarget.Comment.ToString(),GetGoalTypeString(e.Message) },
                        }
                    }
                };
                AddQueue(que);
            }
        }
        private void EventSubClient_OnGoalProgress(ESEventArg e)
        {
            if (IsCanceling) { return; }

            // Same flow and placeholder set as the goal-begin handler, applied to progress
            // notifications. Each progress event queues a fresh entry for every matching trigger.
            var lis = Triggers.SearchTriggers(Trigger.Type.GoalProgress).OrderBy(x => x.Priority).ToList();
            foreach (var tra in lis)
            {
                var que = new QueueLine()
                {
                    UserData = null,
                    Trigger = tra,
                    Args = new ArgTranslator()
                    {
                        TTarget = TranslationTarget.Comment | TranslationTarget.Title | TranslationTarget.GoalCurrent | TranslationTarget.GoalTarget | TranslationTarget.RawMessage,
                        ReplacingList = new()
                        {
                            { TranslationTarget.RawMessage.ToString(),string.Copy(e.RawMessage) },
                            { TranslationTarget.GoalCurrent.ToString(),string.Copy(e.GoalCurrent.ToString()) },
                            { TranslationTarget.GoalTarget.ToString(),string.Copy(e.GoalTarget.ToString()) },
                            { TranslationTarget.Title.ToString(),string.Copy(e.Title) },
                            { TranslationTarget.Comment.ToString(),GetGoalTypeString(e.Message) },
                        }
                    }
                };
                AddQueue(que);
            }
        }
        private void EventSubClient_OnGoalEnd(ESEventArg e)
        {
            if (IsCanceling) return;

            // Same flow as the other goal handlers, for the end of a goal. The final current value
            // and the target are passed as text.
            var lis = Triggers.SearchTriggers(Trigger.Type.GoalEnd).OrderBy(x => x.Priority).ToList();
            foreach (var tra in lis)
            {
                var que = new QueueLine()
                {
                    UserData = null,
                    Trigger = tra,
                    Args = new ArgTranslator()
                    {
                        TTarget = TranslationTarget.Comment | TranslationTarget.Title | TranslationTarget.GoalCurrent | TranslationTarget.GoalTarget | TranslationTarget.RawMessage,
                        ReplacingList = new()
                        {
                            { TranslationTarget.RawMessage.ToString(),string.Copy(e.RawMessage) },
                            { TranslationTarget.GoalCurrent.ToString(),string.Copy(e.GoalCurrent.ToString()) },
                            { TranslationTarget.GoalTarget.ToString(),string.Copy(e.GoalTarget.ToString()) },
                            { TranslationTarget.Title.ToString(),string.Copy(e.Title) },
                            { TranslationTarget.Comment.ToString(),GetGoalTypeString(e.Message) },
                        }
                    }
                };
                AddQueue(que);
            }
        }

        private static readonly HttpClient hClient = new HttpClient();
        /// <summary>
        /// Runs when the daily timer fires for notifier tn. It queues the triggers tied to that
        /// notifier, raises a notice with the count and may register the notifier again.
        /// </summary>
        private void DailyTimerC_OnTimerFired(object sender, TimerNotifier tn)
        {
            // Passing tn narrows the search to triggers bound to this timer notifier.
            var lis = Triggers.SearchTriggers(Trigger.Type.SpecTime, tn).OrderBy(x => x.Priority).ToList();
            foreach (var tra in lis)
            {
                // IgnoreCoolTime is set only on these timed entries. TTarget None with an empty
                // ReplacingList means no placeholders are substituted.
                var que = new QueueLine()
                {
                    UserData = null,
                    IgnoreCoolTime = true,
                    Trigger = tra,
                    Args = new ArgTranslator()
                    {
                        TTarget = TranslationTarget.None,
                        ReplacingList = new()
                    }
                };
                AddQueue(que);
            }
            // The notice is raised even when nothing matched, for example "Timer invoked:
            // <notifier> with 0 event(s)". It uses the Notice code and an empty stack trace.
            OnOCError?.Invoke(this, new OCErrorArg
            {
                Message = "Timer invoked: " + tn.ToString() + " with " + lis.Count.ToString() + " event(s)",
                Code = OCErrorCode.Notice,
                StackTrace = ""
            });

            // The notifier is registered again only when at least one trigger matched. This runs
            // on a thread-pool task two seconds later, so the handler returns without waiting.
            if (lis.Count > 0)
            {
                Task.Run(async () =>
                {
                    await Task.Delay(2000);
                    kitsune.DailyTimerC.RegisterNotifier(tn);
                });
            }
        }

        /// <summary>
        /// Handler signatures for the class's events; each takes the sender and one argument
        /// object.
        /// </summary>
        public delegate void ServiceStatusHandler(object sender, ServiceNotifier e);
        public delegate void ChatLogHandler(object sender, ChatLogNotifier e);
        public delegate void AuthTokenHandler(object sender, TokenEventArg e);
        public delegate void OCHandler(object sender, OCErrorArg e);
        public delegate void CPUpdateHandler(object sender, RewardLine reward);
    }
}
