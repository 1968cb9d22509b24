/*
 * Runs a real Butler against in-memory settings with the Twitch local test switch on. Started
 * builds a chat trigger list holding a "Flip" button whose one operation toggles the trigger
 * labelled "Target". It starts the Butler with FirstStep and returns it together with that target
 * line. The first test presses the button remotely to check immediate, postponed and cancelled
 * runs. The second fills the Butler's private cheer and raid records by reflection and renders an
 * activity template.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using BriroVia.TE3WS;
using TE3BaseLibraries;
using Xunit;
using OpeStr = TE3BaseLibraries.Enums.Ope.Strings;
using TType = TE3BaseLibraries.Enums.Trigger.Type;

namespace Tests.Butler
{
    /// <summary>
    /// xUnit runs tests that share this collection one after another, not in parallel.
    /// </summary>
    [Collection("Twitch local test")]
    public class ButlerRuleTests
    {
        /// <summary>
        /// A button "Flip" whose one operation toggles the trigger labelled "Target".
        /// </summary>
        static (TE3BaseLibraries.Butler.Butler, TE3SingleTriggerLine) Started(TE3RootSettings root = null)
        {
            // A caller may pass a root whose settings are already made; otherwise a new default
            // root is used.
            root ??= new TE3RootSettings();
            root.Settings.SetSettings(TE3BaseLibraries.Enums.Root.Bools.TwitchLocalTest, true);
            root.mainTwitchAccount.UserName = "owner";
            var flip = new TE3Operation { TType = TE3BaseLibraries.Enums.TargetType.PrisaVoOperation };
            flip.SetOption(OpeStr.PrisaVo3CommandType, "TriggerManipulation");
            flip.SetOption(OpeStr.PrisaVo3TriggerManipulation, "ToggleONOFF");
            flip.SetOption(OpeStr.PrisaVo3TriggerTarget, "Target");
            var button = new TE3SingleTriggerLine { TriggerLabel = "Flip", IsListedAsButton = true, TOps = { flip } };
            var target = new TE3SingleTriggerLine { TriggerLabel = "Target" };
            root.Triggers.twitchEventTriggers[TType.Chat] = new List<TE3SingleTriggerLine> { button, target };
            var b = new TE3BaseLibraries.Butler.Butler(root);
            b.FirstStep();
            return (b, target);
        }

        static bool Eventually(Func<bool> condition)
        {
            // Polls up to 100 times at 50 ms, about five seconds, then checks once more so the
            // result reflects the final state.
            for (int i = 0; i < 100 && !condition(); i++) Thread.Sleep(50);
            return condition();
        }

        [Fact]
        public void RemoteButtonRunsAtOncePostponedLaterAndCancelledNever()
        {
            var (b, target) = Started();
            b.TE3ManuallyInvoke(new CommandNotifier { CommandName = "Flip" });
            Assert.True(Eventually(() => !target.Trigger.IsEnabled));

            // Postpones the next run by 2 seconds. After 1 second the toggle has not happened yet,
            // and the five seconds of Eventually cover the rest.
            b.AddDelay(2);
            b.TE3ManuallyInvoke(new CommandNotifier { CommandName = "Flip" });
            Thread.Sleep(1000);
            Assert.False(target.Trigger.IsEnabled);
            Assert.True(Eventually(() => target.Trigger.IsEnabled));

            // A press within the next second is dropped, so after 1.5 seconds the target is still
            // enabled. A later press toggles it again.
            b.AddCancelTime(1);
            b.TE3ManuallyInvoke(new CommandNotifier { CommandName = "Flip" });
            Thread.Sleep(1500);
            Assert.True(target.Trigger.IsEnabled);
            b.TE3ManuallyInvoke(new CommandNotifier { CommandName = "Flip" });
            Assert.True(Eventually(() => !target.Trigger.IsEnabled));
            // The remote presses must not leave IgnoreCoolTime set on the stored button line.
            Assert.False(b.Triggers.SearchTriggersByName("Flip")[0].IgnoreCoolTime);
        }

        [Fact]
        public void ActivityTemplateFillsSectionsDropsEmptyOnesAndLeavesOutExcludedViewers()
        {
            var root = new TE3RootSettings();
            root.Settings.SetSettings(TE3BaseLibraries.Enums.Root.Strings.SaveActivitiesPrefix, "[");
            root.Settings.SetSettings(TE3BaseLibraries.Enums.Root.Strings.SaveActivitiesSuffix, "]");
            // Exclusion entries are separate lines. The entry "Bot" excludes the login "bot", so
            // the match ignores case.
            root.Settings.SetSettings(TE3BaseLibraries.Enums.Root.Strings.SaveActivitiesExclusionList, "Bot\r\n");
            var (b, _) = Started(root);
            void Add(string info, string method, string login, int n)
            {
                // cheerInfo and raidInfo are private fields, so the test reaches them by
                // reflection. It then calls their public Add methods with a login and an amount.
                var o = typeof(TE3BaseLibraries.Butler.Butler).GetField(info, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(b);
                o.GetType().GetMethod(method).Invoke(o, new object[] { login, n });
            }
            Add("cheerInfo", "AddCheer", "ann", 100);
            Add("cheerInfo", "AddCheer", "ann", 50);
            Add("cheerInfo", "AddCheer", "bot", 50);
            Add("raidInfo", "AddRaid", "bot", 10);

            // A <%...%> line expands to one line per viewer. A line starting with !RAID_USER? is
            // kept only when the raid section has entries.
            const string template = "Cheers:\n<%CHEER_USER%>\n!RAID_USER?Raids:\n<%RAID_USER%>\nEnd";
            // ann's 100 and 50 add up to 150. bot is excluded, so the raid section is empty and
            // "Raids:" drops out together with its line.
            Assert.Equal("Cheers:\n[ann]: 150 cheer(s) " + Environment.NewLine + "End", b.GetActivityTextFromTemplate(template));
            // The list is cleared after Started has run, which shows the exclusion list is read
            // each time the template is rendered.
            root.Settings.SetSettings(TE3BaseLibraries.Enums.Root.Strings.SaveActivitiesExclusionList, "");
            Assert.Contains("Raids:\n[bot] raided with total 10", b.GetActivityTextFromTemplate(template));
        }
    }
}
