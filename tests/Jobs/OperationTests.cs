/*
 * Runs one operation of each type through the shared Butler's queue and checks that the matching
 * host received what the operation's options say. Hosts.Op builds an operation from a type
 * followed by pairs of option and value. h.Run queues it as a remote button would, so %loginid%
 * becomes "streamer". Each check reads a host's record from a mark taken before the run. The
 * host's record or errors are passed as the failure message, so a failed check shows what arrived
 * instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using TE3BaseLibraries.Enums;
using Xunit;
using OpeBool = TE3BaseLibraries.Enums.Ope.Bools;
using OpeDec = TE3BaseLibraries.Enums.Ope.Decimals;
using OpeStr = TE3BaseLibraries.Enums.Ope.Strings;

namespace Tests.Jobs
{
    /// <summary>
    /// Each operation type, run through the Butler's queue as a remote button runs it, reaches its host, and the host
    /// received what the operation's options say.
    /// </summary>
    [Collection("Jobs")]
    public class OperationTests
    {
        readonly Hosts h;
        public OperationTests(Hosts hosts) { h = hosts; }

        [Theory]
        [InlineData(TargetType.MediaFile, OpeStr.MediaFilePath, "/media/%loginid%.png", "\"MediaFilePath\":\"/media/streamer.png\"")]
        [InlineData(TargetType.HTML, OpeStr.HTMLFileArgs, "who=%loginid%", "\"HTMLFileArgs\":\"who=streamer\"")]
        [InlineData(TargetType.Text, OpeStr.TextValue, "hi %loginid%", "\"TextValue\":\"hi streamer\"")]
        [InlineData(TargetType.URL, OpeStr.URLPath, "http://127.0.0.1/page/%loginid%", "\"URLPath\":\"http://127.0.0.1/page/streamer\"")]
        public void OverlayOperationSendsItsOptionsToTheOverlay(TargetType type, OpeStr option, string value, string expected)
        {
            h.Run(Hosts.Op(type, option, value));
            Assert.True(h.OverlayGot("\"TType\":\"" + type + "\"", expected), string.Join("\n", h.Errors));
        }

        [Fact]
        public void TextLongerThanEightKilobytesReachesTheOverlay()
        {
            // 9000 ASCII characters are 9000 bytes, above 8 KiB (8192 bytes), so the whole text
            // must survive a message that large.
            string text = new string('a', 9000);
            h.Run(Hosts.Op(TargetType.Text, OpeStr.TextValue, text));
            Assert.True(h.OverlayGot("\"TextValue\":\"" + text + "\""), string.Join("\n", h.Errors));
        }

        [Fact]
        public void ClipOperationSendsTheChannelsTopClipToTheOverlay()
        {
            // TopClip takes its channel from the target ID, here the streamer. The overlay message
            // must carry a raw http URL, "StreamerClip" and a duration.
            h.Run(Hosts.Op(TargetType.TwitchVideo, OpeStr.TwitchVideoType, "TopClip", OpeStr.TwitchVideoTargetID, "%loginid%"));
            Assert.True(h.OverlayGot("\"TType\":\"TwitchVideo\"", "\"TwitchVideoRawUrl\":\"http", "StreamerClip", "\"TwitchVideoDuration\":"));
        }

        [Fact]
        public void ScreenshotOperationSendsTheSourceImageToTheOverlay()
        {
            int obs = h.Obs.Received.Count;
            // The screenshot is requested from OBS for the Camera source. It is then forwarded to
            // the overlay as a Polaroid carrying a base64 PNG data URL.
            h.Run(Hosts.Op(TargetType.OBSOperation, OpeStr.OBSCommandType, "GetSourceScreenshot", OpeStr.OBSCommandTarget, "Camera"));
            Assert.True(Hosts.Got(h.Obs, obs, "GetSourceScreenshot", "\"sourceName\":\"Camera\""));
            Assert.True(h.OverlayGot("\"TType\":\"Polaroid\"", "\"ImageRawData\":\"data:image/png;base64,"));
        }

        [Fact]
        public void ReferralCardSaysTheChannelsGameAndShowsItsCard()
        {
            // "Both" both sends the chat message and shows the card. %gametitle% and %streamtitle%
            // are filled from the target channel on the host, giving Minecraft and "Building a
            // castle".
            h.Run(Hosts.Op(TargetType.Referral, OpeStr.ReferralCardViewingOption, "Both", OpeStr.ReferralCardTargetId, "otherstreamer",
                OpeStr.ReferralCardChatMessage, "go see them play %gametitle%", OpeStr.ReferralCardMessage, "%streamtitle%"));
            Assert.True(h.Said("go see them play Minecraft"));
            Assert.True(h.OverlayGot("\"TType\":\"Referral\"", "\"ReferralCardIconUrl\":\"http", "\"ReferralCardMessage\":\"Building a castle\""));
        }

        [Theory]
        [InlineData("GET", "HTTP GET /hook?who=streamer ")]
        [InlineData("POST", "HTTP POST /hook who=streamer ")]
        public void UrlOperationRunInsideSendsTheRequest(string method, string expected)
        {
            int mark = h.TwitchMark;
            // URLInternalExec makes the program send the request itself. The request is looked for
            // in the record that TwitchGot reads, from mark on.
            h.Run(Hosts.Op(TargetType.URL, OpeBool.URLInternalExec, true, OpeStr.URLMethod, method,
                OpeStr.URLPath, "http://127.0.0.1:8080/hook", OpeStr.URLArgs, "who=%loginid%"));
            Assert.True(h.TwitchGot(mark, expected));
        }

        [Fact]
        public void PngTuberOperationSendsTheCommand()
        {
            int mark = h.PngTuber.Received.Count;
            // The method PNGTuberPlusTanu sends the JSON arguments to the PNGTuber host as a
            // command.
            h.Run(Hosts.Op(TargetType.URL, OpeBool.URLInternalExec, true, OpeStr.URLMethod, "PNGTuberPlusTanu", OpeStr.URLArgs, "{\"type\":\"costume\",\"costume\":3}"));
            Assert.True(Hosts.Got(h.PngTuber, mark, "\"costume\":3"));
            // The host must both receive the command and show costume 3 in its state.
            Assert.True(Hosts.Eventually(() => h.PngTuber.State.Costume == 3));
        }

        [Theory]
        [InlineData("Announce", "", "hello %loginid%", "HTTP POST /helix/chat/announcements", "\"message\":\"hello streamer\"")]
        [InlineData("ShoutOut", "otherstreamer", "", "HTTP POST /helix/chat/shoutouts", "to_broadcaster_id=3000")]
        [InlineData("Ban", "dave", "", "HTTP POST /helix/moderation/bans", "\"user_id\":\"")]
        public void TwitchCommandOperationCallsHelix(string command, string target, string message, string request, string detail)
        {
            // Puts the channel online on the host before the command is sent.
            h.Twitch.Execute("online");
            int mark = h.TwitchMark;
            h.Run(Hosts.Op(TargetType.TwitchCommand, OpeStr.TwitchCommandType, command, OpeStr.TwitchCommandTargetID, target,
                OpeStr.TwitchCommandMessage, message, OpeStr.TwitchAnnounceColor, "blue"));
            // "-> 2" requires a 2xx status in the logged response.
            Assert.True(h.TwitchGot(mark, request, detail, "-> 2"), h.TwitchSince(mark));
        }

        [Fact]
        public void ExecOperationRunsTheProgram()
        {
            var dir = Path.Combine(Path.GetTempPath(), "jobs-exec-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var script = Path.Combine(dir, "run.sh");
            // The script writes out.txt when it runs. It needs sh and chmod, so the test assumes a
            // Unix-like system.
            File.WriteAllText(script, "#!/bin/sh\necho ran > " + dir + "/out.txt\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            h.Run(Hosts.Op(TargetType.ExecFile, OpeStr.ExecFilePath, script));
            // The run can only be seen through the file the script leaves behind.
            Assert.True(Hosts.Eventually(() => File.Exists(dir + "/out.txt")));
            Directory.Delete(dir, true);
        }

        [Theory]
        [InlineData("SetSceneActive", OpeStr.OBSCommandTarget, "Scene 2", "SetCurrentProgramScene {\"sceneName\":\"Scene 2\"}")]
        [InlineData("ToggleSceneItemEnabled", OpeStr.OBSCommandTarget, "BRB", "SetSceneItemEnabled ", "\"sceneItemEnabled\":false")]
        [InlineData("SetInputMute", OpeStr.OBSCommandTarget, "Mic/Aux", "SetInputMute ", "\"inputMuted\":true")]
        [InlineData("SendHotKeySequence", OpeStr.OBSHotKey, "KEY_F1", "TriggerHotkeyByKeySequence ", "F1")]
        public void ObsOperationSendsTheRequest(string command, OpeStr option, string value, params string[] expected)
        {
            int obs = h.Obs.Received.Count;
            // The modifier None is set for every row. With it, KEY_F1 must produce a request that
            // contains F1.
            h.Run(Hosts.Op(TargetType.OBSOperation, OpeStr.OBSCommandType, command, option, value, OpeStr.OBSHotKeyModifier, "None"));
            // ToggleSceneItemEnabled must send false, so BRB is enabled on the host beforehand.
            Assert.True(Hosts.Got(h.Obs, obs, expected), string.Join("\n", h.Obs.Received.Skip(obs)));
        }

        [Fact]
        public void ObsScreenshotSaveWritesTheImageToTheScreenshotFolder()
        {
            // Counting the files first lets the check ignore screenshots saved by earlier runs.
            int before = Directory.GetFiles("screenshots", "screenshot_*.png").Length;
            h.Run(Hosts.Op(TargetType.OBSOperation, OpeStr.OBSCommandType, "SaveSourceScreenshot", OpeStr.OBSCommandTarget, "Camera"));
            Assert.True(Hosts.Eventually(() => Directory.GetFiles("screenshots", "screenshot_*.png").Length > before));
        }

        [Theory]
        [InlineData("SetSceneActiveByName", "Scene 2", "  active scene: Scene 2")]
        [InlineData("SetItemsInvisibleByName", "Camera", "Camera visible=False")]
        [InlineData("SetAudiosMuteByName", "Desktop Audio", "Desktop Audio muted=True")]
        public void StreamlabsOperationChangesTheScene(string command, string target, string expected)
        {
            int mark = h.Slobs.Received.Count;
            h.Run(Hosts.Op(TargetType.SLOBSOperation, OpeStr.SLOBSCommandType, command, OpeStr.SLOBSCommandTarget, target));
            Assert.True(Hosts.Got(h.Slobs, mark, expected), string.Join("\n", h.Slobs.Received.Skip(mark)));
        }

        [Fact]
        public void VtubeStudioOperationLoadsAModelAndRunsAHotkeyOfIt()
        {
            int mark = h.Vts.Received.Count;
            // Both checks read from the same mark, so the second also sees the load record.
            h.Run(Hosts.Op(TargetType.VTubeStudio, OpeStr.VTSCommandType, "SwitchModelByName", OpeStr.VTSCommandTarget, "Model B"));
            Assert.True(Hosts.Got(h.Vts, mark, "  model loaded: Model B"), string.Join("\n", h.Vts.Received.Skip(mark)));
            // The pause gives the model switch time to finish. The second check expects the hotkey
            // Angry of Model B, so the hotkey must run after the load.
            Thread.Sleep(500);
            h.Run(Hosts.Op(TargetType.VTubeStudio, OpeStr.VTSCommandType, "DoHotkeyByName", OpeStr.VTSHotkeyName, "Angry"));
            Assert.True(Hosts.Got(h.Vts, mark, "  hotkey Angry (", " of Model B"), string.Join("\n", h.Vts.Received.Skip(mark)));
        }

        [Theory]
        [InlineData("Talk", "talk ", "hello streamer")]
        [InlineData("PauseTalking", "pause")]
        public void BouyomiOperationTalksOrPauses(string command, params string[] expected)
        {
            int mark = h.Bouyomi.Received.Count;
            h.Run(Hosts.Op(TargetType.BoyomiChan, OpeStr.BouyomiCommandType, command, OpeStr.BouyomiMessage, "hello %loginid%", OpeStr.BouyomiVoiceType, "Female1"));
            Assert.True(Hosts.Got(h.Bouyomi, mark, expected), string.Join("\n", h.Bouyomi.Received.Skip(mark)));
        }

        [Fact]
        public void StreamInfoOperationChangesTitleAndCategory()
        {
            int mark = h.TwitchMark;
            // The title and the category, given by name, change together in one PATCH. The
            // category name must reach the host as the ID checked below, and the response must be
            // 204.
            h.Run(Hosts.Op(TargetType.StreamInfo, OpeBool.StreamInfoChangeStreamTitle, true, OpeStr.StreamInfoStreamTitle, "%loginid% builds",
                OpeBool.StreamInfoChangeStreamCategory, true, OpeBool.StreamInfoChangeStreamCategoryByName, true, OpeStr.StreamInfoCategoryNameRaw, "Minecraft"));
            Assert.True(h.TwitchGot(mark, "HTTP PATCH /helix/channels", "\"title\":\"streamer builds\"", "27471", "-> 204"));
        }

        [Theory]
        [InlineData("BrowserSourceRefresh", OpeStr.PrisaVo3SignalName, "", "\"TType\":\"BrowserRefresh\"")]
        [InlineData("SendSignal", OpeStr.PrisaVo3SignalName, "curtain", "\"Signal\":\"curtain\"")]
        public void InternalOperationTellsTheOverlay(string command, OpeStr option, string value, string expected)
        {
            h.Run(Hosts.Op(TargetType.PrisaVoOperation, OpeStr.PrisaVo3CommandType, command, option, value));
            Assert.True(h.OverlayGot(expected));
        }

        [Fact]
        public void PostponeHoldsTheQueueAndCeaseDropsWhatComesMeanwhile()
        {
            // PostPone 2 holds the queue for 2 seconds. The 300 ms sleep lets the pause start
            // before the chat line is queued.
            h.Run(Hosts.Op(TargetType.PrisaVoOperation, OpeStr.PrisaVo3CommandType, "PostPone", OpeDec.PrisaVo3OptionNumber, 2));
            Thread.Sleep(300);
            h.Run(Hosts.Chat("after the pause"));
            // Not said within 1 second but said within 4, so the line waited out the pause.
            Assert.False(h.Said("after the pause", 1000));
            Assert.True(h.Said("after the pause", 4000));

            // Cease 1 drops whatever is queued during the next second.
            h.Run(Hosts.Op(TargetType.PrisaVoOperation, OpeStr.PrisaVo3CommandType, "Cease", OpeDec.PrisaVo3OptionNumber, 1));
            Thread.Sleep(500);
            h.Run(Hosts.Chat("while ceased"));
            // Waits past the 1-second cease so the next line is kept.
            Thread.Sleep(1000);
            h.Run(Hosts.Chat("after ceasing"));
            Assert.True(h.Said("after ceasing"));
            // A wait of 0 checks only what has already been said. By now the dropped line would
            // have shown if it had run.
            Assert.False(h.Said("while ceased", 0));

            // Queued while the postpone is still being set, the next trigger waits for it all the same.
            h.Run(Hosts.Op(TargetType.PrisaVoOperation, OpeStr.PrisaVo3CommandType, "PostPone", OpeDec.PrisaVo3OptionNumber, 2));
            h.Run(Hosts.Chat("right behind the pause"));
            Assert.False(h.Said("right behind the pause", 1000));
            Assert.True(h.Said("right behind the pause", 4000));
        }
    }
}
