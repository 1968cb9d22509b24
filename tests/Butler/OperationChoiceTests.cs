/*
 * Checks how a trigger line picks which of its operations run for a viewer. It covers per-user and
 * global cool times, allowed and denied lists, and the gacha draw among operations that share a
 * box. GetOperations takes the viewer and the custom user groups, GetOperationsAnon picks without
 * a viewer, and TE3GachaBox.GachaPom returns the drawn operations.
 */
using System.Collections.Generic;
using System.Linq;
using TE3BaseLibraries;
using Xunit;

namespace Tests.Butler
{
    public class OperationChoiceTests
    {
        static TE3Operation Op(int priority) => new TE3Operation { Priority = priority };

        static TE3TwitchChatUserData User(string login, bool mod = false)
            => new TE3TwitchChatUserData { LoginID = login, Role = new TE3TwitchRoleUser { Moderator = mod } };

        [Fact]
        public void UserCoolTimeHoldsOnlyThatUserAndGlobalCoolTimeHoldsEveryoneIncludingAnonymous()
        {
            var perUser = Op(0);
            perUser.Te3CoolTimer.UserCoolTimeSpan = 60;
            var line = new TE3SingleTriggerLine { TOps = { perUser } };
            // Starts the 60-second cool time for alice only.
            perUser.Te3CoolTimer.UpdateCoolTimer("alice");
            var groups = new TE3CustomUserGroups();
            Assert.Empty(line.GetOperations(User("alice"), groups));
            Assert.Single(line.GetOperations(User("bob"), groups));
            // A per-user cool time does not hold anonymous picks.
            Assert.Single(line.GetOperationsAnon());

            var global = Op(0);
            global.Te3CoolTimer.GlobalCoolTimeSpan = 60;
            var line2 = new TE3SingleTriggerLine { TOps = { global } };
            // Passing null starts the global cool time. It holds every viewer and anonymous picks
            // alike until IgnoreCoolTime is set on the line.
            global.Te3CoolTimer.UpdateCoolTimer(null);
            Assert.Empty(line2.GetOperations(User("bob"), groups));
            Assert.Empty(line2.GetOperationsAnon());
            line2.IgnoreCoolTime = true;
            Assert.Single(line2.GetOperationsAnon());
        }

        [Fact]
        public void AllowedListGrantsByRoleLoginOrGroupAndDeniedListVetoes()
        {
            var modsOnly = Op(1);
            modsOnly.AllowedList = new TE3TwitchUserStriction(false);
            modsOnly.AllowedList.Roles.Moderator = true;
            modsOnly.AllowedList.Users.Add("carol");
            modsOnly.AllowedList.CustomUserGroups.Add("friends");
            var notDave = Op(0);
            notDave.DeniedList.Users.Add("dave");
            var line = new TE3SingleTriggerLine { TOps = { modsOnly, notDave } };
            var groups = new TE3CustomUserGroups();
            groups.CustomUserGroup["friends"] = new List<string> { "erin" };

            // notDave comes first although it is listed second, so the result is ordered by
            // Priority, 0 before 1. mo is allowed by role, carol by login and erin through the
            // friends group.
            Assert.Equal(new[] { notDave, modsOnly }, line.GetOperations(User("mo", mod: true), groups));
            Assert.Equal(new[] { notDave, modsOnly }, line.GetOperations(User("carol"), groups));
            Assert.Equal(new[] { notDave, modsOnly }, line.GetOperations(User("erin"), groups));
            // bob matches none of the allowed entries, so only notDave is left.
            Assert.Equal(new[] { notDave }, line.GetOperations(User("bob"), groups));
            // dave is denied by notDave and is not allowed by modsOnly, so nothing runs.
            Assert.Empty(line.GetOperations(User("dave"), groups));
            line.ForceAnonMode = true;
            // In anon mode the viewer is ignored, so neither the allowed list nor the denied list
            // applies.
            Assert.Equal(2, line.GetOperations(User("dave"), groups).Count);
        }

        [Fact]
        public void GachaDrawsOneTagPerBoxByWeightAndKeepsOperationsOutsideBoxes()
        {
            var never = Op(0);
            never.Te3Gacha = new TE3Gacha { GachaBoxName = "box", GachaTagName = "a", GachaWeight = 0 };
            var always = Op(0);
            always.Te3Gacha = new TE3Gacha { GachaBoxName = "box", GachaTagName = "b", GachaWeight = 1 };
            var plain = Op(0);
            // Weight 0 must never win, and 200 draws make a chance win very likely to show. The
            // operation with no box is always returned, ahead of the drawn one.
            for (int i = 0; i < 200; i++)
            {
                Assert.Equal(new[] { plain, always }, new TE3GachaBox(new List<TE3Operation> { never, always, plain }).GachaPom());
            }
        }
    }
}
