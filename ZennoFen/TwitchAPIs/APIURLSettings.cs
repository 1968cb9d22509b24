/*
 * Supplies Twitch base addresses and Helix paths. Each base is an expression-bodied property that
 * reads IntegratedTwitchAPI.IsLocalTest on every access, so a change to that flag affects the next
 * read without rebuilding anything. List maps each URLExt to a path relative to TwitchAPIURLBase.
 */
using System.Collections.Generic;

namespace ZennoFen.TwitchAPIs
{
    /// <summary>
    /// Twitch addresses. With IntegratedTwitchAPI.IsLocalTest on, every base points at the local
    /// stand-in on 127.0.0.1:8080 instead of Twitch.
    /// </summary>
    public static class APIURLSettings
    {
        /// <summary>
        /// Ends in a slash, so the suffixes below, such as "helix/" and "gql", join to it directly.
        /// </summary>
        private const string LocalBase = "http://127.0.0.1:8080/";

        /// <summary>
        /// This base also ends in a slash and the List paths have no leading one, so
        /// TwitchAPIURLBase + List[URLExt.Polls] gives the base followed by polls with exactly one
        /// separator.
        /// </summary>
        public static string TwitchAPIURLBase => IntegratedTwitchAPI.IsLocalTest ? LocalBase + "helix/" : "https://api.twitch.tv/helix/";

        /// <summary>
        /// The whole token validation URL.
        /// </summary>
        public static string TwitchAuthURLBase => IntegratedTwitchAPI.IsLocalTest ? LocalBase + "oauth2/validate" : "https://id.twitch.tv/oauth2/validate";

        /// <summary>
        /// The login page of the implicit grant flow; the query (client_id, redirect_uri, scope …) is appended by the caller.
        /// </summary>
        public static string TwitchLoginURLBase => IntegratedTwitchAPI.IsLocalTest ? LocalBase + "oauth2/authorize" : "https://id.twitch.tv/oauth2/authorize";

        /// <summary>
        /// Both forms end in a slash.
        /// </summary>
        public static string TwitchWebURL => IntegratedTwitchAPI.IsLocalTest ? LocalBase : "https://www.twitch.tv/";

        /// <summary>
        /// Unlike the other bases, neither form of the GQL address ends in a slash, because it
        /// names the endpoint itself.
        /// </summary>
        public static string TwitchGQLURL => IntegratedTwitchAPI.IsLocalTest ? LocalBase + "gql" : "https://gql.twitch.tv/gql";

        /// <summary>
        /// Every member has an entry in List below, so a new member needs one too, or List[member]
        /// throws KeyNotFoundException. Some members share a path (Mod and UnMod; Vip and UnVip;
        /// Timeout, Ban and UnBan), so the path alone does not tell them apart.
        /// </summary>
        public enum URLExt
        {
            Announce, Wisper, Raid, Predictions, Polls, Mod, UnMod, StartAd, CreateMarker, Vip, UnVip,
            Timeout, Ban, UnBan, ShoutOut, ChannelPoint, EventSubSubscription, Channels, CustomPowerUp,
            Clips, Users, Subscriptions, Streams, Followers, SearchCategories, GlobalEmotes, ChannelEmotes,
            ChatSettings, CustomRewardRedemption
        }

        /// <summary>
        /// Helix paths, appended to TwitchAPIURLBase.
        /// </summary>
        public static readonly Dictionary<URLExt, string> List = new Dictionary<URLExt, string>()
        {
            { URLExt.Announce, "chat/announcements" },
            { URLExt.Wisper, "whispers" },
            { URLExt.Raid, "raids" },
            { URLExt.Predictions, "predictions" },
            { URLExt.Polls, "polls" },
            { URLExt.Mod, "moderation/moderators" },
            { URLExt.UnMod, "moderation/moderators" },
            { URLExt.StartAd, "channels/commercial" },
            { URLExt.CreateMarker, "streams/markers" },
            { URLExt.Vip, "channels/vips" },
            { URLExt.UnVip, "channels/vips" },
            { URLExt.Timeout, "moderation/bans" },
            { URLExt.Ban, "moderation/bans" },
            { URLExt.UnBan, "moderation/bans" },
            { URLExt.ShoutOut, "chat/shoutouts" },
            { URLExt.ChannelPoint, "channel_points/custom_rewards" },
            { URLExt.EventSubSubscription, "eventsub/subscriptions" },
            { URLExt.Channels, "channels" },
            { URLExt.CustomPowerUp, "channel_points/custom_power_ups" },
            { URLExt.Clips, "clips" },
            { URLExt.Users, "users" },
            { URLExt.Subscriptions, "subscriptions" },
            { URLExt.Streams, "streams" },
            { URLExt.Followers, "users/follows" },
            { URLExt.SearchCategories, "search/categories" },
            { URLExt.GlobalEmotes, "chat/emotes/global" },
            { URLExt.ChannelEmotes, "chat/emotes" },
            { URLExt.ChatSettings, "chat/settings" },
            { URLExt.CustomRewardRedemption, "channel_points/custom_rewards/redemptions" },
        };
    }
}
