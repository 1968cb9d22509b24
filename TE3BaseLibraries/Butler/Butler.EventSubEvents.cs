/*
 * Turns EventSub notifications into queued trigger work for the Butler. Each handler reads its
 * ESEventArg and returns early when IsCanceling is set. Otherwise it asks Triggers.SearchTriggers
 * for triggers of the matching Trigger.Type, sorts them by ascending Priority and passes one
 * QueueLine per trigger to AddQueue. A QueueLine carries the user record (null for channel-wide
 * events), the trigger and a ReplacingList keyed by TranslationTarget names such as "Title", with
 * values taken from the event. Handlers tied to a user look the login up in
 * root.te3ChatUserDataList first and add a record when none exists, so the shared user list still
 * grows while canceling.
 */
using System.Collections.Generic;
using System.Linq;
using ZennoFen.EventSub;
using TE3BaseLibraries.Enums;

namespace TE3BaseLibraries.Butler
{
	public partial class Butler
	{
		/// <summary>
		/// Handles a new follower in four steps: log it, find or create the user record, record the
		/// follow in followInfo, then queue Follow triggers. The log and follow bookkeeping run
		/// before the IsCanceling check, so they happen even when no triggers are queued.
		/// </summary>
		void EventSubClient_OnNewFollower(ESEventArg e)
		{
			// Notifies chat log listeners with the Follow type and an empty Message and Option.
			// The ?. skips the call when no listener is subscribed.
			OnChatLogUpdate?.Invoke(this, new ChatLogNotifier() { TriggerType = Trigger.Type.Follow, UserName = string.Copy(e.UserName), Message = string.Empty, Option = string.Empty, }) ;

			// The lookup keys on the login name (e.UserLogin), not e.UserId. A null result means
			// the login has not been seen, so a record is built from the event's name, login and
			// id.
			var userData = root.te3ChatUserDataList.SearchFromUserID(e.UserLogin);
			if (userData == null)
			{
				userData = new TE3TwitchChatUserData()
				{
					DisplayName = string.Copy(e.UserName),
					LoginID = string.Copy(e.UserLogin),
					InternalID = string.Copy(e.UserId),
				};
				// Adding the new record to the shared list lets later events for the same login
				// find it instead of building another one.
				root.te3ChatUserDataList.AddUserData(userData);
			}

			// The follow is recorded under the resolved record's LoginID, which for a newly built
			// record is a copy of e.UserLogin.
			followInfo.AddFollow(userData.LoginID);

			// Returning here keeps the user record and the follow entry but queues nothing.
			if (IsCanceling) return;
			// OrderBy is ascending and stable. A trigger with Priority 1 is queued before one with
			// Priority 5, and equal priorities keep the order SearchTriggers returned. ToList
			// fixes the sequence before the loop starts queueing.
			var triggers = Triggers.SearchTriggers(Trigger.Type.Follow, null).OrderBy(x => x.Priority).ToList();
			foreach (var trigger in triggers)
			{
				// Each trigger gets its own QueueLine and its own ReplacingList. The TTarget flags
				// combined with | name the same five targets that appear as dictionary keys.
				// string.Copy throws ArgumentNullException if any source value, such as
				// e.RawMessage or GetNickName, is null.
				var newQueueLine = new QueueLine()
				{
					UserData = userData,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.RawMessage | TranslationTarget.InternalID,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
							{ TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
							{ TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
							{ TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) },
						},
					}
				};

				// AddQueue runs once per matching trigger. Three Follow triggers therefore produce
				// three queue entries that share the same userData object.
				AddQueue(newQueueLine);
			}
		}

		/// <summary>
		/// Ad break start has no user, so UserData is null. Only the Number and RawMessage
		/// placeholders are filled, with Number copied from e.Number.
		/// </summary>
		void EventSubClient_OnAdBreak(ESEventArg e)
		{
			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.AdBreakBegin, null).OrderBy(x => x.Priority).ToList();
			foreach (var trigger in triggers)
			{
				var newQueueLine = new QueueLine()
				{
					UserData = null,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.Number | TranslationTarget.RawMessage,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.Number.ToString(), string.Copy(e.Number) },
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}
		/// <summary>
		/// Poll start is queued with the poll title and the raw payload. Like the other
		/// channel-wide events, it carries no user record.
		/// </summary>
		void EventSubClient_OnPollBegin(ESEventArg e)
		{
			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.PollBegin, null).OrderBy(x => x.Priority).ToList();
			foreach (var trigger in triggers)
			{
				var newQueueLine = new QueueLine()
				{
					UserData = null,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.Title | TranslationTarget.RawMessage,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.Title.ToString(), string.Copy(e.Title) },
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}
		/// <summary>
		/// Poll progress fills the same Title and RawMessage pair as poll start; only the
		/// Trigger.Type passed to SearchTriggers differs.
		/// </summary>
		void EventSubClient_OnPollProgress(ESEventArg e)
		{
			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.PollProgress, null).OrderBy(x => x.Priority).ToList();
			foreach (var trigger in triggers)
			{
				var newQueueLine = new QueueLine()
				{
					UserData = null,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.Title | TranslationTarget.RawMessage,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.Title.ToString(), string.Copy(e.Title) },
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}
		/// <summary>
		/// Poll end adds a Winner placeholder filled from e.Message. A trigger text using Winner
		/// therefore receives whatever the event put in its Message field.
		/// </summary>
		void EventSubClient_OnPollEnd(ESEventArg e)
		{
			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.PollEnd, null).OrderBy(x => x.Priority).ToList();

			foreach (var trigger in triggers)
			{
				var newQueueLine = new QueueLine()
				{
					UserData = null,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.Title | TranslationTarget.Winner | TranslationTarget.RawMessage,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.Title.ToString(), string.Copy(e.Title) },
							{ TranslationTarget.Winner.ToString(), string.Copy(e.Message) },
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}

		/// <summary>
		/// Prediction begin, progress and lock all queue the same Title and RawMessage pair and
		/// differ only in the Trigger.Type searched.
		/// </summary>
		void EventSubClient_OnPredictionBegin(ESEventArg e)
		{
			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.PredictionBegin, null).OrderBy(x => x.Priority).ToList();
			foreach (var trigger in triggers)
			{
				var newQueueLine = new QueueLine()
				{
					UserData = null,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.Title | TranslationTarget.RawMessage,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.Title.ToString(), string.Copy(e.Title) },
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}
		void EventSubClient_OnPredictionProgress(ESEventArg e)
		{
			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.PredictionProgress, null).OrderBy(x => x.Priority).ToList();
			foreach (var trigger in triggers)
			{
				var newQueueLine = new QueueLine()
				{
					UserData = null,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.Title | TranslationTarget.RawMessage,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.Title.ToString(), string.Copy(e.Title) },
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}
		void EventSubClient_OnPredictionLock(ESEventArg e)
		{
			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.PredictionLock, null).OrderBy(x => x.Priority).ToList();
			foreach (var trigger in triggers)
			{
				var newQueueLine = new QueueLine()
				{
					UserData = null,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.Title | TranslationTarget.RawMessage,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.Title.ToString(), string.Copy(e.Title) },
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}
		/// <summary>
		/// Prediction end mirrors poll end: Winner is filled from e.Message alongside Title and
		/// RawMessage.
		/// </summary>
		void EventSubClient_OnPredictionEnd(ESEventArg e)
		{
			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.PredictionEnd, null).OrderBy(x => x.Priority).ToList();

			foreach (var trigger in triggers)
			{
				var newQueueLine = new QueueLine()
				{
					UserData = null,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.Title | TranslationTarget.Winner | TranslationTarget.RawMessage,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.Title.ToString(), string.Copy(e.Title) },
							{ TranslationTarget.Winner.ToString(), string.Copy(e.Message) },
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}

		/// <summary>
		/// Stream online carries only RawMessage, so each trigger gets the raw payload as its
		/// single placeholder.
		/// </summary>
		void EventSubClient_OnStreamOnline(ESEventArg e)
		{
			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.StreamOnline, null).OrderBy(x => x.Priority).ToList();

			foreach (var trigger in triggers)
			{
				var newQueueLine = new QueueLine()
				{
					UserData = null,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.RawMessage,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}
		/// <summary>
		/// Same shape as stream online, searched with StreamOffline.
		/// </summary>
		void EventSubClient_OnStreamOffline(ESEventArg e)
		{
			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.StreamOffline, null).OrderBy(x => x.Priority).ToList();
			foreach (var trigger in triggers)
			{
				var newQueueLine = new QueueLine()
				{
					UserData = null,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.RawMessage,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}

		/// <summary>
		/// Celebration finds or creates the user record before the IsCanceling check. Unlike
		/// follow, it sends no chat log notification and records nothing in followInfo.
		/// </summary>
		void EventSubClient_OnCelebration(ESEventArg e)
		{
			var userData = root.te3ChatUserDataList.SearchFromUserID(e.UserLogin);
			if (userData == null)
			{
				userData = new TE3TwitchChatUserData()
				{
					DisplayName = string.Copy(e.UserName),
					LoginID = string.Copy(e.UserLogin),
					InternalID = string.Copy(e.UserId),
				};
				root.te3ChatUserDataList.AddUserData(userData);
			}

			// When canceling, any user record added above stays in te3ChatUserDataList.
			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.Celebration, null).OrderBy(x => x.Priority).ToList();
			foreach (var trigger in triggers)
			{
				var newQueueLine = new QueueLine()
				{
					UserData = userData,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.RawMessage | TranslationTarget.InternalID,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
							{ TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
							{ TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
							{ TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}
		/// <summary>
		/// Handles a message sent in sub-only mode. The message is logged as ordinary Chat, then
		/// matched against SubModeMessage triggers.
		/// </summary>
		void EventSubClient_OnSubModeMessage(ESEventArg e)
		{
			// The log entry carries the message text, unlike the follow entry, and Option is an
			// empty literal.
			OnChatLogUpdate?.Invoke(this, new ChatLogNotifier() { TriggerType = Trigger.Type.Chat, UserName = string.Copy(e.UserName), Message = string.Copy(e.Message), Option = "" });

			if (IsCanceling) return;
			// Unlike the other handlers, this search gets a one-element list holding the message
			// text as its second argument, so the result can depend on the message. An empty
			// result queues nothing.
			var triggerList = Triggers.SearchTriggers(Trigger.Type.SubModeMessage, new List<string> { string.Copy(e.Message) });
			var triggers = triggerList.OrderBy(x => x.Priority).ToList();

			foreach (var trigger in triggers)
			{
				// The user lookup runs inside the loop. With zero matching triggers, no record is
				// looked up or created, and each pass repeats the lookup for the same login.
				var userData = root.te3ChatUserDataList.SearchFromUserID(e.UserLogin);
				if (userData == null)
				{
					userData = new TE3TwitchChatUserData()
					{
						DisplayName = string.Copy(e.UserName),
						LoginID = string.Copy(e.UserLogin),
						InternalID = string.Copy(e.UserId),
					};
					root.te3ChatUserDataList.AddUserData(userData);
				}

				// Adds a Comment placeholder holding the message text next to the user fields and
				// raw payload, for six keys in all.
				var newQueueLine = new QueueLine()
				{
					UserData = userData,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.Comment | TranslationTarget.RawMessage | TranslationTarget.InternalID,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
							{ TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
							{ TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
							{ TranslationTarget.Comment.ToString(), string.Copy(e.Message) },
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
							{ TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) },
						},
					}
				};

				AddQueue(newQueueLine);
			}
		}

		/// <summary>
		/// Chosen, random and modified emote unlocks share one shape. Each finds or creates the
		/// user, stops if canceling, then queues the matching triggers with the user's name, nick,
		/// login, internal id and raw payload.
		/// </summary>
		void EventSubClient_OnChosenEmoteUnlock(ESEventArg e)
		{
			var userData = root.te3ChatUserDataList.SearchFromUserID(e.UserLogin);
			if (userData == null)
			{
				userData = new TE3TwitchChatUserData()
				{
					DisplayName = string.Copy(e.UserName),
					LoginID = string.Copy(e.UserLogin),
					InternalID = string.Copy(e.UserId),
				};
				root.te3ChatUserDataList.AddUserData(userData);
			}

			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.ChosenEmoteUnlock, null).OrderBy(x => x.Priority).ToList();
			foreach (var trigger in triggers)
			{
				var newQueueLine = new QueueLine()
				{
					UserData = userData,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.RawMessage | TranslationTarget.InternalID,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
							{ TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
							{ TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
							{ TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}
		/// <summary>
		/// Same as the chosen emote unlock, searched with RandomEmoteUnlock.
		/// </summary>
		void EventSubClient_OnRandomEmoteUnlock(ESEventArg e)
		{
			var userData = root.te3ChatUserDataList.SearchFromUserID(e.UserLogin);
			if (userData == null)
			{
				userData = new TE3TwitchChatUserData()
				{
					DisplayName = string.Copy(e.UserName),
					LoginID = string.Copy(e.UserLogin),
					InternalID = string.Copy(e.UserId),
				};
				root.te3ChatUserDataList.AddUserData(userData);
			}

			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.RandomEmoteUnlock, null).OrderBy(x => x.Priority).ToList();
			foreach (var trigger in triggers)
			{
				var newQueueLine = new QueueLine()
				{
					UserData = userData,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.RawMessage | TranslationTarget.InternalID,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
							{ TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
							{ TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
							{ TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}
		/// <summary>
		/// Same as the chosen emote unlock, searched with ModifiedEmoteUnlock.
		/// </summary>
		void EventSubClient_OnModifiedEmoteUnlock(ESEventArg e)
		{
			var userData = root.te3ChatUserDataList.SearchFromUserID(e.UserLogin);
			if (userData == null)
			{
				userData = new TE3TwitchChatUserData()
				{
					DisplayName = string.Copy(e.UserName),
					LoginID = string.Copy(e.UserLogin),
					InternalID = string.Copy(e.UserId),
				};
				root.te3ChatUserDataList.AddUserData(userData);
			}

			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.ModifiedEmoteUnlock, null).OrderBy(x => x.Priority).ToList();
			foreach (var trigger in triggers)
			{
				var newQueueLine = new QueueLine()
				{
					UserData = userData,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.Name | TranslationTarget.Nick | TranslationTarget.LoginId | TranslationTarget.RawMessage | TranslationTarget.InternalID,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.Name.ToString(), string.Copy(userData.DisplayName) },
							{ TranslationTarget.Nick.ToString(), string.Copy(userData.GetNickName) },
							{ TranslationTarget.LoginId.ToString(), string.Copy(userData.LoginID) },
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
							{ TranslationTarget.InternalID.ToString(), string.Copy(userData.InternalID) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}

		/// <summary>
		/// Hype begin passes e.Level to SearchTriggers instead of null, so the level can affect
		/// which triggers come back. The level is also stored under HypeLv as its ToString text.
		/// </summary>
		void EventSubClient_OnHypeBegin(ESEventArg e)
		{
			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.HypeBegin, e.Level).OrderBy(x => x.Priority).ToList();
			foreach (var trigger in triggers)
			{
				// Channel-wide like the poll events: UserData is null and the placeholders are
				// HypeLv and RawMessage.
				var newQueueLine = new QueueLine()
				{
					UserData = null,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.HypeLv | TranslationTarget.RawMessage,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
							{ TranslationTarget.HypeLv.ToString(), string.Copy(e.Level.ToString()) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}
		/// <summary>
		/// Hype progress builds the same HypeLv and RawMessage entries as hype begin. It also
		/// passes the current e.Level to the HypeProgress search.
		/// </summary>
		void EventSubClient_OnHypeProgress(ESEventArg e)
		{
			if (IsCanceling) return;
			var triggers = Triggers.SearchTriggers(Trigger.Type.HypeProgress, e.Level).OrderBy(x => x.Priority).ToList();
			foreach (var trigger in triggers)
			{
				var newQueueLine = new QueueLine()
				{
					UserData = null,
					Trigger = trigger,
					Args = new()
					{
						TTarget = TranslationTarget.HypeLv | TranslationTarget.RawMessage,
						ReplacingList = new Dictionary<string, string>
						{
							{ TranslationTarget.RawMessage.ToString(), string.Copy(e.RawMessage) },
							{ TranslationTarget.HypeLv.ToString(), string.Copy(e.Level.ToString()) },
						},
					}
				};
				AddQueue(newQueueLine);
			}
		}
	}
}
