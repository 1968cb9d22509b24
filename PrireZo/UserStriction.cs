/*
 * Edits a Twitch user restriction without changing the one passed in. The constructor copies the
 * stored roles into the checkboxes. The user-name and custom-group lists are built only the first
 * time their tab is selected. The save button writes the form state into the public Striction
 * object, sets IsSaved and closes the form, so IsSaved stays false if the form is closed any other
 * way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TE3BaseLibraries;

namespace PrireZo
{
    public partial class UserStriction : Form
    {
        readonly TE3RootSettings root;
        /// <summary>
        /// Stored restriction; it supplies the starting checks and the saved values for any tab
        /// never opened, and is only read here.
        /// </summary>
        readonly TE3TwitchUserStriction Us;
        /// <summary>
        /// Receives the edited result on save; it stays a fresh empty restriction until then.
        /// </summary>
        public TE3TwitchUserStriction Striction = new TE3TwitchUserStriction();
        List<string> unamelist;
        List<string> ugrouplist;
        /// <summary>
        /// Set once a tab's list has been filled; the save handler uses these flags to choose
        /// between the list's checks and the stored values.
        /// </summary>
        bool CreatedUserList = false;
        bool CreatedCustomUserList = false;
        public bool IsSaved = false;
        public UserStriction(TE3RootSettings _rt, TE3TwitchUserStriction _us, string title)
        {
            root = _rt;
            Us = _us;
            InitializeComponent();

            // user attribute
            CheckBoxAllRole.Checked = _us.Roles.All;
            CheckBoxBroadcaster.Checked = _us.Roles.Broadcaster;
            CheckBoxFounder.Checked = _us.Roles.Founder;
            CheckBoxModerator.Checked = _us.Roles.Moderator;
            CheckBoxSubscriber.Checked = _us.Roles.Subscriber;
            CheckBoxVIP.Checked = _us.Roles.VIP;
            HonnyakuKonnyaku();
            // Must come after HonnyakuKonnyaku, which sets its own translated title; this order
            // lets the caller's title win.
            Text = title;
        }

        /// <summary>
        /// Sets every caption from L13n.Tp under the "User Striction Form" context, including the
        /// form title.
        /// </summary>
        public void HonnyakuKonnyaku()
        {
            Text = L13n.Tp("User Striction Form", "User Striction");

            // ui
            ButtonSaveStriction.Text = L13n.Tp("User Striction Form", "Save and Close");
            TabPageUserAttribute.Text = L13n.Tp("User Striction Form", "User Attribute");
            TabPageUserName.Text = L13n.Tp("User Striction Form", "User Name");
            TabPageCustomUserGroup.Text = L13n.Tp("User Striction Form", "Custom User Group");
            CheckBoxAllRole.Text = L13n.Tp("User Striction Form", "All Member");
            CheckBoxBroadcaster.Text = L13n.Tp("User Striction Form", "Broadcaster");
            CheckBoxModerator.Text = L13n.Tp("User Striction Form", "Moderator");
            CheckBoxSubscriber.Text = L13n.Tp("User Striction Form", "Subscriber");
            CheckBoxFounder.Text = L13n.Tp("User Striction Form", "Founder");
            CheckBoxVIP.Text = L13n.Tp("User Striction Form", "VIP");
            ButtonAddUserName.Text = L13n.Tp("User Striction Form", "Add");
        }

        private void ButtonSaveStriction_Click(object sender, EventArgs e)
        {
            Striction.Roles.All = CheckBoxAllRole.Checked;
            Striction.Roles.Broadcaster = CheckBoxBroadcaster.Checked;
            Striction.Roles.Founder = CheckBoxFounder.Checked;
            Striction.Roles.Moderator = CheckBoxModerator.Checked;
            Striction.Roles.Subscriber = CheckBoxSubscriber.Checked;
            Striction.Roles.VIP = CheckBoxVIP.Checked;
            Striction.Users.Clear();
            // Only the checked rows are saved, so a listed name that is unchecked is dropped. A tab
            // never opened keeps the stored list.
            Striction.Users.AddRange(CreatedUserList ? CheckedListBoxUserName.CheckedItems.Cast<string>() : Us.Users);
            Striction.CustomUserGroups.Clear();
            // Same rule as for user names: an unopened group tab keeps the stored groups.
            Striction.CustomUserGroups.AddRange(CreatedCustomUserList ? CheckedListBoxCustomUserGroup.CheckedItems.Cast<string>() : Us.CustomUserGroups);
            IsSaved = true;
            Close();
        }

        private void ButtonAddUserName_Click(object sender, EventArgs e)
        {
            string userName = TextBoxAddUserName.Text;
            // Empty text is ignored; the text is not trimmed, so " bob" and "bob" count as
            // different names.
            if (!string.IsNullOrEmpty(userName))
            {
                if (!CheckedListBoxUserName.Items.Contains(userName))
                {
                    CheckedListBoxUserName.SuspendLayout();
                    // Sorting is switched off so the new item is the last one and Items.Count - 1
                    // is its index when it is checked; sorting is switched back on afterwards.
                    CheckedListBoxUserName.Sorted = false;
                    CheckedListBoxUserName.Items.Add(userName);
                    CheckedListBoxUserName.SetItemChecked(CheckedListBoxUserName.Items.Count - 1, true);
                    CheckedListBoxUserName.Sorted = true;
                    CheckedListBoxUserName.ResumeLayout(false);
                }
                else
                {
                    // Adding a name already listed only re-checks it, so this also restores a name
                    // the user had unchecked.
                    for (int i = 0; i < CheckedListBoxUserName.Items.Count; i++)
                    {
                        if (CheckedListBoxUserName.Items[i].ToString() == userName)
                        {
                            CheckedListBoxUserName.SetItemChecked(i, true);
                            break;
                        }
                    }
                }
            }
        }

        private void TabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (TabControlMain.SelectedIndex)
            {
                case 1:
                    // Built only once, so checks changed on this tab survive switching to another
                    // tab and back.
                    if (!CreatedUserList)
                    {
                        CheckedListBoxUserName.Items.Clear();
                        CheckedListBoxUserName.SuspendLayout();
                        CheckedListBoxUserName.Sorted = false;
                        // Chat user IDs come first, then stored names, with duplicates removed;
                        // chat {b,c} and stored {a,b} give b,c,a, with b and a checked, so stored
                        // names not seen in chat still appear.
                        unamelist = root.te3ChatUserDataList.GetAllUserIDList().Concat(Us.Users).Distinct().ToList();
                        foreach (string item in unamelist)
                        {
                            // Null or empty IDs are skipped and never shown.
                            if (!string.IsNullOrEmpty(item))
                            {
                                CheckedListBoxUserName.Items.Add(item);
                                if (Us.Users.Contains(item))
                                    CheckedListBoxUserName.SetItemChecked(CheckedListBoxUserName.Items.Count - 1, true);
                            }
                        }
                        CheckedListBoxUserName.Sorted = true;
                        CheckedListBoxUserName.ResumeLayout(false);
                        CreatedUserList = true;
                    }
                    break;
                case 2:
                    if (!CreatedCustomUserList)
                    {
                        CheckedListBoxCustomUserGroup.Items.Clear();
                        CheckedListBoxCustomUserGroup.SuspendLayout();
                        CheckedListBoxCustomUserGroup.Sorted = false;
                        // Only existing group keys are listed, so a stored group missing from them
                        // is not shown and is dropped on save once this tab has been opened.
                        ugrouplist = root.customUserGroup.GetAllCustomUserGroupKeys();
                        foreach (string item in ugrouplist)
                        {
                            CheckedListBoxCustomUserGroup.Items.Add(item);
                            if (Us.CustomUserGroups.Contains(item))
                                CheckedListBoxCustomUserGroup.SetItemChecked(CheckedListBoxCustomUserGroup.Items.Count - 1, true);
                        }
                        CheckedListBoxCustomUserGroup.Sorted = true;
                        CheckedListBoxCustomUserGroup.ResumeLayout(false);
                        CreatedCustomUserList = true;
                    }
                    break;
                // Tab 0 holds the role checkboxes, which the constructor already filled.
                default:
                    break;
            }
        }
    }
}
