/*
 * Enumerates the EventSub event kinds, from follows and ad breaks through polls, predictions, hype
 * trains, goals, subscriptions and chat, each a plain integer value.
 */
namespace ZennoFen.TwitchAPIs.EventSub
{
    /// <summary>
    /// The EventSub subscription types handled here; GetSubType maps them to Twitch's names.
    /// </summary>
    public enum SubscriptionType
    {
        /// <summary>
        /// Unknown is 0, so default(SubscriptionType) is Unknown. The rest count up by position, so
        /// inserting a member shifts every later value.
        /// </summary>
        Unknown = 0,
        ChannelFollow,
        ChannelAdBreakBegin,
        ChannelPollBegin,
        ChannelPollProgress,
        ChannelPollEnd,
        ChannelPredictionBegin,
        ChannelPredictionProgress,
        ChannelPredictionLock,
        ChannelPredictionEnd,
        StreamOnline,
        StreamOffline,
        ChannelPointRedeemed,
        ChannelPointAutomaticReward,
        HypeBeginV2,
        HypeProgressV2,
        HypeEndV2,
        GoalBegin,
        GoalProgress,
        GoalEnd,
        ChannelSubscribe,
        ChannelSubscriptionGift,
        ChannelSubscriptionMessage,
        ShoutOutReceived,
        BitsUsed,
        ChannelChatMessage,
        CustomPowerUpBeta
    }
}
