/*
 * Runs the main window. It loads the settings, makes the Butler, sends its events to the log and
 * status bar, and then lays out the controls and the editing panel. Each service has a checkbox
 * whose CheckedChanged handler boots or halts it, so the rest of the code starts and stops
 * services by setting Checked. Once the window is shown, it boots the start-up services and
 * validates the stored accounts, which turns on chat and events. Logging in opens the browser, and
 * the token comes back through OnAuthTokenGot. On closing, the checked services are halted and the
 * settings and triggers are saved.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using TE3BaseLibraries;
using TE3BaseLibraries.Butler;
using ZennoFen;

namespace PrisaVo3
{
    /// <summary>
    /// The program's main window: it loads the settings, makes the Butler, boots and halts its services, logs in to
    /// Twitch, and edits the operations of the triggers.
    /// </summary>
    public partial class PrisaVo3Form : Form
    {
        public TE3RootSettings root;
        public Butler butler;
        /// <summary>The account the next login token is stored in.</summary>
        TwitchUserAndToken loginAccount;
        /// <summary>
        /// Space-separated, and escaped as a single value into the scope parameter of the login
        /// URL.
        /// </summary>
        const string Scopes = "bits:read channel:read:redemptions channel:manage:redemptions channel:read:polls channel:manage:polls channel:read:predictions channel:manage:predictions channel:read:subscriptions channel:read:hype_train channel:read:goals channel:read:ads channel:edit:commercial channel:manage:broadcast channel:manage:raids channel:manage:moderators channel:manage:vips clips:edit moderator:read:followers moderator:manage:shoutouts moderator:manage:announcements moderator:manage:banned_users moderator:manage:chat_settings user:manage:whispers user:read:chat chat:read chat:edit";

        System.ComponentModel.IContainer components = null;
        TableLayoutPanel tableLayoutPanel1;
        FlowLayoutPanel PanelServices;
        Button ButtonLoginMain;
        Button ButtonLoginSub;
        TextBox TextBoxLog;
        StatusStrip StatusStrip1;
        ToolStripStatusLabel StatusLabel;
        /// <summary>
        /// Filled by AddServiceBoxes with one box per Service value; the other methods index it
        /// directly, so it must be filled before they run.
        /// </summary>
        readonly Dictionary<TE3BaseLibraries.Enums.Root.Service, CheckBox> serviceBoxes = new Dictionary<TE3BaseLibraries.Enums.Root.Service, CheckBox>();

        public PrisaVo3Form() : this(new TE3RootSettings()) { }

        public PrisaVo3Form(TE3RootSettings _root)
        {
            InitializeComponent();
            root = _root;
            root.ErrorHandler += (s, e) => Log(e.Code + ": " + e.ErrorMessage);
            // The settings are loaded before the Butler is made, because the Butler is given root.
            root.LoadAllSettings();

            // The Butler sets the UI culture from the Language setting while it makes its engines.
            butler = new Butler(root);
            butler.OnOCError += (s, e) => Log(e.Code + ": " + e.Message);
            butler.OnServiceStatusUpdated += (s, e) => Status(e.Service + ": " + e.Status);
            butler.OnChatLogUpdate += (s, e) => Log(e.TriggerType + " " + e.UserName + ": " + e.Message + " " + e.Option);
            butler.CPUpdateEvent += (s, reward) => Status(L13n.Tp("PrisaVo3", "Reward updated: ") + reward.Title);
            butler.OnAuthTokenGot += Butler_OnAuthTokenGot;
            butler.FirstStep();
            butler.SetUp();

            HonnyakuKonnyaku();
            InitializeEditing();
            // Booting waits for Shown, so the window handle exists when Validate calls Invoke.
            Shown += async (s, e) => await BootAtStart();
            FormClosing += PrisaVo3Form_FormClosing;
        }

        public void HonnyakuKonnyaku()
        {
            Text = "PrisaVo3";
            ButtonLoginMain.Text = L13n.Tp("PrisaVo3", "Log in to Twitch");
            ButtonLoginSub.Text = L13n.Tp("PrisaVo3", "Log in the bot account");
        }

        #region Services
        void AddServiceBoxes()
        {
            // Every Service value gets a box, including AuthServer, which BootAtStart leaves off
            // and Login turns on.
            foreach (TE3BaseLibraries.Enums.Root.Service service in Enum.GetValues(typeof(TE3BaseLibraries.Enums.Root.Service)))
            {
                var cb = new CheckBox { Text = service.ToString(), AutoSize = true };
                cb.CheckedChanged += (s, e) =>
                {
                    // Setting Checked from code runs this handler too, which is how BootAtStart,
                    // Validate and Login start services; assigning the value a box already has
                    // raises no event.
                    if (cb.Checked) butler.BootService(service);
                    else butler.HaltService(service);
                    Log((cb.Checked ? "Boot " : "Halt ") + service);
                };
                serviceBoxes[service] = cb;
                PanelServices.Controls.Add(cb);
            }
        }

        /// <summary>
        /// Boots the program's own server, the daily timer and the local programs the settings say are used, then the
        /// chat and events of the accounts that validate.
        /// </summary>
        public async System.Threading.Tasks.Task BootAtStart()
        {
            serviceBoxes[TE3BaseLibraries.Enums.Root.Service.TE3WS].Checked = true;
            serviceBoxes[TE3BaseLibraries.Enums.Root.Service.SpecTimer].Checked = true;
            // Optional services follow their Using settings; a false leaves an unchecked box as it
            // is, so nothing is halted.
            serviceBoxes[TE3BaseLibraries.Enums.Root.Service.OBSWS5].Checked = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Bools.UsingOBSWS5);
            serviceBoxes[TE3BaseLibraries.Enums.Root.Service.VTS].Checked = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Bools.UsingVTS);
            serviceBoxes[TE3BaseLibraries.Enums.Root.Service.SLOBS].Checked = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Bools.UsingSLOBS);
            butler.UpdateRegisterdButtonList();
            // Awaited last because validation may check more boxes once accounts are known.
            await Validate();
        }

        async System.Threading.Tasks.Task Validate()
        {
            await butler.CheckValidations();
            Status(L13n.Tp("PrisaVo3", "Main account: ") + (butler.MainAccountValidated ? root.mainTwitchAccount.UserName : "-")
                + " / " + L13n.Tp("PrisaVo3", "Bot account: ") + (butler.SubAccountValidated ? root.subTwitchAccount.UserName : "-"));
            // The boxes are checked through Invoke, so their boot handlers run on the UI thread
            // after the awaited validation.
            Invoke((Action)(() =>
            {
                if (butler.MainAccountValidated)
                {
                    serviceBoxes[TE3BaseLibraries.Enums.Root.Service.IRCMain].Checked = true;
                    serviceBoxes[TE3BaseLibraries.Enums.Root.Service.EventSub].Checked = true;
                    // The returned task is discarded, so the channel point list is fetched without
                    // holding up the boxes.
                    _ = butler.GetChannelPointList();
                }
                // The bot account's chat boots only when that account validates and the
                // UsingSubAccount setting is on.
                if (butler.SubAccountValidated && root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Bools.UsingSubAccount))
                    serviceBoxes[TE3BaseLibraries.Enums.Root.Service.IRCSub].Checked = true;
            }));
        }

        private void PrisaVo3Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only checked services are halted, and saving follows, so settings and triggers are
            // written after the services stop.
            foreach (var service in serviceBoxes.Where(x => x.Value.Checked).Select(x => x.Key)) butler.HaltService(service);
            root.SaveMainSettings();
            root.Triggers.Save();
        }
        #endregion

        #region Login
        /// <summary>
        /// Boots the login server and opens Twitch's login page, which sends the token back to it.
        /// </summary>
        public void Login(TwitchUserAndToken account)
        {
            loginAccount = account;
            // Unchecking then checking restarts the login server if it is running, or just boots
            // it if not, so it listens on the port read below.
            serviceBoxes[TE3BaseLibraries.Enums.Root.Service.AuthServer].Checked = false;
            serviceBoxes[TE3BaseLibraries.Enums.Root.Service.AuthServer].Checked = true;
            var port = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Decimals.AuthServerPort);
            // Asks for a token that returns to the local server on the AuthServer port;
            // force_verify makes Twitch show the consent page again.
            var url = ZennoFen.TwitchAPIs.APIURLSettings.TwitchLoginURLBase + "?response_type=token&force_verify=true"
                + "&client_id=" + Uri.EscapeDataString(root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Strings.PrisaVoClientID))
                + "&redirect_uri=" + Uri.EscapeDataString("http://localhost:" + port + "/")
                + "&scope=" + Uri.EscapeDataString(Scopes);
            Log(url);
            // If the browser cannot be started, the error is logged and the URL stays in the log
            // above.
            try { Process.Start(url); }
            catch (Exception ex) { Log(ex.Message); }
        }

        private async void Butler_OnAuthTokenGot(object sender, ZennoFen.TwitchAuthServer.TokenEventArg e)
        {
            // If Login was never called, the token goes to the main account.
            var account = loginAccount ?? root.mainTwitchAccount;
            account.OAuthToken = e.Token;
            account.ClientID = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Strings.PrisaVoClientID);
            await Validate();
            // A reference comparison picks which account is saved, after validation has run with
            // the new token.
            if (account == root.subTwitchAccount) root.SaveSubTwitchAccount();
            else root.SaveMainTwitchAccount();
        }
        #endregion

        #region Log
        void Log(string text)
        {
            // When called off the UI thread, BeginInvoke queues the call on it without waiting and
            // returns.
            if (InvokeRequired) { BeginInvoke((Action)(() => Log(text))); return; }
            TextBoxLog.AppendText(DateTime.Now.ToString("HH:mm:ss ") + text + Environment.NewLine);
        }

        void Status(string text)
        {
            if (InvokeRequired) { BeginInvoke((Action)(() => Status(text))); return; }
            StatusLabel.Text = text;
            // Every status message is also written to the log.
            Log(text);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 2 is left empty here for the editing panel. AddServiceBoxes runs last, after
        /// PanelServices exists, so serviceBoxes is filled before any method that reads it.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.PanelServices = new FlowLayoutPanel();
            this.ButtonLoginMain = new Button();
            this.ButtonLoginSub = new Button();
            this.TextBoxLog = new TextBox();
            this.StatusStrip1 = new StatusStrip();
            this.StatusLabel = new ToolStripStatusLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.PanelServices, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.PanelServices, 2);
            this.tableLayoutPanel1.Controls.Add(this.ButtonLoginMain, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ButtonLoginSub, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.TextBoxLog, 0, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.TextBoxLog, 2);

            this.PanelServices.AutoSize = true;
            this.PanelServices.Dock = DockStyle.Fill;
            this.ButtonLoginMain.AutoSize = true;
            this.ButtonLoginMain.Click += (s, e) => Login(root.mainTwitchAccount);
            this.ButtonLoginSub.AutoSize = true;
            this.ButtonLoginSub.Click += (s, e) => Login(root.subTwitchAccount);
            this.TextBoxLog.Multiline = true;
            this.TextBoxLog.ReadOnly = true;
            this.TextBoxLog.ScrollBars = ScrollBars.Vertical;
            this.TextBoxLog.Dock = DockStyle.Fill;

            this.StatusStrip1.Items.Add(this.StatusLabel);

            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.StatusStrip1);
            this.Name = "PrisaVo3Form";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            AddServiceBoxes();
        }
    }
}
