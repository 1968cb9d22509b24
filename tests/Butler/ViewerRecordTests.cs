/*
 * Checks that, in a folder holding no settings, loading and then adding one viewer writes that
 * viewer's .userinfo file into a users folder beside the settings. The test never creates that
 * users folder itself.
 */
using System;
using System.IO;
using TE3BaseLibraries;
using Xunit;

namespace Tests.Butler
{
    public class ViewerRecordTests
    {
        [Fact]
        public void NewViewerIsSavedBesideTheSettingsOnAFreshInstall()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            var root = new TE3RootSettings(dir);
            root.LoadAllSettings();
            root.te3ChatUserDataList.AddUserData(new TE3TwitchChatUserData { LoginID = "ann", InternalID = "1" });
            Assert.Single(Directory.GetFiles(dir + "users", "*.userinfo"));
            Directory.Delete(dir, true);
        }
    }
}
