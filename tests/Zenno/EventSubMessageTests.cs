/*
 * Checks that the EventSub client turns notification messages into the right events and argument
 * fields. The messages are built by Notification and handed straight to ParseTestMessage rather
 * than arriving over the websocket.
 */
using System.Collections.Generic;
using Xunit;
using ZennoFen;
using ZennoFen.EventSub;

namespace Tests.Zenno
{
    public class EventSubMessageTests
    {
        private static Client NewClient()
        {
            return new Client("ws://127.0.0.1:1/ws", new TwitchUserAndToken(), null, true);
        }

        /// <summary>
        /// Builds a notification envelope in which type and version go both into the metadata and
        /// into the payload's subscription, and ev is inserted raw as the event object.
        /// </summary>
        private static string Notification(string type, string version, string ev)
        {
            return "{\"metadata\":{\"message_id\":\"m\",\"message_type\":\"notification\",\"message_timestamp\":\"2026-01-01T00:00:00Z\",\"subscription_type\":\""
                + type + "\",\"subscription_version\":\"" + version + "\"},\"payload\":{\"subscription\":{\"id\":\"s\",\"status\":\"enabled\",\"type\":\""
                + type + "\",\"version\":\"" + version + "\"},\"event\":" + ev + "}}";
        }

        [Theory]
        [InlineData("resolved", "Yes")]
        [InlineData("canceled", null)]
        public void PredictionEndNamesTheWinningOutcomeOnlyWhenResolved(string status, string winner)
        {
            var c = NewClient();
            ESEventArg got = null;
            c.OnPredictionEnd += e => got = e;
            // Outcome o2 is the winner: when the status is resolved, its title Yes becomes
            // Message, and when the status is canceled, Message stays null.
            c.ParseTestMessage(Notification("channel.prediction.end", "1",
                "{\"id\":\"p\",\"title\":\"Win?\",\"status\":\"" + status + "\",\"winning_outcome_id\":\"o2\",\"outcomes\":[{\"id\":\"o1\",\"title\":\"No\"},{\"id\":\"o2\",\"title\":\"Yes\"}]}"));
            Assert.Equal(winner, got?.Message);
        }

        [Fact]
        public void NotificationsOfEachShapeFillTheirEventArguments()
        {
            var c = NewClient();
            var got = new List<string>();
            var errors = new List<string>();
            // Any parse failure is reported here, so an empty list shows that every shape,
            // including the unknown reward type, was handled without error.
            c.OnEventSubError += (s, e) => errors.Add(e.e.Message);
            c.OnSubscribeMessage += e => got.Add("resub " + e.UserLogin + " " + e.Tier + " " + e.Message + " " + e.Number);
            c.OnSubscribeGiftSending += e => got.Add("gift " + e.Tier + " " + e.Number);
            c.OnCelebration += e => got.Add("celebration " + e.UserName);
            c.OnHypeBegin += e => got.Add("hype " + e.Level);
            c.OnShoutOutReceived += e => got.Add("shoutout " + e.UserLogin + " " + e.Number);
            // Nested and renamed fields are flattened: message.text gives Message and
            // cumulative_months gives Number, here hi and 7.
            c.ParseTestMessage(Notification("channel.subscription.message", "1",
                "{\"user_id\":\"1\",\"user_login\":\"fan\",\"user_name\":\"Fan\",\"tier\":\"2000\",\"message\":{\"text\":\"hi\"},\"cumulative_months\":7}"));
            c.ParseTestMessage(Notification("channel.subscription.gift", "1", "{\"user_login\":\"fan\",\"tier\":\"1000\",\"total\":5,\"is_anonymous\":false}"));
            c.ParseTestMessage(Notification("channel.channel_points_automatic_reward_redemption.add", "1",
                "{\"user_name\":\"Fan\",\"reward\":{\"type\":\"celebration\",\"cost\":100}}"));
            // A reward type other than celebration raises no event, so only one celebration line
            // appears.
            c.ParseTestMessage(Notification("channel.channel_points_automatic_reward_redemption.add", "1",
                "{\"user_name\":\"Fan\",\"reward\":{\"type\":\"some_new_kind\",\"cost\":100}}"));
            // Hype train begin is sent as version 2, and level 3 becomes Level.
            c.ParseTestMessage(Notification("channel.hype_train.begin", "2", "{\"id\":\"h\",\"level\":3,\"total\":500,\"type\":\"regular\"}"));
            // The sender's from_broadcaster_user_login becomes UserLogin, and viewer_count becomes
            // Number.
            c.ParseTestMessage(Notification("channel.shoutout.receive", "1",
                "{\"from_broadcaster_user_id\":\"9\",\"from_broadcaster_user_login\":\"friend\",\"from_broadcaster_user_name\":\"Friend\",\"viewer_count\":12}"));
            Assert.Empty(errors);
            Assert.Equal(new List<string> { "resub fan 2000 hi 7", "gift 1000 5", "celebration Fan", "hype 3", "shoutout friend 12" }, got);
        }
    }
}
