/*
 * Runs one EventSub WebSocket session: it connects, reads each JSON message, and turns
 * notifications into typed C# events built from `ESEventArg`. The `session_welcome` message
 * supplies the session id as `Token`. Setting `Token` raises `OnTokenUpdated`, whose handler
 * registers every subscription type through the API using that id. Every handled message pushes
 * `timeoutDeadline` forward, and a background loop started on welcome calls `ResetEventSub` once
 * that deadline has passed. A close that this client did not start makes `Ws_OnClose` rebuild the
 * socket, while `forceClosing` marks closes it did start; both paths reconnect through
 * `serverAddr`. Callers construct the client and then call `WSConnect`.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Text;
using WebSocketSharp;
using System.Threading.Tasks;
using System.Security.Authentication;

namespace ZennoFen.EventSub
{
	/// <summary>
	/// Keeps a single `ws` at a time and reuses the same instance across rebuilds, so event
	/// subscribers stay attached through reconnects.
	/// </summary>
	public class Client
	{
		/// <summary>
		/// Replaced by `CreateWSSession` and set to null by `Ws_OnClose` and `ResetEventSub`.
		/// Socket handlers are attached per `WSConnect` call.
		/// </summary>
		private WebSocket ws;
		/// <summary>
		/// Session id from the welcome message, passed to each subscribe call so the subscriptions
		/// are bound to this socket's session.
		/// </summary>
		private string token = string.Empty;
		/// <summary>
		/// Readonly and set only here, so every message except keepalives is passed to the logger.
		/// </summary>
		private readonly bool isLoggingMode = true;
		private readonly TwitchUserAndToken userInfo = new TwitchUserAndToken();
		private readonly TwitchAPIs.TwitchAPI api;
		/// <summary>
		/// Loop condition of the watchdog in `StartTimeoutCounter`. Disconnects, resets and
		/// `session_reconnect` clear it so the loop exits at its next wake-up.
		/// </summary>
		private bool timeoutCheck = false;
		/// <summary>
		/// Stays -1 until a welcome message sets it, which keeps `TimerUpdate` from moving the
		/// deadline before then.
		/// </summary>
		private int timeoutSec = -1;
		/// <summary>
		/// Moment by which the next message must arrive. The watchdog compares it with the current
		/// time.
		/// </summary>
		private DateTime timeoutDeadline = DateTime.Now;
		/// <summary>
		/// When true, the TLS 1.2 setting is skipped and the flag is passed on to each subscribe
		/// request.
		/// </summary>
		private readonly bool isLocalMode = false;
		/// <summary>
		/// When true, a token update skips subscription registration. `CreateWSSession` clears it
		/// on every rebuild.
		/// </summary>
		private bool withoutRegister = false;
		/// <summary>
		/// Address used for every rebuild. The first `CreateWSSession` call fills it, and a
		/// non-null `autoReconnectURL` then overwrites it.
		/// </summary>
		private string serverAddr = null;
		/// <summary>
		/// Assigning raises `OnTokenUpdated` even if the value is unchanged, so each welcome
		/// message triggers a new registration pass.
		/// </summary>
		public string Token
		{
			get
			{
				return token;
			}
			set
			{
				token = value;
				OnTokenUpdated?.Invoke(token);
			}
		}
		/// <summary>
		/// Setting arms the watchdog and places the deadline that many seconds ahead; for example,
		/// 10 gives now + 10 s. Unlike `TimerUpdate`, it does not skip zero or negative values.
		/// </summary>
		public int TimeoutSec
		{
			get
			{
				return timeoutSec;
			}
			set
			{
				timeoutSec = value;
				timeoutDeadline = DateTime.Now + new TimeSpan(0, 0, timeoutSec);
				timeoutCheck = true;
			}
		}

		/// <summary>
		/// Last status passed to `SetStatus`. It is kept only so the event can report it.
		/// </summary>
		QuadaRiaServicesStatus InternalStatus;
		public event IRCWSStatusUpdateHandler OnStatusUpdated;
		public event TokenUpdateHandler OnTokenUpdated;
		public event ReconnectRequired OnReconnectRequired;
		public event ConnectionNotifier OnForceDisconnected;
		public event ConnectionNotifier OnConnected;
		public event ESErrorHandle OnEventSubError;
		public event ESEventHandler OnNewFollower;
		public event ESEventHandler OnAdBreak;
		public event ESEventHandler OnShoutOutReceived;
		public event ESEventHandler OnPollBegin;
		public event ESEventHandler OnPollProgress;
		public event ESEventHandler OnPollEnd;
		public event ESEventHandler OnPredictionBegin;
		public event ESEventHandler OnPredictionProgress;
		public event ESEventHandler OnPredictionLock;
		public event ESEventHandler OnPredictionEnd;
		public event ESEventHandler OnStreamOnline;
		public event ESEventHandler OnStreamOffline;
		public event ESEventHandler OnChannelPointRedemption;
		public event ESEventHandler OnCelebration;
		public event ESEventHandler OnSubModeMessage;
		public event ESEventHandler OnRandomEmoteUnlock;
		public event ESEventHandler OnChosenEmoteUnlock;
		public event ESEventHandler OnModifiedEmoteUnlock;
		public event ESEventHandler OnHypeBegin;
		public event ESEventHandler OnHypeProgress;
		public event ESEventHandler OnHypeEnd;
		public event ESEventHandler OnGoalBegin;
		public event ESEventHandler OnGoalProgress;
		public event ESEventHandler OnGoalEnd;
		public event ESEventHandler OnSubscribe;
		public event ESEventHandler OnSubscribeGiftSending;
		public event ESEventHandler OnSubscribeMessage;
		public event ESEventHandler OnBitsCombo;
		public event ESEventHandler OnCustomPowerUp;
		/// <summary>
		/// Stores the status first and then notifies subscribers with this client as sender, so
		/// handlers see the new value.
		/// </summary>
		private void SetStatus(QuadaRiaServicesStatus value)
		{
			InternalStatus = value;
			OnStatusUpdated?.Invoke(this, InternalStatus);
		}
		/// <summary>
		/// True from the start of `WSConnect` until `Ws_OnClose` or `ResetEventSub` runs.
		/// </summary>
		public bool Booted { get => booted; }
		private bool booted = false;
		/// <summary>
		/// Marks a close started by this client. `Ws_OnClose` then skips its rebuild, the watchdog
		/// exits, and `Ws_OnClose` clears the flag again when it finishes.
		/// </summary>
		private bool forceClosing = false;

		public delegate void IRCWSStatusUpdateHandler(object sender, QuadaRiaServicesStatus e);
		public delegate void ESErrorHandle(object sender, ESErrorArg e);
		public delegate void ESEventHandler(ESEventArg e);
		public delegate void TokenUpdateHandler(string token);
		public delegate void ConnectionNotifier();
		/// <summary>
		/// Receives the reconnect URL carried by a `session_reconnect` message.
		/// </summary>
		public delegate void ReconnectRequired(string newURL);
		/// <summary>
		/// Only builds the socket; nothing connects until `WSConnect`. The socket always opens
		/// `server`, but later rebuilds use `autoReconnectURL` when one is given.
		/// </summary>
		public Client(string server, TwitchUserAndToken uat, TwitchAPIs.TwitchAPI _api, bool _isLocalMode = false, bool _withoutRegister = false, string autoReconnectURL = null)
		{
			isLocalMode = _isLocalMode;
			withoutRegister = _withoutRegister;
			api = _api;
			userInfo = uat;
			try
			{
				CreateWSSession(server);
				// This runs after `CreateWSSession` has stored `server`, so the override decides
				// the address for every later rebuild.
				if (autoReconnectURL != null)
				{
					serverAddr = autoReconnectURL;
				}
				WriteDebug("serverAddr: " + serverAddr);
			}
			catch (Exception e)
			{
				OnEventSubError?.Invoke(this, new ESErrorArg(e));
			}
		}
		/// <summary>
		/// Attached by `WSConnect` and detached on close or reset. Registration runs on a
		/// background task, so the status turns Online right away, before any subscribe call
		/// finishes.
		/// </summary>
		private void Client_OnTokenUpdated(string token)
		{
			if (!withoutRegister)
			{
				WriteDebug("** EventSub Register **");
				Task.Run(async () =>
				{
					try
					{
						// The loop below covers every type `GetAllSubs` returns. An exception from
						// `GetAllSubs` itself ends the pass and is reported once.
						var subs = TwitchAPIs.EventSub.GetSubType.GetAllSubs();
						foreach (var sub in subs)
						{
							// `EventSubRegister` starts its own task, so the 10 ms delay only
							// spaces out the starts of the requests, not their completion.
							EventSubRegister(sub);
							await Task.Delay(10);
						}
					}
					catch (Exception e)
					{
						OnEventSubError?.Invoke(this, new ESErrorArg(e));
						WriteDebug(e.Message + "\r\n" + e.StackTrace);
					}
				});
			}
			SetStatus(QuadaRiaServicesStatus.Online);
		}
		/// <summary>
		/// Fires and forgets one subscribe request. A failure is reported on its own, without
		/// stopping other registrations. The revocation handler also calls this to subscribe again.
		/// </summary>
		private void EventSubRegister(TwitchAPIs.EventSub.SubscriptionType t)
		{
			Task.Run(async () =>
			{
				try
				{
					await api.EventSubSubscribe(t, token, isLocalMode).ConfigureAwait(false);
				}
				catch (Exception e)
				{
					OnEventSubError?.Invoke(this, new ESErrorArg(e));
					WriteDebug(e.Message + " (" + t.ToString() + ")" + "\r\n" + e.StackTrace);
				}
			});
		}
		private void CreateWSSession(string server)
		{
			// serverAddr is filled only while it is still null. Rebuilds pass serverAddr back in,
			// so the stored address never changes after the first call. A rebuild opens a fresh
			// session, which has no subscriptions yet, so it registers them even on a hand-over client.
			if (serverAddr == null)
			{
				serverAddr = server;
			}
			else
			{
				withoutRegister = false;
			}
			// No handlers are attached here. `WSConnect` must follow for the new socket to be
			// used.
			ws = new WebSocket(server);
		}
		/// <summary>
		/// Call once per socket: each call adds another set of socket handlers. The registration
		/// handler is added only after `Connect` returns, and close or reset removes it.
		/// </summary>
		public void WSConnect()
		{
			try
			{
				booted = true;
				ws.OnClose += Ws_OnClose;
				ws.OnMessage += Ws_OnMessage;
				ws.OnError += Ws_OnError;
				if (!isLocalMode)
				{
					// Local mode leaves the library's default protocol setting untouched.
					ws.SslConfiguration.EnabledSslProtocols = SslProtocols.Tls12;
				}
				// Blocks until the handshake finishes. Failures that throw here are reported
				// through `OnEventSubError` instead of reaching the caller.
				ws.Connect();
				OnTokenUpdated += Client_OnTokenUpdated;
				WriteDebug("EventSub Connect");
			}
			catch (Exception e)
			{
				OnEventSubError?.Invoke(this, new ESErrorArg(e));
			}
		}
		/// <summary>
		/// Sets `forceClosing` before starting the close so `Ws_OnClose` treats it as intentional
		/// and does not rebuild. `OnForceDisconnected` fires only if the socket was alive, and it
		/// fires without waiting for the close to finish.
		/// </summary>
		public void WSDisconnect()
		{
			try
			{
				forceClosing = true;
				timeoutCheck = false;
				if (ws != null && ws.IsAlive)
				{
					ws.CloseAsync();
					OnForceDisconnected?.Invoke();
				}
			}
			catch (Exception e)
			{
				OnEventSubError?.Invoke(this, new ESErrorArg(e));
			}
		}
		/// <summary>
		/// Marks the status as Error and passes on the library's exception. A real close still
		/// arrives separately through `Ws_OnClose`.
		/// </summary>
		private void Ws_OnError(object sender, ErrorEventArgs e)
		{
			WriteDebug(e.Message);
			SetStatus(QuadaRiaServicesStatus.Error);
			OnEventSubError?.Invoke(this, new ESErrorArg(e.Exception));
		}
		/// <summary>
		/// Sends a raw JSON string down the same path as a received message. It can therefore raise
		/// events, extend the deadline, or start registration and reconnects.
		/// </summary>
		public void ParseTestMessage(string line)
		{
			ParseMessage(line);
		}
		private void Ws_OnMessage(object sender, MessageEventArgs e)
		{
			ParseMessage(e.Data);
		}
		/// <summary>
		/// One static options instance is shared by every deserialize call in this class.
		/// </summary>
		static readonly System.Text.Json.JsonSerializerOptions jsDeOpt = new System.Text.Json.JsonSerializerOptions()
		{
			Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping
		};
		/// <summary>
		/// Works in two passes. `Analyze` reads only the envelope metadata, and each case then
		/// deserializes the full message into its own model. Any exception is reported, and
		/// `TimerUpdate` is then skipped for that message.
		/// </summary>
		private void ParseMessage(string message)
		{
			try
			{
				WriteDebug(message);
				// When the text cannot be parsed, `Analyze` reports it and returns null. The
				// member access that follows then throws, and the catch below reports it again.
				var analyzed = Analyze(message);
				// Logging happens before the null check, so messages without a type are still
				// logged.
				if (isLoggingMode && analyzed.Metadata.MessageType != "session_keepalive")
				{
					TwitchAPIs.Logger.Add("EventSub", message);
				}
				// Returning here also skips `TimerUpdate`, so such messages do not extend the
				// deadline.
				if (analyzed.Metadata.MessageType == null)
				{
					return;
				}
				switch (analyzed.Metadata.MessageType)
				{
					// `OnConnected` fires before the session is read. A missing keepalive value
					// defaults to 5 seconds. Assigning `Token` starts registration before the
					// watchdog starts. Example: keepalive 10 gives deadline = now + 10 s and a
					// watchdog check every 20 s.
					case "session_welcome":
						OnConnected?.Invoke();
						var welcome = System.Text.Json.JsonSerializer.Deserialize<Response.Welcome>(message, jsDeOpt);
						TimeoutSec = welcome.Payload.Session.KeepaliveTimeoutSeconds ?? 5;
						timeoutCheck = true;

						Token = welcome.Payload.Session.Id;
						StartTimeoutCounter();
						break;
					// Dispatches on the subscription type in the metadata. Types not listed fall
					// to the default case and raise nothing, yet they still extend the deadline.
					case "notification":
						switch (analyzed.Metadata.Type)
						{
							case TwitchAPIs.EventSub.SubscriptionType.ChannelFollow:
								var follow = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.Follow>>(message, jsDeOpt);
								OnNewFollower?.Invoke(new ESEventArg()
								{
									UserId = follow.Payload.Event.UserId,
									UserLogin = follow.Payload.Event.UserLogin,
									UserName = follow.Payload.Event.UserName,
									RawMessage = message
								});
								break;
							// `Number` carries the viewer count as text.
							case TwitchAPIs.EventSub.SubscriptionType.ShoutOutReceived:
								var so = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.ShoutOutReceive>>(message, jsDeOpt);
								OnShoutOutReceived?.Invoke(new ESEventArg()
								{
									UserId = so.Payload.Event.FromBroadcasterUserId,
									UserLogin = so.Payload.Event.FromBroadcasterUserLogin,
									UserName = so.Payload.Event.FromBroadcasterUserName,
									Number = so.Payload.Event.ViewerCount.ToString(),
									RawMessage = message
								});
								break;
							// `Number` carries the ad length in seconds as text.
							case TwitchAPIs.EventSub.SubscriptionType.ChannelAdBreakBegin:
								var adbreak = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.AdBreak>>(message, jsDeOpt);
								OnAdBreak?.Invoke(new ESEventArg()
								{
									Number = adbreak.Payload.Event.DurationSeconds.ToString(),
									RawMessage = message
								});
								break;
							case TwitchAPIs.EventSub.SubscriptionType.ChannelPollBegin:
								var pbegin = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.PollBegin>>(message, jsDeOpt);
								OnPollBegin?.Invoke(new ESEventArg()
								{
									Title = pbegin.Payload.Event.Title,
									RawMessage = message
								});
								break;
							case TwitchAPIs.EventSub.SubscriptionType.ChannelPollProgress:
								var pprog = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.PollProgress>>(message, jsDeOpt);
								OnPollProgress?.Invoke(new ESEventArg()
								{
									Title = pprog.Payload.Event.Title,
									RawMessage = message
								});
								break;
							// Only a poll whose status is `completed` raises `OnPollEnd`, with the
							// winner in `Message`; polls ending with any other status raise
							// nothing.
							case TwitchAPIs.EventSub.SubscriptionType.ChannelPollEnd:
								var pend = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.PollEnd>>(message, jsDeOpt);
								if (pend.Payload.Event.Status == "completed")
								{
									OnPollEnd?.Invoke(new ESEventArg()
									{
										Title = pend.Payload.Event.Title,
										Message = pend.Payload.Event.Winner,
										RawMessage = message
									});
								}
								break;
							case TwitchAPIs.EventSub.SubscriptionType.ChannelPredictionBegin:
								var predbegin = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.PredictionBegin>>(message, jsDeOpt);
								OnPredictionBegin?.Invoke(new ESEventArg()
								{
									Title = predbegin.Payload.Event.Title,
									RawMessage = message
								});
								break;
							case TwitchAPIs.EventSub.SubscriptionType.ChannelPredictionProgress:
								var predprog = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.PredictionProgress>>(message, jsDeOpt);
								OnPredictionProgress?.Invoke(new ESEventArg()
								{
									Title = predprog.Payload.Event.Title,
									RawMessage = message
								});
								break;
							case TwitchAPIs.EventSub.SubscriptionType.ChannelPredictionLock:
								var predlock = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.PredictionLock>>(message, jsDeOpt);
								OnPredictionLock?.Invoke(new ESEventArg()
								{
									Title = predlock.Payload.Event.Title,
									RawMessage = message
								});
								break;
							// Only a prediction whose status is `resolved` raises
							// `OnPredictionEnd`, with the winner in `Message`.
							case TwitchAPIs.EventSub.SubscriptionType.ChannelPredictionEnd:
								var predend = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.PredictionEnd>>(message, jsDeOpt);
								if (predend.Payload.Event.Status == "resolved")
								{
									OnPredictionEnd?.Invoke(new ESEventArg()
									{
										Title = predend.Payload.Event.Title,
										Message = predend.Payload.Event.Winner,
										RawMessage = message
									});
								}
								break;
							// The payload is parsed, which throws on a mismatched shape, but
							// subscribers receive only the raw text.
							case TwitchAPIs.EventSub.SubscriptionType.StreamOnline:
								var on = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.StreamOnline>>(message, jsDeOpt);
								OnStreamOnline?.Invoke(new ESEventArg()
								{
									RawMessage = message
								});
								break;
							case TwitchAPIs.EventSub.SubscriptionType.StreamOffline:
								var off = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.StreamOffline>>(message, jsDeOpt);
								OnStreamOffline?.Invoke(new ESEventArg()
								{
									RawMessage = message
								});
								break;
							// `Id` is the reward's id and `UniqueId` is this redemption's id, so
							// handlers can tell repeat redemptions of the same reward apart.
							case TwitchAPIs.EventSub.SubscriptionType.ChannelPointRedeemed:
								var redeem = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.CustomChannelPoint>>(message, jsDeOpt);
								OnChannelPointRedemption?.Invoke(new ESEventArg()
								{
									UserId = redeem.Payload.Event.UserId,
									UserLogin = redeem.Payload.Event.UserLogin,
									UserName = redeem.Payload.Event.UserName,
									Id = redeem.Payload.Event.Reward.Id,
									Title = redeem.Payload.Event.Reward.Title,
									Input = redeem.Payload.Event.UserInput,
									UniqueId = redeem.Payload.Event.Id,
									RawMessage = message
								});
								break;
							// Routes by automatic reward type to one of five events. Any other
							// reward type is ignored.
							case TwitchAPIs.EventSub.SubscriptionType.ChannelPointAutomaticReward:
								var autoRedeem = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.AutomaticChannelPoint>>(message, jsDeOpt);
								switch (autoRedeem.Payload.Event.Reward.Type)
								{
									case Response.Payload.Event.AutomaticChannelPointRewardType.celebration:
										OnCelebration?.Invoke(new ESEventArg()
										{
											UserId = autoRedeem.Payload.Event.UserId,
											UserLogin = autoRedeem.Payload.Event.UserLogin,
											UserName = autoRedeem.Payload.Event.UserName,
											RawMessage = message
										});
										break;
									case Response.Payload.Event.AutomaticChannelPointRewardType.single_message_bypass_sub_mode:
										OnSubModeMessage?.Invoke(new ESEventArg()
										{
											UserId = autoRedeem.Payload.Event.UserId,
											UserLogin = autoRedeem.Payload.Event.UserLogin,
											UserName = autoRedeem.Payload.Event.UserName,
											Message = autoRedeem.Payload.Event.UserInput,
											RawMessage = message
										});
										break;
									case Response.Payload.Event.AutomaticChannelPointRewardType.random_sub_emote_unlock:
										OnRandomEmoteUnlock?.Invoke(new ESEventArg()
										{
											UserId = autoRedeem.Payload.Event.UserId,
											UserLogin = autoRedeem.Payload.Event.UserLogin,
											UserName = autoRedeem.Payload.Event.UserName,
											RawMessage = message
										});
										break;
									case Response.Payload.Event.AutomaticChannelPointRewardType.chosen_sub_emote_unlock:
										OnChosenEmoteUnlock?.Invoke(new ESEventArg()
										{
											UserId = autoRedeem.Payload.Event.UserId,
											UserLogin = autoRedeem.Payload.Event.UserLogin,
											UserName = autoRedeem.Payload.Event.UserName,
											RawMessage = message
										});
										break;
									case Response.Payload.Event.AutomaticChannelPointRewardType.chosen_modified_sub_emote_unlock:
										OnModifiedEmoteUnlock?.Invoke(new ESEventArg()
										{
											UserId = autoRedeem.Payload.Event.UserId,
											UserLogin = autoRedeem.Payload.Event.UserLogin,
											UserName = autoRedeem.Payload.Event.UserName,
											RawMessage = message
										});
										break;
									default:
										break;
								}
								break;
							// This case handles subscription versions 1 and 2 with separate
							// models. With any other version, `lvb` stays -1 and no event is
							// raised.
							case TwitchAPIs.EventSub.SubscriptionType.HypeBeginV2:
								int lvb = -1;
								if (analyzed.Metadata.SubscriptionVersion == "1")
								{
									var hype = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.HypeBegin>>(message, jsDeOpt);
									lvb = hype.Payload.Event.Level;
								}
								else if (analyzed.Metadata.SubscriptionVersion == "2")
								{
									var hype = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.HypeBeginV2>>(message, jsDeOpt);
									lvb = hype.Payload.Event.Level;
								}
								if (lvb == -1)
								{
									break;
								}
								OnHypeBegin?.Invoke(new ESEventArg()
								{
									Level = lvb,
									RawMessage = message
								});
								break;
							// Same version split as the hype begin case. Only versions 1 and 2
							// produce a level.
							case TwitchAPIs.EventSub.SubscriptionType.HypeProgressV2:
								int lvp = -1;
								if (analyzed.Metadata.SubscriptionVersion == "1")
								{
									var hype = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.HypeProgress>>(message, jsDeOpt);
									lvp = hype.Payload.Event.Level;
								}
								else if (analyzed.Metadata.SubscriptionVersion == "2")
								{
									var hype = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.HypeProgressV2>>(message, jsDeOpt);
									lvp = hype.Payload.Event.Level;
								}
								if (lvp == -1)
								{
									break;
								}
								OnHypeProgress?.Invoke(new ESEventArg()
								{
									Level = lvp,
									RawMessage = message
								});
								break;
							// Same version split. A level of -1 means the version was not
							// recognised, and the event is dropped.
							case TwitchAPIs.EventSub.SubscriptionType.HypeEndV2:
								int lve = -1;
								if (analyzed.Metadata.SubscriptionVersion == "1")
								{
									var hype = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.HypeEnd>>(message, jsDeOpt);
									lve = hype.Payload.Event.Level;
								}
								else if (analyzed.Metadata.SubscriptionVersion == "2")
								{
									var hype = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.HypeEndV2>>(message, jsDeOpt);
									lve = hype.Payload.Event.Level;
								}
								if (lve == -1)
								{
									break;
								}
								OnHypeEnd?.Invoke(new ESEventArg()
								{
									Level = lve,
									RawMessage = message
								});
								break;
							// `Title` holds the goal description and `Message` holds the goal
							// type's name. The current and target amounts are passed through as
							// they are.
							case TwitchAPIs.EventSub.SubscriptionType.GoalBegin:
								var goalb = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.GoalBegin>>(message, jsDeOpt);
								OnGoalBegin?.Invoke(new ESEventArg()
								{
									GoalCurrent = goalb.Payload.Event.CurrentAmount,
									GoalTarget = goalb.Payload.Event.TargetAmount,
									Title = goalb.Payload.Event.Description,
									Message = goalb.Payload.Event.Type.ToString(),
									RawMessage = message
								});
								break;
							case TwitchAPIs.EventSub.SubscriptionType.GoalProgress:
								var goalp = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.GoalProgress>>(message, jsDeOpt);
								OnGoalProgress?.Invoke(new ESEventArg()
								{
									GoalCurrent = goalp.Payload.Event.CurrentAmount,
									GoalTarget = goalp.Payload.Event.TargetAmount,
									Title = goalp.Payload.Event.Description,
									Message = goalp.Payload.Event.Type.ToString(),
									RawMessage = message
								});
								break;
							// Only an achieved goal raises `OnGoalEnd`. Goals that end without
							// being achieved raise nothing.
							case TwitchAPIs.EventSub.SubscriptionType.GoalEnd:
								var goale = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.GoalEnd>>(message, jsDeOpt);
								if (goale.Payload.Event.IsAchieved)
								{
									OnGoalEnd?.Invoke(new ESEventArg()
									{
										GoalCurrent = goale.Payload.Event.CurrentAmount,
										GoalTarget = goale.Payload.Event.TargetAmount,
										Title = goale.Payload.Event.Description,
										Message = goale.Payload.Event.Type.ToString(),
										RawMessage = message
									});
								}
								break;
							// `IsGift` lets handlers tell gifted subscriptions from bought ones.
							case TwitchAPIs.EventSub.SubscriptionType.ChannelSubscribe:
								var subscribe = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.Subscribe>>(message, jsDeOpt);
								OnSubscribe?.Invoke(new ESEventArg()
								{
									UserId = subscribe.Payload.Event.UserId,
									UserLogin = subscribe.Payload.Event.UserLogin,
									UserName = subscribe.Payload.Event.UserName,
									Tier = subscribe.Payload.Event.SubTier,
									IsGift = subscribe.Payload.Event.IsGift,
									RawMessage = message
								});
								break;
							// `Number` carries the count of gifted subscriptions in this batch.
							case TwitchAPIs.EventSub.SubscriptionType.ChannelSubscriptionGift:
								var gift = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.SubscribeGift>>(message, jsDeOpt);
								OnSubscribeGiftSending?.Invoke(new ESEventArg()
								{
									UserId = gift.Payload.Event.UserId,
									UserLogin = gift.Payload.Event.UserLogin,
									UserName = gift.Payload.Event.UserName,
									Tier = gift.Payload.Event.SubTier,
									Number = gift.Payload.Event.Total.ToString(),
									RawMessage = message
								});
								break;
							// `Number` carries the cumulative months, and `Message` holds the text
							// attached to the resubscription.
							case TwitchAPIs.EventSub.SubscriptionType.ChannelSubscriptionMessage:
								var resub = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.SubscribeMessage>>(message, jsDeOpt);
								OnSubscribeMessage?.Invoke(new ESEventArg()
								{
									UserId = resub.Payload.Event.UserId,
									UserLogin = resub.Payload.Event.UserLogin,
									UserName = resub.Payload.Event.UserName,
									Tier = resub.Payload.Event.SubTier,
									Message = resub.Payload.Event.Message.Text,
									Number = resub.Payload.Event.CumulativeMonths.ToString(),
									RawMessage = message
								});
								break;
							// Only bits usage of the Combo type raises an event. Every other bits
							// usage type is ignored.
							case TwitchAPIs.EventSub.SubscriptionType.BitsUsed:
								var bits = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.BitsUsed>>(message, jsDeOpt);
								if (bits.Payload.Event.Type == TwitchAPIs.EventSub.BitsType.BType.Combo)
								{
									OnBitsCombo?.Invoke(new ESEventArg()
									{
										UserId = bits.Payload.Event.UserId,
										UserLogin = bits.Payload.Event.UserLogin,
										UserName = bits.Payload.Event.UserName,
										Number = bits.Payload.Event.Bits.ToString(),
										RawMessage = message
									});
								}
								break;
							// `Number` is the power-up's bits cost, and `Id` identifies the
							// power-up, not this use of it.
							case TwitchAPIs.EventSub.SubscriptionType.CustomPowerUpBeta:
								var cpu = System.Text.Json.JsonSerializer.Deserialize<Response.Event<Response.Payload.Event.CustomPowerUp>>(message, jsDeOpt);
								OnCustomPowerUp?.Invoke(new ESEventArg()
								{
									UserId = cpu.Payload.Event.UserId,
									UserLogin = cpu.Payload.Event.UserLogin,
									UserName = cpu.Payload.Event.UserName,
									Number = cpu.Payload.Event.PowerUp.Bits.ToString(),
									Title = cpu.Payload.Event.PowerUp.Title,
									Input = cpu.Payload.Event.UserInput,
									Id = cpu.Payload.Event.PowerUp.Id,
									RawMessage = message
								});
								break;
							default:
								break;
						}
						break;
					// Subscribers get the new URL at once. The old socket stays open for 10 s
					// before it is closed as an intentional close. The flags are set inside the
					// task, so the watchdog and `Ws_OnClose` stand down. The early return skips
					// `TimerUpdate`.
					case "session_reconnect":
						var reco = System.Text.Json.JsonSerializer.Deserialize<Response.Reconnect>(message, jsDeOpt);
						OnReconnectRequired?.Invoke(reco.Payload.Session.ReconnectUrl);
						Task.Run(async () =>
						{
							forceClosing = true;
							timeoutCheck = false;
							await Task.Delay(10000).ConfigureAwait(false);
							WSDisconnect();
						});
						return;
					// Refreshes the status. The `TimerUpdate` call below is what pushes the
					// deadline forward.
					case "session_keepalive":
						SetStatus(QuadaRiaServicesStatus.Online);
						break;
					// Reports the revocation status together with the type, then subscribes to
					// that type again unless it could not be mapped.
					case "revocation":
						var res = System.Text.Json.JsonSerializer.Deserialize<Response.Revocation>(message, jsDeOpt);
						var t = res.Payload.Subscription.Type;
						OnEventSubError?.Invoke(this, new ESErrorArg(new Exception(res.Payload.Subscription.Status + " on " + t.ToString())));
						if (t != TwitchAPIs.EventSub.SubscriptionType.Unknown)
						{
							EventSubRegister(res.Payload.Subscription.Type);
						}
						break;
				}
				// Runs after every message handled without a return or exception, moving the
				// deadline forward by `timeoutSec`.
				TimerUpdate();
			}
			catch (Exception e)
			{
				OnEventSubError?.Invoke(this, new ESErrorArg(e));
			}
		}
		/// <summary>
		/// Reads only the envelope. On a parse failure it reports the error and returns null
		/// instead of throwing.
		/// </summary>
		private Response.Analyze Analyze(string text)
		{
			try
			{
				return System.Text.Json.JsonSerializer.Deserialize<Response.Analyze>(text, jsDeOpt);
			}
			catch (Exception e)
			{
				OnEventSubError?.Invoke(this, new ESErrorArg(e));
				return null;
			}
		}
		/// <summary>
		/// Detaches everything first so the dead socket raises no more callbacks. Unless this
		/// client started the close or the close code is 4004, it rebuilds after 1 s.
		/// </summary>
		private void Ws_OnClose(object sender, CloseEventArgs e)
		{
			WriteDebug("!!!!!!!!!!!!!!!!!!!!!!! EventSub on close !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
			ws.OnClose -= Ws_OnClose;
			ws.OnMessage -= Ws_OnMessage;
			ws.OnError -= Ws_OnError;
			OnTokenUpdated -= Client_OnTokenUpdated;
			SetStatus(QuadaRiaServicesStatus.Offline);
			booted = false;
			// The rebuild decision applies only once the library reports the socket as no longer
			// alive.
			if (!ws.IsAlive)
			{
				if (!forceClosing && e.Code != 4004)
				{
					if (ws != null)
					{
						ws = null;
					}
					// Runs in the background so the close callback returns at once. The rebuild
					// goes through `serverAddr`, so `CreateWSSession` also turns registration back
					// on.
					Task.Run(async () =>
					{
						await Task.Delay(1000);
						OnEventSubError?.Invoke(this, new ESErrorArg(new Exception("Force Reconnecting")));
						CreateWSSession(serverAddr);
						WSConnect();
					});
				}
				else
				{
					ws = null;
				}
			}
			// Cleared on every close so the next drop is treated as unexpected unless it is
			// flagged again.
			forceClosing = false;
		}
		/// <summary>
		/// The body is empty, so debug text passed here is discarded.
		/// </summary>
		private void WriteDebug(string text)
		{
		}
		/// <summary>
		/// Polls every `timeoutSec` + 10 seconds. Once the deadline has passed and no intentional
		/// close is under way, it calls `ResetEventSub` a single time and exits. Example: with
		/// timeoutSec 10, a check at 20 s finds the deadline passed if no message has arrived in
		/// the last 10 s.
		/// </summary>
		private void StartTimeoutCounter()
		{
			Task.Run(async () =>
			{
				while (timeoutCheck)
				{
					await Task.Delay((timeoutSec + 10) * 1000);
					if (!timeoutCheck)
					{
						break;
					}
					if (timeoutDeadline < DateTime.Now)
					{
						if (forceClosing == true)
						{
							break;
						}
						await ResetEventSub().ConfigureAwait(false);
						break;
					}
				}
			});
		}
		/// <summary>
		/// Detaches the socket handlers before `Close`, so `Ws_OnClose` never runs and never starts
		/// a second rebuild. It then waits 10 s and reconnects through `serverAddr`. Errors are
		/// reported, not thrown.
		/// </summary>
		public async Task ResetEventSub()
		{
			try
			{
				WriteDebug("EventSub Session Timeouted.");
				timeoutCheck = false;
				forceClosing = true;
				if (ws != null)
				{
					ws.OnClose -= Ws_OnClose;
					ws.OnMessage -= Ws_OnMessage;
					ws.OnError -= Ws_OnError;
					ws.Close();
				}
				OnTokenUpdated -= Client_OnTokenUpdated;
				SetStatus(QuadaRiaServicesStatus.Offline);
				booted = false;
				ws = null;
				await Task.Delay(10000).ConfigureAwait(false);
				// Cleared for the new socket, so its timeouts and drops are handled again.
				forceClosing = false;
				CreateWSSession(serverAddr);
				WSConnect();
			}
			catch (Exception e)
			{
				OnEventSubError?.Invoke(this, new ESErrorArg(e));
			}
		}
		/// <summary>
		/// Only a positive `timeoutSec` moves the deadline. Before the welcome message it is -1, so
		/// messages then leave the deadline unchanged.
		/// </summary>
		private void TimerUpdate()
		{
			if (TimeoutSec > 0)
			{
				timeoutDeadline = DateTime.Now + new TimeSpan(0, 0, timeoutSec);
			}
		}
	}
}
