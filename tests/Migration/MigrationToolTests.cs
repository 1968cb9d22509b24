/*
 * Migration tests build throwaway PrisaVo2 and PrisaVo3 folders in the temp directory. They then
 * run the PrisaVo2to3 form on its own STA thread. A Forms timer on that thread fills each file
 * dialog with the queued name and closes every other dialog, keeping its caption. The first test
 * reloads the PrisaVo3 settings from disk to check the migrated triggers. The second only compares
 * the captions collected on the way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TE3BaseLibraries;
using TwitchRewardsSettings;
using Xunit;

namespace Tests.Migration
{
    /// <summary>
    /// Drives the migration form as a user would: it clicks its buttons, types the file names into the file dialogs
    /// and notes the captions of the message boxes it closes.
    /// </summary>
    public class MigrationToolTests
    {
        /// <summary>
        /// Each call gets a fresh folder named by a GUID, holding an empty file named exe and, when
        /// asked, a settings subfolder.
        /// </summary>
        static string NewDir(string exe, bool withSettings)
        {
            var dir = Path.Combine(Path.GetTempPath(), "te3mig-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(withSettings ? Path.Combine(dir, "settings") : dir);
            File.WriteAllText(Path.Combine(dir, exe), "");
            return dir;
        }

        /// <summary>Runs the form's click handlers on an STA thread; each file dialog gets the next name.</summary>
        static List<string> RunForm(Action<Form, Action<string, string>> steps)
        {
            // Captions are kept in the order the dialogs were closed, so tests can compare the
            // whole sequence.
            var captions = new List<string>();
            // An exception on the worker thread is kept and rethrown after Join, so it fails the
            // test instead of ending the thread.
            Exception error = null;
            var t = new Thread(() =>
            {
                try
                {
                    var form = new SettingsPrisaVo2to3.PrisaVo2to3();
                    string fileName = null;
                    // A Forms timer ticks only while this thread pumps messages, which here
                    // happens inside the modal loops of the dialogs the handlers open.
                    var timer = new System.Windows.Forms.Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        // Every open form except the migration form is handled, which covers file
                        // dialogs and message boxes alike.
                        foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                        {
                            // Controls are flattened one level deep, enough to reach a combo box
                            // or button nested in a panel.
                            var all = f.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToList();
                            // A form with a combo box whose text ends in ".exe" is taken to be a
                            // file dialog.
                            var box = all.OfType<ComboBox>().FirstOrDefault(c => c.Text.EndsWith(".exe"));
                            if (box != null && fileName != null)
                            {
                                box.Text = fileName;
                                // The name is cleared once typed, so the same dialog or a later
                                // one does not get it twice.
                                fileName = null;
                                all.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                            }
                            else if (box == null)
                            {
                                captions.Add(f.Text);
                                f.Close();
                            }
                        }
                    };
                    timer.Start();
                    // The click delegate queues the file name first and then calls the private
                    // handler, so the dialog that handler opens finds the name waiting.
                    steps(form, (button, file) =>
                    {
                        fileName = file;
                        // The handler is found by name with instance and non-public flags and gets
                        // the form as its sender.
                        typeof(SettingsPrisaVo2to3.PrisaVo2to3).GetMethod(button, BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(form, new object[] { form, EventArgs.Empty });
                    });
                    timer.Dispose();
                    form.Dispose();
                }
                catch (Exception ex) { error = ex; }
            });
            // File dialogs need a single-threaded apartment, so the thread is set to STA before it
            // starts.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // Join blocks the test until every step has run and the form is disposed.
            t.Join();
            if (error != null) throw error;
            return captions;
        }

        [Fact]
        public void MovesCheckedRewardsAndCommandsIntoPrisaVo3Triggers()
        {
            // Both folders get a settings subfolder; only the v2 one gets a rewards file.
            var v2 = NewDir("PrisaVo2.exe", true);
            var v3 = NewDir("PrisaVo3.exe", true);
            var old = new TwitchExecSettingsInfo();
            var media = new TwitchRewardLine { TargetFile = "/media/cat.png" };
            old.AddRewardLine(new TRTrigger("Hydrate"), new List<TwitchRewardLine> { media });
            // The command text uses %id%, which is expected to come out as %loginid% after
            // migration.
            var chat = new TwitchCommandLine { TargetFile = "Hello %id%!", ExecType = TELType.Chat };
            old.AddCommandLine(new TRTrigger("!hello"), new List<TwitchCommandLine> { chat });
            // The saved file holds one reward and one command, each with a single line, for the
            // tool to read.
            old.SaveAs(Path.Combine(v2, "settings/twitchrewards.xml"));

            var captions = RunForm((form, click) =>
            {
                click("ButtonSelectTE2_Click", Path.Combine(v2, "PrisaVo2.exe"));
                click("ButtonMove2TE3_Click", Path.Combine(v3, "PrisaVo3.exe"));
            });

            // Exactly one dialog was closed, and its caption was Success.
            Assert.Equal(new[] { "Success" }, captions);
            // A new root reads the v3 settings from disk, so the check sees what the tool wrote
            // and not anything left in memory.
            var root = new TE3RootSettings(v3 + "/settings/");
            root.LoadAllSettings();
            var reward = Assert.Single(root.Triggers.GetTriggersByType(TE3BaseLibraries.Enums.Trigger.Type.Reward));
            Assert.Equal("Hydrate", reward.Trigger.KeywordsIncludings[0].Keywords[0]);
            Assert.Equal("/media/cat.png", reward.TOps.Single().GetOption(TE3BaseLibraries.Enums.Ope.Strings.MediaFilePath));
            var command = Assert.Single(root.Triggers.GetTriggersByType(TE3BaseLibraries.Enums.Trigger.Type.Command));
            // The command keyword is stored without its leading '!'.
            Assert.Equal("hello", command.Trigger.KeywordsIncludings[0].Keywords[0]);
            Assert.Equal(TE3BaseLibraries.Enums.TargetType.TwitchChat, command.TOps.Single().TType);
            Assert.Equal("Hello %loginid%!", command.TOps.Single().GetOption(TE3BaseLibraries.Enums.Ope.Strings.ChatMessage));
        }

        [Fact]
        public void AnotherFileOrAFolderWithoutSettingsShowsTheToolsError()
        {
            // One folder has the wrong exe name; the other has the right name but no settings
            // subfolder.
            var wrong = NewDir("Other.exe", true);
            var empty = NewDir("PrisaVo2.exe", false);
            var captions = RunForm((form, click) =>
            {
                click("ButtonSelectTE2_Click", Path.Combine(wrong, "Other.exe"));
                click("ButtonSelectTE2_Click", Path.Combine(empty, "PrisaVo2.exe"));
                // Passing null queues no name, so no file dialog is filled for the move.
                click("ButtonMove2TE3_Click", null);
            });
            // Each of the three steps must end in its own Error box, in this order.
            Assert.Equal(new[] { "Error", "Error", "Error" }, captions);
        }
    }
}
