/*
 * Pins the JSON that Twitch API request bodies serialize to: snake_case names, enum names as
 * strings, optional fields dropped when unset, and EventSub subscription defaults. The last test
 * checks that the static local-test switch redirects the API, auth and GQL base addresses.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Xunit;
using ZennoFen;
using ZennoFen.TwitchAPIs;
using ZennoFen.TwitchAPIs.ChatSettings;
using Sub = ZennoFen.TwitchAPIs.EventSub;

namespace Tests.Zenno
{
    public class HelixRequestTests
    {
        // TwitchAPI serializes its bodies with these options.
        private static readonly JsonSerializerOptions ops = new JsonSerializerOptions { Converters = { new JsonStringEnumConverter() } };

        private static string Ser<T>(T v)
        {
            return JsonSerializer.Serialize(v, ops);
        }

        [Fact]
        public void BodiesCarryTwitchNamesAndLeaveOutWhatIsUnset()
        {
            // A duration of 0 is left out of the body, while 60 is written as duration.
            Assert.Equal("{\"data\":{\"user_id\":\"7\",\"reason\":\"r\"}}", Ser(new ZennoFen.TwitchAPIs.BanUser.Format("7", 0, "r")));
            Assert.Equal("{\"data\":{\"user_id\":\"7\",\"duration\":60,\"reason\":\"r\"}}", Ser(new ZennoFen.TwitchAPIs.BanUser.Format("7", 60, "r")));
            var su = new ZennoFen.TwitchAPIs.Predictions.StatusUpdater { BroadcasterId = "1", PredictionId = "p", Status = ZennoFen.TwitchAPIs.Predictions.StatusUpdater.StatusList.CANCELED };
            // PredictionId is written under the name id, and the enum value under its name,
            // CANCELED.
            Assert.Equal("{\"broadcaster_id\":\"1\",\"id\":\"p\",\"status\":\"CANCELED\"}", Ser(su));
            Assert.Equal("{\"message\":\"m\",\"color\":\"purple\"}", Ser(new ZennoFen.TwitchAPIs.Announce.Format { Message = "m", Color = ZennoFen.TwitchAPIs.Announce.Color.purple }));
            var update = new ZennoFen.TwitchAPIs.ChannelPointRewards.RewardLineForUpdate(new ZennoFen.TwitchAPIs.ChannelPointRewards.RewardLine { Id = "r", Title = "t", Cost = 5 }) { Is_paused = true };
            // The update form copies the reward but does not send its id, while the paused flag
            // set on it is included.
            Assert.DoesNotContain("\"id\"", Ser(update));
            Assert.Contains("\"is_paused\":true", Ser(update));
            // Flags in the first argument are written as true and those in the second as false;
            // keys in neither are left out.
            Assert.Equal("{\"emote_mode\":true,\"follower_mode\":false,\"slow_mode\":true}", new Format(Format.Keys.EmotesOnly | Format.Keys.SlowMode, Format.Keys.FollowersOnly).ToString());
        }

        [Fact]
        public void EventSubSubscriptionNamesTypeVersionConditionAndSession()
        {
            var f = new Sub.Format<Sub.Condition.ShoutOutReceived> { Type = Sub.SubscriptionType.ShoutOutReceived, Condition = new Sub.Condition.ShoutOutReceived("1"), Transport = new Sub.Transport { SessionId = "s" } };
            // The one broadcaster id fills both condition fields, version defaults to 1, and the
            // transport method is filled as websocket.
            Assert.Equal("{\"type\":\"channel.shoutout.receive\",\"version\":\"1\",\"condition\":{\"broadcaster_user_id\":\"1\",\"moderator_user_id\":\"1\"},\"transport\":{\"session_id\":\"s\",\"method\":\"websocket\"}}", Ser(f));
            var g = new Sub.Format<Sub.Condition.Follow> { Type = Sub.SubscriptionType.ChannelFollow };
            // Follow subscriptions default to version 2 without it being set.
            Assert.Equal("2", g.Version);
        }

        [Fact]
        public void LocalTestSendsTwitchAddressesToTheStandIn()
        {
            IntegratedTwitchAPI.IsLocalTest = true;
            try
            {
                Assert.Equal("http://127.0.0.1:8080/helix/channel_points/custom_rewards/redemptions", APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.CustomRewardRedemption]);
                Assert.Equal("http://127.0.0.1:8080/oauth2/validate", APIURLSettings.TwitchAuthURLBase);
                Assert.Equal("http://127.0.0.1:8080/gql", APIURLSettings.TwitchGQLURL);
            }
            finally
            {
                // IsLocalTest is static, so it is reset even when an assert fails, which keeps
                // other tests on the normal addresses.
                IntegratedTwitchAPI.IsLocalTest = false;
            }
        }
    }
}
