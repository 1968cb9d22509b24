/*
 * Builds a temporary settings root and Butler in Twitch local-test mode, then hosts the operation
 * editor on a form that is never shown. Controls and private handlers are reached by reflection
 * through Get, Call and Click. A modal dialog is handled by an OnDialog timer armed before the
 * handler that opens it, because that handler blocks until the dialog closes. The tests cover
 * round trips of every tab through save and reopen, clearing of modifier keys when another
 * operation loads, previews sent to a websocket client, dialogs that write into the operation, and
 * the lists kept by user restriction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrireZo;
using TE3BaseLibraries;
using TE3BaseLibraries.Enums;
using Xunit;
using Ope = TE3BaseLibraries.Enums.Ope;

namespace Tests.PrireZo
{
    /// <summary>Drives the operation editor and its dialogs through their own handlers.</summary>
    [Collection("Twitch local test")]
    public class EditorTests
    {
        /// <summary>
        /// Public and non-public instance members, so private fields and handlers of the forms can
        /// be reached.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Searches fields, then properties, then methods, then the base type; a name found nowhere
        /// ends in an exception once BaseType runs out.
        /// </summary>
        static MemberInfo Member(Type t, string name) => (MemberInfo)t.GetField(name, Any) ?? (MemberInfo)t.GetProperty(name, Any) ?? t.GetMethod(name, Any) ?? Member(t.BaseType, name);
        /// <summary>
        /// A field is read directly and anything else is read as a property; the cast to T must
        /// match the member's type.
        /// </summary>
        internal static T Get<T>(object o, string name) => (T)(Member(o.GetType(), name) is FieldInfo f ? f.GetValue(o) : ((PropertyInfo)Member(o.GetType(), name)).GetValue(o));
        /// <summary>
        /// Handlers are invoked as (sender, EventArgs.Empty), so only methods taking exactly those
        /// two arguments can be called.
        /// </summary>
        internal static void Call(object o, string handler, object sender = null) => ((MethodInfo)Member(o.GetType(), handler)).Invoke(o, new object[] { sender, EventArgs.Empty });
        /// <summary>
        /// Click goes through the protected OnClick, so any Control can be clicked, not only a
        /// Button.
        /// </summary>
        internal static void Click(Control c) => typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty });

        /// <summary>
        /// Runs act on the first shown form of type T (or type name) once a modal loop is running. After 20 s
        /// without one, closes the open dialogs so that the test fails instead of hanging.
        /// </summary>
        internal static void OnDialog<T>(Action<T> act, string typeName = null, Func<T, bool> when = null) where T : Form
        {
            // This Forms timer ticks only inside a message loop, which here is the modal loop of
            // the dialog the next Call opens.
            var t = new Timer { Interval = 50 };
            var deadline = DateTime.Now.AddSeconds(20);
            t.Tick += (s, e) =>
            {
                // After the deadline every modal form is closed, so the blocked Call returns and
                // the test's assertions fail.
                if (DateTime.Now > deadline)
                {
                    t.Stop();
                    foreach (var open in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList()) open.Close();
                    return;
                }
                // The dialog must be visible; typeName and when narrow the match when several
                // forms of type T may be open.
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (typeName == null || x.GetType().Name == typeName) && (when == null || when(x)));
                if (f == null) return;
                // The timer is stopped and disposed before act runs, so act fires once even if it
                // opens another modal loop.
                t.Stop();
                t.Dispose();
                act(f);
            };
            t.Start();
        }

        internal static (TE3RootSettings, TE3BaseLibraries.Butler.Butler) RootAndButler()
        {
            // Every call gets its own folder, so settings written by one test never reach another.
            string dir = Path.Combine(Path.GetTempPath(), "prirezo-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            var root = new TE3RootSettings(dir);
            // The Twitch account fields are filled with fixed values, and "tester" is the name
            // that %name% expands to in the preview test.
            root.Settings.SetSettings(TE3BaseLibraries.Enums.Root.Bools.TwitchLocalTest, true);
            root.mainTwitchAccount.UserName = "tester";
            root.mainTwitchAccount.TwitchInternalID = "1";
            root.mainTwitchAccount.OAuthToken = "token";
            root.mainTwitchAccount.ClientID = "cid";
            var butler = new TE3BaseLibraries.Butler.Butler(root);
            // FirstStep runs before the root and Butler are returned, so tests get a Butler that
            // has already taken it.
            butler.FirstStep();
            return (root, butler);
        }

        static TE3OperationSettingsControl Open(TE3RootSettings root, TE3BaseLibraries.Butler.Butler butler, TE3Operation op)
        {
            var c = new TE3OperationSettingsControl();
            // Both status events get handlers that do nothing.
            c.StatusBarUpdater += (s, m) => { };
            c.StatusBarAlartUpdater += (s, m) => { };
            var host = new Form();
            host.Controls.Add(c);
            // Reading Handle creates the window handles of the form and the control without
            // showing either.
            _ = host.Handle;
            _ = c.Handle;
            // The control gets the root, then the Butler, then the operation, so the Butler is set
            // before SetOpe loads the operation.
            c.SetRoot(root);
            c.SetButler(butler);
            c.SetOpe(op);
            return c;
        }

        /// <summary>
        /// The editor keeps the operation in its Ope member, and tests read it there after saving.
        /// </summary>
        static TE3Operation OpeOf(TE3OperationSettingsControl c) => Get<TE3Operation>(c, "Ope");

        // Pickers that fill another box, and boxes the editor computes or shows from elsewhere.
        static readonly string[] NotStored = { "TextBoxAdditionalURL", "TextBoxExecArgs", "ComboBoxTwitchCommandManagableCPList",
            "ComboBoxOBSAllNameList", "ComboBoxOBSFilterList", "ComboBoxSLOBSTargetList", "ComboBoxVTSCommandTargetList",
            "ComboBoxVTSHotKeyList", "ComboBoxSendKeyKeyList", "ComboBoxTE3CPList", "ComboBoxTE3TriggerTargetList" };

        /// <summary>
        /// Leaf inputs are collected at any depth; every other control is searched through its
        /// children, and the names listed in NotStored are dropped.
        /// </summary>
        static IEnumerable<Control> Inputs(Control parent) => parent.Controls.Cast<Control>()
            .SelectMany(x => x is TextBox || x is ComboBox || x is NumericUpDown || x is CheckBox ? new[] { x } : Inputs(x))
            .Where(x => !NotStored.Contains(x.Name));

        /// <summary>
        /// Each kind becomes one string: a check box gives True or False, a NumericUpDown its
        /// decimal value, and anything else its Text.
        /// </summary>
        static string ValueOf(Control x) => x is CheckBox cb ? cb.Checked.ToString() : x is NumericUpDown n ? n.Value.ToString() : x.Text;

        // Tab i saves as Types[i]; Keys[i] names a control of that tab and the 007 key the Butler reads its value from.
        static readonly TargetType[] Types = { TargetType.MediaFile, TargetType.HTML, TargetType.URL, TargetType.Text, TargetType.TwitchChat,
            TargetType.TwitchCommand, TargetType.TwitchVideo, TargetType.ExecFile, TargetType.OBSOperation, TargetType.SLOBSOperation,
            TargetType.VTubeStudio, TargetType.AnimazeHotKey, TargetType.ProcessSendKeys, TargetType.BoyomiChan, TargetType.PrisaVoOperation,
            TargetType.Referral, TargetType.StreamInfo };
        /// <summary>
        /// Keys[i] pairs with Types[i], and both arrays hold 17 entries in tab order.
        /// </summary>
        static readonly (string, Ope.Strings)[] Keys = { ("TextBoxMediaPath", Ope.Strings.MediaFilePath), ("TextBoxHTMLFile", Ope.Strings.HTMLFilePath),
            ("TextBoxURL", Ope.Strings.URLPath), ("TextBoxTextValue", Ope.Strings.TextValue), ("TextBoxChatMessage", Ope.Strings.ChatMessage),
            ("TextBoxTwitchCommandTarget", Ope.Strings.TwitchCommandTargetID), ("TextBoxTwitchRawURL", Ope.Strings.TwitchVideoRawUrl),
            ("TextBoxExecFilePath", Ope.Strings.ExecFilePath), ("TextBoxOBSCommandTarget", Ope.Strings.OBSCommandTarget),
            ("TextBoxSLOBSCommandTarget", Ope.Strings.SLOBSCommandTarget), ("TextBoxVTSCommandTarget", Ope.Strings.VTSCommandTarget),
            ("ComboBoxAnimazeHotKey", Ope.Strings.AnimazeKey), ("TextBoxSendKeyMainKey", Ope.Strings.ProcessSendKeyMainKey),
            ("TextBoxBouyomiMessage", Ope.Strings.BouyomiMessage), ("TextBoxTE3SendSignal", Ope.Strings.PrisaVo3SignalName),
            ("TextBoxReferralTargetId", Ope.Strings.ReferralCardTargetId), ("TextBoxStreamInfoStreamTitle", Ope.Strings.StreamInfoStreamTitle) };

        [Fact]
        public void EachTabSavesUnderTheButlersKeysAndReopensWithEveryValueAndTheSameTab()
        {
            var (root, butler) = RootAndButler();
            for (int tab = 0; tab < Types.Length; tab++)
            {
                // A fresh editor and operation for each tab, so values set on an earlier tab
                // cannot leak into this one.
                var c = Open(root, butler, new TE3Operation());
                var tabs = Get<TabControl>(c, "TabControlMain");
                tabs.SelectedIndex = tab;
                var inputs = Inputs(tabs.TabPages[tab]).ToList();
                foreach (var x in inputs)
                {
                    // Text boxes get "v" plus their index, so the third input reads "v2"; combo
                    // boxes take their last item only if there are at least two; with Minimum 0 at
                    // index 4, a NumericUpDown gets 7, capped at Maximum; check boxes are toggled.
                    if (x is TextBox tb) tb.Text = "v" + inputs.IndexOf(x);
                    else if (x is ComboBox cb && cb.Items.Count > 1) cb.SelectedIndex = cb.Items.Count - 1;
                    else if (x is NumericUpDown n) n.Value = Math.Min(n.Maximum, n.Minimum + 3 + inputs.IndexOf(x));
                    else if (x is CheckBox ch) ch.Checked = !ch.Checked;
                }
                // Expected values are read back from the controls after editing, so whatever a
                // control accepted becomes the expectation.
                var edited = inputs.ToDictionary(x => x.Name, ValueOf);
                Click(Get<Button>(c, "ButtonSave"));
                var saved = OpeOf(c);
                Assert.Equal(Types[tab], saved.TType);
                // Only the tab's key control is checked against the stored option here, and the
                // other inputs are checked after reopening.
                Assert.Equal(edited[Keys[tab].Item1], saved.GetOption(Keys[tab].Item2));

                // The reopened editor gets a deep copy, so it can only show what was stored and
                // not the live controls of the first editor.
                var reopened = Open(root, butler, DeepCopy.From(saved));
                Assert.Equal(tab, Get<TabControl>(reopened, "TabControlMain").SelectedIndex);
                var back = Inputs(Get<TabControl>(reopened, "TabControlMain").TabPages[tab]).ToDictionary(x => x.Name, ValueOf);
                // Dictionary equality needs the same names and the same values, so every input on
                // the tab must survive the round trip.
                Assert.Equal(edited, back);
            }
        }

        [Fact]
        public void LoadingAnotherOperationClearsTheModifierKeysOfThePreviousOne()
        {
            var (root, butler) = RootAndButler();
            var withShift = new TE3Operation();
            // The operation sets an OBS hot-key modifier and an optional send-key key, so two
            // check boxes start ticked.
            withShift.SetOption(Ope.Strings.OBSHotKeyModifier, "Shift");
            withShift.SetOption(Ope.Strings.ProcessSendKeyOptionalKey, "Ctrl");
            var c = Open(root, butler, withShift);
            Assert.True(Get<CheckBox>(c, "CheckBoxOBSHotKeyModShift").Checked);
            // The same control loads an empty operation, and both boxes must clear.
            c.SetOpe(new TE3Operation());
            Assert.False(Get<CheckBox>(c, "CheckBoxOBSHotKeyModShift").Checked);
            Assert.False(Get<CheckBox>(c, "CheckBoxSendKeyCtrl").Checked);
        }

        [Fact]
        public void SaveAndPreviewSendsTheSavedTextToTheBrowserSources()
        {
            var (root, butler) = RootAndButler();
            // Listening on port 0 gets a free port from the system; the listener is stopped so the
            // server can bind that number.
            var port = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            port.Start();
            string p = ((System.Net.IPEndPoint)port.LocalEndpoint).Port.ToString();
            port.Stop();
            // TrySetResult is used because the event may fire more than once.
            var portChanged = new System.Threading.Tasks.TaskCompletionSource<string>();
            root.Settings.SetSettings(TE3BaseLibraries.Enums.Root.Decimals.TE3WSPort, decimal.Parse(p));
            butler.kitsune.OnTE3WSPortChanged += x => portChanged.TrySetResult(x);
            butler.kitsune.TE3WSS.SetUp(p);
            try
            {
                // If no port change arrives within 2 s, the chosen port is used as it is.
                portChanged.Task.Wait(2000);
                string url = "ws://127.0.0.1:" + (portChanged.Task.IsCompleted ? portChanged.Task.Result : p) + "/";
                var got = new System.Collections.Concurrent.BlockingCollection<string>();
                using var ws = new WebSocketSharp.WebSocket(url);
                ws.OnMessage += (s, e) => got.Add(e.Data);
                ws.Connect();
                // The first message after connecting is the command list, which is taken off the
                // queue so the preview is the next one.
                Assert.True(got.TryTake(out _, 5000)); // the command list

                var c = Open(root, butler, new TE3Operation());
                // Tab 3 saves as TargetType.Text, as the Types table shows.
                Get<TabControl>(c, "TabControlMain").SelectedIndex = 3;
                Get<TextBox>(c, "TextBoxTextValue").Text = "hello %name%";
                Click(Get<Button>(c, "ButtonSaveAndPreview"));
                Assert.True(got.TryTake(out var msg, 5000));
                // %name% must be filled with "tester", the account name set in RootAndButler.
                Assert.Contains("hello tester", msg);
                Assert.Contains("\"Text\"", msg);
            }
            finally { butler.kitsune.TE3WSS.StopServer(); }
        }

        [Fact]
        public void TopBarAndTabDialogsWriteIntoTheOperation()
        {
            var (root, butler) = RootAndButler();
            var c = Open(root, butler, new TE3Operation());
            // This reference is taken once, so each assertion below proves that the dialogs wrote
            // into the same operation instance.
            var op = OpeOf(c);

            // OnDialog is armed before the Call because the handler shows a modal dialog and does
            // not return until the dialog is closed.
            OnDialog<InputSTDOUTArgForm>(f => { Get<TextBox>(f, "TextBoxArgs").Text = "-f\r\nmy file.txt"; Click(Get<Button>(f, "ButtonSetAndClose")); });
            Call(c, "ButtonEditExecFileArgs_Click");
            // Arguments are split on line breaks into a JSON array; in the text box, the one with
            // a space is shown in quotes.
            Assert.Equal("[\"-f\",\"my file.txt\"]", op.GetOption(Ope.Strings.ExecArg));
            Assert.Equal("-f \"my file.txt\"", Get<TextBox>(c, "TextBoxExecArgs").Text);
            // A reopened copy shows the same text, so the box is rebuilt from the stored array.
            Assert.Equal("-f \"my file.txt\"", Get<TextBox>(Open(root, butler, DeepCopy.From(op)), "TextBoxExecArgs").Text);

            OnDialog<InputSTDOUTArgForm>(f => { Get<TextBox>(f, "TextBoxArgs").Text = "%name%"; Click(Get<Button>(f, "ButtonSetAndClose")); });
            Call(c, "ButtonSTDOUTArgs_Click");
            Assert.Equal(new List<string> { "%name%" }, op.ExecSTDOUTArgs);

            // The operation is saved before the cool-time dialog opens, so the red Save text
            // afterwards can only come from that dialog.
            OnDialog<CoolTimeSettingsForm>(f => { Get<NumericUpDown>(f, "NumericUpDownGlobal").Value = 30; Get<NumericUpDown>(f, "NumericUpDownUser").Value = 90; Click(Get<Button>(f, "ButtonSetAndClose")); });
            Click(Get<Button>(c, "ButtonSave"));
            Call(c, "ButtonCoolTime_Click");
            Assert.Equal(System.Drawing.Color.Red, Get<Button>(c, "ButtonSave").ForeColor); // unsaved
            Assert.Equal((30, 90), (op.Te3CoolTimer.GlobalCoolTimeSpan, op.Te3CoolTimer.UserCoolTimeSpan));

            OnDialog<PosAndDelaySettingsForm>(f => { Get<NumericUpDown>(f, "NumericUpDownDelay").Value = 1500; Get<NumericUpDown>(f, "NumericUpDownVolume").Value = 40; Click(Get<Button>(f, "ButtonSetAndClose")); });
            Call(c, "ButtonProperty_Click");
            Assert.Equal((1500m, 40m), (op.Prop.Delay, op.Prop.Volume));

            // The dialog keeps its number boxes in a dictionary keyed by option, and its one
            // button sits in the table.
            OnDialog<OBSScreenShotShowingSettings>(f => { Get<Dictionary<Ope.Decimals, NumericUpDown>>(f, "nums")[Ope.Decimals.OBSScreenShotLean].Value = 7; Click(Get<TableLayoutPanel>(f, "table").Controls.OfType<Button>().Single()); });
            Call(c, "ButtonOBSScreenShotShowSettings_Click");
            Assert.Equal(7, op.GetOption(Ope.Decimals.OBSScreenShotLean));
            // Fields left untouched in the dialog are still written, with 40 and #EEEEEE.
            Assert.Equal(40, op.GetOption(Ope.Decimals.OBSScreenShotBorderBottom));
            Assert.Equal("#EEEEEE", op.GetOption(Ope.Strings.OBSScreenShotBorderColor));

            // CreatePoll is chosen before the choice maker is opened.
            Get<ComboBox>(c, "ComboBoxTwitchCommandType").SelectedItem = "CreatePoll";
            OnDialog<PollChoiceMaker>(f => { Get<TextBox>(f, "TextBoxChoices").Text = "Yes\r\n No \r\n\r\nMaybe"; Click(Get<Button>(f, "ButtonSetAndClose")); });
            Call(c, "ButtonTwitchCommandChoiceMaker_Click");
            // The choices are trimmed, empty lines are dropped and the rest is joined with commas:
            // "Yes\r\n No \r\n\r\nMaybe" gives "Yes,No,Maybe".
            Assert.Equal("Yes,No,Maybe", Get<TextBox>(c, "TextBoxTwitchCommandOptionalText").Text);

            // Text already in the box must stay at the start, and the generator's bold tag must be
            // added to it.
            Get<TextBox>(c, "TextBoxReferralCardDecorationMagic").Text = "(color:red)";
            OnDialog<TextDecorationGenerator>(f => { Get<CheckBox>(f, "CheckBoxBold").Checked = true; Call(f, "ButtonTextDecorationSetAndClose_Click"); });
            Call(c, "ButtonReferralCardDecorationMagic_Click");
            Assert.StartsWith("(color:red)", Get<TextBox>(c, "TextBoxReferralCardDecorationMagic").Text);
            Assert.Contains("(fontWeight:bold)", Get<TextBox>(c, "TextBoxReferralCardDecorationMagic").Text);

            // The generator runs on the current arguments, and the box must end with the same
            // JSON.
            Get<TextBox>(c, "TextBoxURLArgs").Text = "{\"type\":\"costume\",\"costume\":3}";
            OnDialog<PNGTuberPlusTanuGenerator>(f => Call(f, "ButtonGenerate_Click"));
            Call(c, "ButtonURLArgsGenerate_Click");
            Assert.Equal("{\"type\":\"costume\",\"costume\":3}", Get<TextBox>(c, "TextBoxURLArgs").Text);
        }

        [Fact]
        public void UserRestrictionKeepsListsOfUnopenedTabsAndSavesRolesAndCheckedUsers()
        {
            var (root, butler) = RootAndButler();
            var op = new TE3Operation();
            // A user and a custom group are set before the dialog opens, but its user tab is never
            // visited the first time.
            op.AllowedList.Users.Add("alice");
            op.AllowedList.CustomUserGroups.Add("friends");
            var c = Open(root, butler, op);

            // Only the role tab is used, and the lists must survive a dialog tab that was never
            // opened.
            OnDialog<UserStriction>(f => { Assert.Equal("Allowed List", f.Text); Get<CheckBox>(f, "CheckBoxModerator").Checked = true; Call(f, "ButtonSaveStriction_Click"); });
            Call(c, "ButtonAllowUsers_Click");
            Assert.True(OpeOf(c).AllowedList.Roles.Moderator);
            Assert.Equal(new[] { "alice" }, OpeOf(c).AllowedList.Users);
            Assert.Equal(new[] { "friends" }, OpeOf(c).AllowedList.CustomUserGroups);

            OnDialog<UserStriction>(f =>
            {
                // Tab 1 is opened, a name is added there, and then the restriction is saved.
                Get<TabControl>(f, "TabControlMain").SelectedIndex = 1;
                Get<TextBox>(f, "TextBoxAddUserName").Text = "bob";
                Call(f, "ButtonAddUserName_Click");
                Call(f, "ButtonSaveStriction_Click");
            });
            // ButtonDiniedUser_Click edits DeniedList, which must now hold only the name that was
            // added.
            Call(c, "ButtonDiniedUser_Click");
            Assert.Equal(new[] { "bob" }, OpeOf(c).DeniedList.Users);
        }
    }
}
