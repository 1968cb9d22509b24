using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using TE3BaseLibraries.Enums;
using Xunit;
using OpeStr = TE3BaseLibraries.Enums.Ope.Strings;
using R = TE3BaseLibraries.Enums.Root;
using STrig = TE3BaseLibraries.Enums.STrig;
using TType = TE3BaseLibraries.Enums.Trigger.Type;

namespace Tests.Jobs
{
    /// <summary>
    /// The Butler's own jobs: remote buttons, the daily timer, channel-point rewards, the activity summary, the
    /// operation preview, and the wrong OBS password.
    /// </summary>
    [Collection("Jobs")]
    public class ButlerJobTests
    {
        readonly Hosts h;
        public ButlerJobTests(Hosts hosts) { h = hosts; }

        [Fact]
        public void ButtonIsListedToTheDeckAndACommandFromItRunsTheTrigger()
        {
            // The command's Options give %title%, and the Butler fills %loginid% with the
            // streamer, so "deck key" yields "deck key pressed by streamer".
            var t = h.Add(TType.UnboundTrigger, Hosts.Chat("%title% pressed by %loginid%"));
            // The list is rebuilt after Add; without this the overlay's command list would lack
            // the new label.
            h.Butler.UpdateRegisterdButtonList();
            Assert.True(h.OverlayGot("\"Type\":\"CommandList\"", "\"" + t.TriggerLabel + "\""));
            h.OverlayClient.Send("{\"Type\":\"Command\",\"CommandName\":\"" + t.TriggerLabel + "\",\"Options\":{\"Title\":\"deck key\"}}");
            Assert.True(h.Said("deck key pressed by streamer"));
        }

        [Fact]
        public void DailyTimerRunsTheTriggerOfItsTime()
        {
            // The trigger is due a minute ahead, and Tick is handed a time one second past it, so
            // the test never waits on the clock. For example, at 13:59:30 the hour is 14, the
            // minute is 0 and the tick is 14:00:31.
            var due = DateTime.Now.AddMinutes(1);
            var t = h.Add(TType.SpecTime, Hosts.Chat("it is " + due.ToString("HH:mm")));
            t.Trigger.Te3sts.SetSettings(STrig.Ints.TimerHour, due.Hour);
            t.Trigger.Te3sts.SetSettings(STrig.Ints.TimerMinute, due.Minute);
            h.Butler.BootService(R.Service.SpecTimer);
            h.Butler.kitsune.DailyTimerC.Tick(due.AddSeconds(1));
            Assert.True(h.Said("it is " + due.ToString("HH:mm")));
        }

        [Fact]
        public void RewardTheProgramMadeIsListedAsManageableAndItsCostChangedByFormula()
        {
            var made = h.Butler.tanuki.CreateChannelPointReward(new ZennoFen.TwitchAPIs.ChannelPointRewards.RewardLineForCreation { Title = "Jobs reward", Cost = 10 }).Result;
            Assert.NotNull(made);
            // Hydrate appears among the channel points but not among the editables, which hold
            // only the reward made through tanuki.
            Assert.True(h.Butler.GetChannelPointList().Result >= 4);
            Assert.Contains(h.Butler.ChannelPoints, r => r.Title == "Hydrate");
            Assert.Equal(new[] { "Jobs reward" }, h.Butler.ChannelPointEditables.Select(r => r.Title));
            var updated = new BlockingCollection<string>();
            // The handler is subscribed before Run, so the update event cannot be missed.
            h.Butler.CPUpdateEvent += (s, r) => updated.Add(r.Title + " " + r.Cost);

            h.Run(Hosts.Op(TargetType.PrisaVoOperation, OpeStr.PrisaVo3CommandType, "CPManipulation",
                OpeStr.PrisaVo3CPManipulation, "CostModify", OpeStr.PrisaVo3CPTarget, "Jobs reward", OpeStr.PrisaVo3Formula, "%cost%*3"));
            Assert.True(updated.TryTake(out var line, 10000));
            Assert.Equal("Jobs reward 30", line);
            lock (h.Twitch.Sync) Assert.Equal(30, h.Twitch.State.Rewards.Single(r => r.Id == made.Id).Cost);
            Assert.Equal(30, h.Butler.ChannelPointEditables.Single().Cost);
        }

        [Fact]
        public void SaveActivitiesWritesTheSummaryToTheActivityLog()
        {
            // The assertion below shows that the gift line records erin giving 2 subscriptions at
            // tier 2000.
            h.Twitch.Execute("cheer dave 42");
            h.Twitch.Execute("gift erin 2 2000 carol dave");
            // The test waits until both activities are recorded; a save made earlier could leave
            // them out of the summary.
            Assert.True(Hosts.Eventually(() => h.Butler.GetActivityTextCheer().Contains("42") && h.Butler.GetActivityTextSubSCV2().Contains("Erin gave")));
            var before = Directory.GetFiles("activitylog", "activities_*.log");
            h.Run(Hosts.Op(TargetType.PrisaVoOperation, OpeStr.PrisaVo3CommandType, "SaveActivities"));
            // The file shows before its text is written, so it is read until the text is there.
            string text = "";
            // A new file may still be empty when it appears, so text keeps the last read and only
            // a non-empty read ends the wait.
            Assert.True(Hosts.Eventually(() => Directory.GetFiles("activitylog", "activities_*.log").Except(before).Any(f => (text = File.ReadAllText(f)).Length > 0)));
            Assert.Contains("Cheers:", text);
            Assert.Contains("42", text);
            Assert.Contains("Erin gave 2 subscription(s) with tier 2000", text);
            // The summary template's placeholder must be replaced by the cheer data.
            Assert.DoesNotContain("%CHEER_USER%", text);
        }

        [Fact]
        public void PreviewRunsACopyOfTheTriggerAsTheStreamer()
        {
            var t = new TE3BaseLibraries.TE3SingleTriggerLine { TOps = { Hosts.Chat("%title% of %loginid%") } };
            t.Trigger.TType = TType.Chat;
            // The preview fills %title% with ManuallyPreview and %loginid% with the streamer.
            h.Butler.DoOperationTest(t);
            Assert.True(h.Said("ManuallyPreview of streamer"));
            // The line passed in keeps its type and flags, which shows that the preview changed a
            // copy.
            Assert.Equal(TType.Chat, t.Trigger.TType);
            Assert.False(t.IgnoreCoolTime || t.ForceAnonMode);
        }

        [Fact]
        public void WrongObsPasswordIsReportedAsAnAuthenticationError()
        {
            int obs = h.Obs.Received.Count;
            // A second Butler with its own settings folder tries the wrong password; the fixture's
            // Butler is not touched.
            var (_, b) = h.Start("not the password");
            var statuses = new BlockingCollection<string>();
            var errors = new BlockingCollection<string>();
            b.OnServiceStatusUpdated += (s, e) => statuses.Add(e.Service + " " + e.Status);
            b.OnOCError += (s, e) => errors.Add(e.Code + " " + e.Message);
            try
            {
                b.BootService(R.Service.OBSWS5);
                Assert.True(Hosts.Got(h.Obs, obs, "Identify refused: wrong password"));
                Assert.True(Hosts.Eventually(() => statuses.Contains("OBSWS5 Error")));
                // On failure, the collected errors are shown as the assertion message.
                Assert.True(Hosts.Eventually(() => errors.Any(x => x.StartsWith("FromKitsune") && x.Contains("authorization would be denied"))), string.Join("\n", errors));
                Assert.False(b.kitsune.OBSWS5C.Identified);
            }
            finally
            {
                // The second Butler is only halted, so even after a failed assertion its OBS
                // connection does not outlive the test.
                b.HaltService(R.Service.OBSWS5);
            }
        }
    }
}
