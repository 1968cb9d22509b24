/*
 * Feeds raw IRC lines to the chat client through ParseTestMessage and checks which events fire and
 * what their arguments carry. The tests cover command versus chat splitting, the once-per-session
 * first-chat signal, CLEARCHAT timeout versus ban, USERNOTICE raids and watch streaks, and message
 * effects and cheers.
 */
using System.Collections.Generic;
using Xunit;
using ZennoFen;
using ZennoFen.IRC;

namespace Tests.Zenno
{
    public class IrcClientTests
    {
        private static Client NewClient()
        {
            return new Client("ws://127.0.0.1:1/irc", new TwitchUserAndToken { UserName = "bot", OAuthToken = "t", ClientID = "c" });
        }

        [Fact]
        public void ChatLinesBecomeCommandsOrChatWithTheSenderAndFirstChatOncePerSession()
        {
            var c = NewClient();
            var commands = new List<EventArgData>();
            var chats = new List<EventArgData>();
            int first = 0;
            c.OnChatCommandRecieve += (s, e) => commands.Add(e);
            c.OnChatRecieve += (s, e) => chats.Add(e);
            c.OnFirstChatInThisSession += (s, e) => first++;
            // The tags carry the display name and user id, the prefix carries the login, and text
            // starting with ! is expected to become a command.
            const string line = "@badges=vip/1;display-name=Alice;user-id=42 :alice!alice@alice.tmi.twitch.tv PRIVMSG #chan :!dice 6";

            // Two lines joined by CRLF in one call are parsed separately, giving two commands, and
            // each RawText is the single line without the separator.
            c.ParseTestMessage(line + "\r\n" + line);
            c.ParseTestMessage("@display-name=Alice;user-id=42 :alice!alice@alice.tmi.twitch.tv PRIVMSG #chan :hello there");

            Assert.Equal(2, commands.Count);
            // The text splits at the space into !dice and 6; UserID is the login, UserName the
            // display name and InternalID the user-id tag.
            Assert.Equal(("!dice", "6", "alice", "Alice", "42", line), (commands[0].Message, commands[0].OptionalMessage, commands[0].UserID, commands[0].UserName, commands[0].InternalID, commands[0].RawText));
            Assert.Equal("hello there", Assert.Single(chats).Message);
            // Three messages from the same user raise the first-chat event once.
            // ResetChattedUserList clears that record, so the next line raises it again, making 2.
            Assert.Equal(1, first);
            Assert.Equal("alice", Assert.Single(c.ChatUsersInfo.Values).LoginName);
            c.ResetChattedUserList();
            c.ParseTestMessage(line);
            Assert.Equal(2, first);
        }

        [Theory]
        [InlineData("@ban-duration=600;target-user-id=7 :tmi.twitch.tv CLEARCHAT #chan :troll", "timeout")]
        [InlineData("@target-user-id=7 :tmi.twitch.tv CLEARCHAT #chan :troll", "ban")]
        [InlineData(":tmi.twitch.tv CLEARCHAT #chan", "")]
        public void ClearChatIsATimeoutWithADurationElseABanOfTheNamedUser(string line, string expected)
        {
            var c = NewClient();
            var got = new List<string>();
            // SearchParams(1) is the trailing text troll after the channel, and the target tag
            // gives 7.
            c.OnIRCUserTimeouted += (s, e) => got.Add("timeout " + e.SearchParams(1) + " " + e.SearchTags("target-user-id"));
            c.OnIRCUserBanned += (s, e) => got.Add("ban " + e.SearchParams(1) + " " + e.SearchTags("target-user-id"));
            c.ParseTestMessage(line);
            // A ban-duration tag selects timeout and its absence selects ban, while a line with no
            // target and no text raises neither.
            Assert.Equal(expected == "" ? new List<string>() : new List<string> { expected + " troll 7" }, got);
        }

        [Fact]
        public void UserNoticesRaiseRaidAndWatchStreakWithUnescapedTags()
        {
            var c = NewClient();
            EventArgData raid = null, streak = null;
            c.OnTwitchRaidRecieve += (s, e) => raid = e;
            c.OnTwitchWatchStreak += (s, e) => streak = e;
            // Escaped \s in tag values is turned back into spaces, as system-msg shows.
            c.ParseTestMessage(@"@display-name=Raider;login=raider;msg-id=raid;msg-param-viewerCount=15;system-msg=15\sraiders\sfrom\sRaider :tmi.twitch.tv USERNOTICE #chan");
            c.ParseTestMessage("@display-name=Fan;login=fan;msg-id=viewermilestone;msg-param-category=watch-streak;msg-param-value=5 :tmi.twitch.tv USERNOTICE #chan :hi");
            Assert.Equal(("raider", "Raider", "15", "15 raiders from Raider"), (raid.UserID, raid.UserName, raid.SearchTags("msg-param-viewerCount"), raid.SearchTags("system-msg")));
            // A tag that is not present reads as an empty string.
            Assert.Equal(("fan", "5", ""), (streak.UserID, streak.SearchTags("msg-param-value"), streak.SearchTags("absent")));
        }

        [Fact]
        public void MessageEffectsRaiseOnlyTheirOwnEventAndCheersAlsoChat()
        {
            var c = NewClient();
            var got = new List<string>();
            c.OnChatRecieve += (s, e) => got.Add("chat");
            c.OnHighlightedMessage += (s, e) => got.Add("highlighted");
            c.OnAnimatedMessageRainbowEclipse += (s, e) => got.Add("rainbow");
            c.OnTwitchCheerRecieve += (s, e) => got.Add("cheer " + e.SearchTags("bits"));
            c.ParseTestMessage("@msg-id=highlighted-message :a!a@a PRIVMSG #chan :look");
            c.ParseTestMessage("@msg-id=animated-message;animation-id=rainbow-eclipse :a!a@a PRIVMSG #chan :wow");
            c.ParseTestMessage("@bits=100 :a!a@a PRIVMSG #chan :Cheer100 gg");
            // Highlighted and animated messages raise only their own event and not chat, while a
            // bits tag raises the cheer first and then chat.
            Assert.Equal(new List<string> { "highlighted", "rainbow", "cheer 100", "chat" }, got);
        }
    }
}
