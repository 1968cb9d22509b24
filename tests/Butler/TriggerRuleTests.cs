/*
 * Checks how TE3TriggerLineSettings.SearchTriggers chooses trigger lines for an event. Line builds
 * a line with one keyword, its matching pattern and one excluded keyword. Found returns the labels
 * of the lines found, sorted so that the order of the search does not matter. Chat lines match on
 * text by their pattern, reward lines by reward ID before title, and cheer lines by a numeric
 * range.
 */
using System.Collections.Generic;
using System.Linq;
using TE3BaseLibraries;
using Xunit;
using MP = TE3BaseLibraries.Enums.Trigger.MatchingPatterns;
using TType = TE3BaseLibraries.Enums.Trigger.Type;

namespace Tests.Butler
{
    public class TriggerRuleTests
    {
        /// <summary>
        /// Fills only the first keyword slot of the first including group, plus the first excluded
        /// slot.
        /// </summary>
        static TE3SingleTriggerLine Line(TType t, string label, MP pattern, string keyword, string excluded = "")
        {
            var l = new TE3SingleTriggerLine { TriggerLabel = label };
            l.Trigger.TType = t;
            l.Trigger.KeywordsIncludings[0].Keywords[0] = keyword;
            l.Trigger.KeywordsIncludings[0].MatchingPatterns[0] = pattern;
            l.Trigger.KeywordsExcluding.Keywords[0] = excluded;
            return l;
        }

        static List<string> Found(TE3TriggerLineSettings s, TType t, object option)
            => s.SearchTriggers(t, option).Select(x => x.TriggerLabel).OrderBy(x => x).ToList();

        [Fact]
        public void ChatTriggersMatchByTheirPatternAndExclusionsVeto()
        {
            var s = new TE3TriggerLineSettings();
            s.twitchEventTriggers[TType.Chat] = new List<TE3SingleTriggerLine>
            {
                Line(TType.Chat, "exact", MP.ExactMatch, "Hello"),
                Line(TType.Chat, "exactIC", MP.ExactMatchIgnoreCase, "hello"),
                Line(TType.Chat, "partial", MP.PartialMatch, "ell"),
                Line(TType.Chat, "partialIC", MP.PartialMatchIgnoreCase, "ELL", "bye"),
            };
            var off = Line(TType.Chat, "disabled", MP.PartialMatch, "");
            off.Trigger.IsEnabled = false;
            s.twitchEventTriggers[TType.Chat].Add(off);

            // "Hello" passes all four patterns: the exact match, the exact match ignoring case,
            // "ell" inside it, and "ELL" ignoring case.
            Assert.Equal(new[] { "exact", "exactIC", "partial", "partialIC" }, Found(s, TType.Chat, new List<string> { "Hello" }));
            // Lower-case "hello" fails only the case-sensitive exact match.
            Assert.Equal(new[] { "exactIC", "partial", "partialIC" }, Found(s, TType.Chat, new List<string> { "hello" }));
            // "yellow bye" contains "ell", but its "bye" vetoes partialIC.
            Assert.Equal(new[] { "partial" }, Found(s, TType.Chat, new List<string> { "yellow bye" }));
            // Only Chat lines are stored, so a Command search finds nothing.
            Assert.Empty(Found(s, TType.Command, new List<string> { "Hello" }));
        }

        [Fact]
        public void RewardTriggerWithIdMatchesOnlyThatRewardAndNumericTriggersTheirRange()
        {
            var s = new TE3TriggerLineSettings();
            var byId = Line(TType.Reward, "byId", MP.PartialMatch, "");
            byId.Trigger.RewardID = "r1";
            s.twitchEventTriggers[TType.Reward] = new List<TE3SingleTriggerLine> { byId, Line(TType.Reward, "byTitle", MP.ExactMatch, "Hydrate") };
            // With a RewardID set, byId matches on the ID alone, whatever the title.
            Assert.Equal(new[] { "byId" }, Found(s, TType.Reward, new List<string> { "r1", "Other", "" }));
            // For another ID, byId is left out and byTitle matches on the title "Hydrate".
            Assert.Equal(new[] { "byTitle" }, Found(s, TType.Reward, new List<string> { "r2", "Hydrate", "" }));

            var cheer = Line(TType.Cheer, "100-500", MP.PartialMatch, "");
            cheer.Trigger.Te3sts.SetSettings(TE3BaseLibraries.Enums.STrig.Ints.IntMin, 100);
            cheer.Trigger.Te3sts.SetSettings(TE3BaseLibraries.Enums.STrig.Ints.IntMax, 500);
            s.twitchEventTriggers[TType.Cheer] = new List<TE3SingleTriggerLine> { cheer };
            // 300 lies between IntMin 100 and IntMax 500, while 99 is below the range.
            Assert.Single(Found(s, TType.Cheer, 300));
            Assert.Empty(Found(s, TType.Cheer, 99));
        }
    }
}
