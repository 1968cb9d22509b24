/*
 * Holds one static table between EventSub type strings and SubscriptionType values and looks it up
 * in both directions. Get is a hashed, case-sensitive lookup from string to value, while RGet
 * walks the keys to go from value to string. Format<T>.Type uses both, so a SubscriptionType
 * missing here cannot round-trip: its string becomes empty and reads back as Unknown.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZennoFen.TwitchAPIs.EventSub
{
    public static class GetSubType
    {
        /// <summary>
        /// Each value appears once, so the reverse lookup finds at most one key; the three
        /// hype_train keys map to the V2 members.
        /// </summary>
        static Dictionary<string, SubscriptionType> subscriptionTypes = new Dictionary<string, SubscriptionType>() {
            { "channel.follow", SubscriptionType.ChannelFollow },
            { "channel.ad_break.begin", SubscriptionType.ChannelAdBreakBegin},
            { "channel.poll.begin", SubscriptionType.ChannelPollBegin},
            { "channel.poll.progress", SubscriptionType.ChannelPollProgress },
            { "channel.poll.end", SubscriptionType.ChannelPollEnd},
            { "channel.prediction.begin", SubscriptionType.ChannelPredictionBegin},
            { "channel.prediction.progress", SubscriptionType.ChannelPredictionProgress},
            { "channel.prediction.lock", SubscriptionType.ChannelPredictionLock},
            { "channel.prediction.end", SubscriptionType.ChannelPredictionEnd},
            { "stream.online", SubscriptionType.StreamOnline},
            { "stream.offline", SubscriptionType.StreamOffline},
            { "channel.channel_points_custom_reward_redemption.add", SubscriptionType.ChannelPointRedeemed},
            { "channel.channel_points_automatic_reward_redemption.add", SubscriptionType.ChannelPointAutomaticReward},
            { "channel.hype_train.begin", SubscriptionType.HypeBeginV2},
            { "channel.hype_train.progress", SubscriptionType.HypeProgressV2},
            { "channel.hype_train.end", SubscriptionType.HypeEndV2},
            { "channel.goal.begin", SubscriptionType.GoalBegin},
            { "channel.goal.progress", SubscriptionType.GoalProgress},
            { "channel.goal.end", SubscriptionType.GoalEnd},
            { "channel.subscribe", SubscriptionType.ChannelSubscribe},
            { "channel.subscription.gift", SubscriptionType.ChannelSubscriptionGift},
            { "channel.subscription.message", SubscriptionType.ChannelSubscriptionMessage},
            { "channel.shoutout.receive", SubscriptionType.ShoutOutReceived},
            { "channel.bits.use", SubscriptionType.BitsUsed},
            { "channel.chat.message", SubscriptionType.ChannelChatMessage},
            {"channel.custom_power_up_redemption.add",SubscriptionType.CustomPowerUpBeta },



    };

        public static string[] GetAllKeys()
        {
            return subscriptionTypes.Keys.ToArray();
        }

        /// <summary>
        /// Keys and Values of one Dictionary enumerate in matching order, so index i of this array
        /// pairs with index i of GetAllKeys.
        /// </summary>
        public static SubscriptionType[] GetAllSubs()
        {
            return subscriptionTypes.Values.ToArray();
        }

        public static SubscriptionType Get(string val)
        {
            // Uses the default string comparer, so "Channel.Follow" does not match and returns
            // Unknown.
            if (subscriptionTypes.TryGetValue(val, out var type))
            {
                return type;
            }
            return SubscriptionType.Unknown;
        }

        public static string RGet(SubscriptionType type)
        {
            // Linear scan over all entries; returns the first key whose value equals type.
            foreach (string key in subscriptionTypes.Keys)
            {
                if (subscriptionTypes[key] == type)
                {
                    return key;
                }
            }
            // Reached for Unknown or any member without a key.
            return string.Empty;
        }
    }
}
