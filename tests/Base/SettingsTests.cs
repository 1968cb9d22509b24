/*
 * Checks that settings written by TE3RootSettings and the older TwitchExecSettingsInfo come back
 * unchanged from disk. Each test works in its own temporary folder, so runs never share files. The
 * first test saves the main settings, the main Twitch account and the default operation, then
 * reloads them through a second instance with LoadAllSettings. The second saves triggers twice to
 * see the earlier file moved to a backup folder. The third reloads old reward lines and draws from
 * them 400 times to check the weighted choice of one line per box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TE3BaseLibraries;
using TwitchRewardsSettings;
using Xunit;
using Type = TE3BaseLibraries.Enums.Trigger.Type;

namespace Tests.Base
{
    public class SettingsTests
    {
        static string NewSettingsDir()
        {
            // The GUID makes the folder unique. The trailing slash matters because the tests join
            // sub-paths to it by plain string concatenation.
            var dir = Path.Combine(Path.GetTempPath(), "te3set-" + Guid.NewGuid().ToString("N")) + "/";
            // Creating the users subfolder also creates its parent, the settings folder itself.
            Directory.CreateDirectory(dir + "users");
            return dir;
        }

        [Fact]
        public void RootSettingsAccountsAndDefaultOperationSurviveASaveAndLoad()
        {
            var dir = NewSettingsDir();
            var root = new TE3RootSettings(dir);
            root.Settings.SetSettings(TE3BaseLibraries.Enums.Root.Strings.Language, "ja-JP");
            root.mainTwitchAccount.UserName = "streamer";
            root.mainTwitchAccount.OAuthToken = "tok";
            root.DefaultOperation.SetOption(TE3BaseLibraries.Enums.Ope.Strings.ChatMessage, "hi %name%");
            root.SaveMainSettings();
            root.SaveMainTwitchAccount();
            root.SaveDefaultOperation();

            var back = new TE3RootSettings(dir);
            back.LoadAllSettings();
            Assert.Equal("ja-JP", back.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Strings.Language));
            // The name set as UserName is expected back as ConnectChannel after the reload.
            Assert.Equal("streamer", back.mainTwitchAccount.ConnectChannel);
            Assert.Equal("tok", back.mainTwitchAccount.OAuthToken);
            Assert.Equal("hi %name%", back.DefaultOperation.GetOption(TE3BaseLibraries.Enums.Ope.Strings.ChatMessage));
        }

        [Fact]
        public void TriggersSaveMovesTheOldFileToABackupAndReloads()
        {
            var dir = NewSettingsDir();
            var root = new TE3RootSettings(dir);
            root.LoadAllSettings();
            var line = new TE3SingleTriggerLine { Trigger = new TE3TwitchTrigger { IsEnabled = true, TType = Type.Command } };
            line.Trigger.KeywordsIncludings[0].Keywords[0] = "!hi";
            root.Triggers.GetTriggersByType(Type.Command).Add(line);
            // Saving twice makes sure an earlier triggers file exists to be moved away.
            // Assert.Single then requires exactly one file in the backup folder.
            root.Triggers.Save();
            root.Triggers.Save();

            // The "./" in the path resolves to dir itself.
            Assert.Single(Directory.GetFiles(dir + "./triggers.xml.backup/"));
            var back = new TE3RootSettings(dir);
            back.LoadAllSettings();
            Assert.Equal("!hi", back.Triggers.GetTriggersByType(Type.Command).Single().Trigger.KeywordsIncludings[0].Keywords[0]);
        }

        [Fact]
        public void OldRewardSettingsLoadAndDrawOneTagPerBoxAndEveryUnweightedLine()
        {
            var file = Path.Combine(Path.GetTempPath(), "te3old-" + Guid.NewGuid().ToString("N") + ".xml");
            var old = new TwitchExecSettingsInfo();
            var always = new TwitchRewardLine { TargetFile = "always.png" };
            // a and b share the box "box", so only one of them is drawn per call. always has no
            // box and comes back every time, which gives the two-item count below.
            var a = new TwitchRewardLine { TargetFile = "a.png", Box = "box", Tag = "a", Weight = 1 };
            var b = new TwitchRewardLine { TargetFile = "b.png", Box = "box", Tag = "b", Weight = 3 };
            old.AddRewardLine(new TRTrigger("Gacha"), new List<TwitchRewardLine> { always, a, b });
            old.SaveAs(file);

            var loaded = new TwitchExecSettingsInfo();
            loaded.LoadFrom(file);
            var counts = new Dictionary<string, int> { ["a.png"] = 0, ["b.png"] = 0 };
            // With weights 1 and 3, b should win 3 of every 4 draws, about 300 of 400. The range
            // 240 to 360 allows for chance.
            for (int i = 0; i < 400; i++)
            {
                var drawn = loaded.GetTwitchRewardLinesFromKeyWithOdds(new TRTrigger("Gacha")).Select(x => x.TargetFile).ToList();
                Assert.Equal(2, drawn.Count);
                Assert.Contains("always.png", drawn);
                counts[drawn.Single(x => x != "always.png")]++;
            }
            Assert.InRange(counts["b.png"], 240, 360);
        }
    }
}
