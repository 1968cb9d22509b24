/*
 * Adds a trigger of one type whose operation posts a chat reply, feeds scripted commands to the
 * fake Twitch host and waits for the filled-in reply in chat. One test gives an operation a number
 * formula that cannot be computed and waits for an error line. Another boots PubSub and runs a
 * subscription through it. Every test removes its trigger in finally, because the triggers live on
 * the shared fixture root.
 */
using System.Linq;
using STrig = TE3BaseLibraries.Enums.STrig;
using Xunit;
using TType = TE3BaseLibraries.Enums.Trigger.Type;

namespace Tests.Jobs
{
    /// <summary>
    /// What viewers and Twitch cause finds its trigger, and the trigger's chat reply, its placeholders filled from the
    /// event, reaches the streamer's chat.
    /// </summary>
    [Collection("Jobs")]
    public class TwitchEventTests
    {
        readonly Hosts h;
        public TwitchEventTests(Hosts hosts) { h = hosts; }

        [Theory]
        [InlineData(TType.Chat, "hello", "chat alice hello there", "%name% chats: %comment%", "Alice chats: hello there")]
        [InlineData(TType.Command, "dice", "chat alice !dice 6", "%title% for %name%: %comment%", "dice for Alice: 6")]
        [InlineData(TType.Reward, "", "redeem bob \"Say something\" hi there", "%name% redeemed %title%: %comment%", "Bob redeemed Say something: hi there")]
        [InlineData(TType.Cheer, "", "cheer carol 150 go", "%name% cheered %number%", "Carol cheered 150")]
        [InlineData(TType.Raid, "", "raid otherstreamer 12", "%name% raided with %number%", "OtherStreamer raided with 12")]
        [InlineData(TType.Follow, "", "follow dave", "%name% followed", "Dave followed")]
        [InlineData(TType.Subscribe, "", "resub alice 3 1000 still here", "%name% subscribed: %comment%", "Alice subscribed: still here")]
        [InlineData(TType.SubGiftSender, "", "gift bob 2 1000 carol dave", "%name% gifted %number%", "Bob gifted 2")]
        [InlineData(TType.SubGift, "", "gift bob 1 1000 carol", "%name% got a gift", "Carol got a gift")]
        [InlineData(TType.PollBegin, "", "poll begin \"Best snack?\" chips nuts", "poll: %title%", "poll: Best snack?")]
        [InlineData(TType.PredictionBegin, "", "prediction begin \"Win?\" yes no", "prediction: %title%", "prediction: Win?")]
        [InlineData(TType.HypeBegin, "", "hype begin 500", "hype train level %hypelv%", "hype train level 1")]
        [InlineData(TType.GoalBegin, "", "goal begin follow 10 more", "goal of %goaltarget%", "goal of 10")]
        [InlineData(TType.AdBreakBegin, "", "ad 60", "ad break", "ad break")]
        [InlineData(TType.ShoutOutReceived, "", "shoutout-received otherstreamer 20", "%name% shouted us out to %number%", "OtherStreamer shouted us out to 20")]
        [InlineData(TType.StreamOnline, "", "offline;online", "we are live", "we are live")]
        [InlineData(TType.StreamOffline, "", "online;offline", "stream over", "stream over")]
        [InlineData(TType.CustomPowerUp, "", "powerup alice Scream AAA", "%name% used %title%: %comment%", "Alice used Scream: AAA")]
        public void EventRunsTheOperationOfItsTrigger(TType type, string keyword, string command, string reply, string expected)
        {
            // h.Add registers the trigger under its type, so it stays in twitchEventTriggers[type]
            // until the finally removes it.
            var t = h.Add(type, Hosts.Chat(reply));
            // Only Chat and Command cases set a keyword: "hello" is sent as "hello there", and
            // "dice" as "!dice 6", whose rest "6" comes back as %comment%.
            t.Trigger.KeywordsIncludings[0].Keywords[0] = keyword;
            // IntMin 1 and IntMax 1000 bound a range that holds every number the commands send,
            // such as 150 bits, 12 raiders or a target of 10.
            t.Trigger.Te3sts.SetSettings(STrig.Ints.IntMin, 1);
            t.Trigger.Te3sts.SetSettings(STrig.Ints.IntMax, 1000);
            int mark = h.TwitchMark;
            try
            {
                // Commands are split on ';', so the stream cases first set the opposite state
                // ("offline;online") and then cause the change the trigger waits for.
                foreach (var c in command.Split(';')) Assert.True(h.Twitch.Execute(c));
                // When the reply never comes, the assertion message shows the Twitch traffic since
                // the mark, to help find the failure.
                Assert.True(h.Said(expected), h.TwitchSince(mark));
            }
            finally
            {
                // The trigger is removed even on failure, or later cases of the same type would
                // also fire it.
                h.Root.Triggers.twitchEventTriggers[type].Remove(t);
            }
        }

        [Fact]
        public void NumberFormulaThatDoesNotComputeIsReported()
        {
            // The formula ends in a bare '*', so it has no right operand and cannot be computed.
            var op = Hosts.Chat("%number% bits");
            op.SetOption(TE3BaseLibraries.Enums.Ope.Strings.NumberFormula, "%number%*");
            var t = h.Add(TType.Cheer, op);
            t.Trigger.KeywordsIncludings[0].Keywords[0] = "";
            t.Trigger.Te3sts.SetSettings(STrig.Ints.IntMin, 1);
            t.Trigger.Te3sts.SetSettings(STrig.Ints.IntMax, 1000);
            // Only errors added after this count are searched, since the error list is shared
            // across tests.
            int mark = h.Errors.Count;
            try
            {
                Assert.True(h.Twitch.Execute("cheer carol 150 go"));
                // Eventually polls, because the error is logged from the queue after Execute
                // returns.
                Assert.True(Hosts.Eventually(() => h.Errors.Skip(mark).Any(e => e.StartsWith("QueueObserver: "))));
            }
            finally
            {
                h.Root.Triggers.twitchEventTriggers[TType.Cheer].Remove(t);
            }
        }

        [Fact]
        public void NewSubscriptionThroughPubSubRunsItsTrigger()
        {
            var t = h.Add(TType.Subscribe, Hosts.Chat("%name% subscribed"));
            var mark = h.TwitchMark;
            // PubSub is booted only here, after the mark, so its LISTEN response falls inside the
            // checked traffic.
            h.Butler.BootService(TE3BaseLibraries.Enums.Root.Service.PUBSUB);
            try
            {
                // The sub is sent only after the LISTEN for channel-subscribe-events-v1 is
                // acknowledged, so it is not lost.
                Assert.True(h.TwitchGot(mark, "RESPONSE LISTEN", "channel-subscribe-events-v1"));
                Assert.True(h.Twitch.Execute("sub dave 1000"));
                Assert.True(h.Said("Dave subscribed"));
            }
            finally
            {
                // PubSub is halted before the trigger is removed, so no late event can fire a
                // trigger that is being removed.
                h.Butler.HaltService(TE3BaseLibraries.Enums.Root.Service.PUBSUB);
                h.Root.Triggers.twitchEventTriggers[TType.Subscribe].Remove(t);
            }
        }
    }
}
