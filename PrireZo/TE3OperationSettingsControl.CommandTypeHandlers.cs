/*
 * Event handlers for the operation settings control, covering several command families (the OBS,
 * VTS, Bouyomi, TE3 and SLOBS prefixed controls). Command-type combo boxes enable only the input
 * panels the chosen command uses, and most of them pass a localized hint to StatusBarUpdater.
 * Assign buttons copy combo box text into target text boxes. Dialog buttons open modal forms that
 * edit the shared Ope object and then call SaveButton2Red. Drag-and-drop handlers route dropped
 * file paths by the receiving control's Name. JSON options jsDeOpt and jsSeOpt, along with root
 * and butler, are fields shared with the rest of the class.
 */
using BBL = TE3BaseLibraries;


using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Text.Json;
using System.Windows.Forms;
using System.Linq;

namespace PrireZo
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public partial class TE3OperationSettingsControl : UserControl
    {
        /// <summary>
        /// Runs on every OBS command-type change. Each case assigns all six panel and timer flags,
        /// so no panel stays enabled from the previous command. The one exception is
        /// ButtonOBSScreenShotShowSettings, which is handled in the screenshot cases.
        /// </summary>
        void ComboBoxOBSCommandType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem as string yields null when nothing is selected or the item is not a
            // string. Null matches no case label, so it falls through to default.
            switch (ComboBoxOBSCommandType.SelectedItem as string)
            {
                // The hotkey command is the only case that enables the hotkey panel. It also
                // disables the command target panel.
                case "SendHotKeySequence":
                    TableLayoutPanel1OBSCommandTarget.Enabled = false;
                    TableLayoutPanel1OBSHotKey.Enabled = true;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Send a hotkey sequence to your OBS."));
                    break;
                // The three filter commands and SetTextValue are the only cases that enable
                // TableLayoutPanelOBSCommandOption as well as the target panel.
                case "SetFilterEnabled":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = true;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set a filer enabled on your OBS."));
                    break;
                case "SetFilterDisabled":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = true;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set a filer disabled on your OBS."));
                    break;
                case "ToggleFilterEnabled":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = true;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Toggle a filer enabled/disabled on your OBS."));
                    break;
                // Showing a screenshot enables the size panel but not the file panel, since the
                // result is not written to a file here.
                case "GetSourceScreenshot":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = true;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    // Only this case and SaveSourceScreenshot assign
                    // ButtonOBSScreenShotShowSettings. Every other case leaves it in whatever
                    // state the last of these two set.
                    ButtonOBSScreenShotShowSettings.Enabled = true;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Show a screenshot of scene or source of your OBS on browser source."));
                    break;
                // Saving a screenshot enables both the size and file panels. It disables the
                // show-settings button, which GetSourceScreenshot enables.
                case "SaveSourceScreenshot":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = true;
                    TableLayoutPanelOBSScreenShotFile.Enabled = true;
                    ButtonOBSScreenShotShowSettings.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Save a screenshot of scene or source of your OBS to a file."));
                    break;
                // This case and the scene item, input mute, monitor and track cases below all use
                // the same layout. Only the command target panel is enabled.
                case "SetSceneActive":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set a scene active on your OBS."));
                    break;
                case "SetSceneItemEnabled":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set a scene item (source) enabled on your OBS."));
                    break;
                case "SetSceneItemDisabled":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set a scene item (source) disabled on your OBS."));
                    break;
                case "ToggleSceneItemEnabled":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Toggle a scene item (source) enabled / disabled on your OBS."));
                    break;
                case "SetInputMute":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set a input source mute on your OBS."));
                    break;
                case "SetInputUnmute":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set a input source unmute on your OBS."));
                    break;
                case "ToggleInputMute":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Toggle a input source mute / unmute on your OBS."));
                    break;
                // SwitchSceneAndBack is the only case that enables
                // NumericUpDownOBSSwitchBackTimer.
                case "SwitchSceneAndBack":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = true;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Switch OBS scene and back."));
                    break;
                // SetTextValue uses the option panel together with the target, like the filter
                // commands.
                case "SetTextValue":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = true;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set Text Value of OBS source: GDI+ / Free Type 2"));
                    break;
                case "SetInputMonitorNone":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set Monitoring type of Input source OFF"));
                    break;
                case "SetInputMonitorOnly":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set Monitoring type of Input source 'Monitoring Only'"));
                    break;
                case "SetInputMonitorAndOutput":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set Monitoring type of Input source 'Monitoring And Output'"));
                    break;
                case "SetInputTrack1Enabled":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set Track 1 in Input source enabled"));
                    break;
                case "SetInputTrack1Disabled":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set Track 1 in Input source disabled"));
                    break;
                case "ToggleInputTrack1Enabled":
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Toggle Track 1 in Input source enabled / disabled"));
                    break;
                // The three stream commands take no target, so every panel is disabled, including
                // the target panel.
                case "StartStream":
                    TableLayoutPanel1OBSCommandTarget.Enabled = false;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Start streaming"));
                    break;
                case "StopStream":
                    TableLayoutPanel1OBSCommandTarget.Enabled = false;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Stop streaming"));
                    break;
                case "ToggleStream":
                    TableLayoutPanel1OBSCommandTarget.Enabled = false;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Toggle streaming start/stop"));
                    break;
                // An unlisted or null selection leaves only the target panel enabled. It makes no
                // StatusBarUpdater call, so the previous hint stays on the status bar.
                default:
                    TableLayoutPanel1OBSCommandTarget.Enabled = true;
                    TableLayoutPanel1OBSHotKey.Enabled = false;
                    TableLayoutPanelOBSCommandOption.Enabled = false;
                    TableLayoutPanelOBSScreenShotSize.Enabled = false;
                    TableLayoutPanelOBSScreenShotFile.Enabled = false;
                    NumericUpDownOBSSwitchBackTimer.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// ComboBox.Text holds the selected item's text, or typed text if the box is editable. An
        /// empty combo therefore clears the target text box.
        /// </summary>
        void ButtonAssignFromOBSTargetList_Click(object sender, EventArgs e) => TextBoxOBSCommandTarget.Text = ComboBoxOBSAllNameList.Text;

        /// <summary>
        /// Copies the filter combo's text into the OBS option text box, which the option panel
        /// shows for filter commands.
        /// </summary>
        void ButtonAssignFromFilterList_Click(object sender, EventArgs e) => TextBoxOBSCommandOption.Text = ComboBoxOBSFilterList.Text;

        /// <summary>
        /// Copies the SLOBS target list text into the SLOBS target text box, overwriting whatever
        /// was there.
        /// </summary>
        void ButtonSLOBSTargetAssign_Click(object sender, EventArgs e) => TextBoxSLOBSCommandTarget.Text = ComboBoxSLOBSTargetList.Text;

        /// <summary>
        /// Copies the VTS target list text into the VTS command target text box.
        /// </summary>
        void ButtonAssingVTSCommandTarget_Click(object sender, EventArgs e) => TextBoxVTSCommandTarget.Text = ComboBoxVTSCommandTargetList.Text;

        /// <summary>
        /// Copies the VTS hotkey list text into the VTS hotkey text box.
        /// </summary>
        void ButtonVTSHotKeyAssign_Click(object sender, EventArgs e) => TextBoxVTSHotKey.Text = ComboBoxVTSHotKeyList.Text;

        /// <summary>
        /// Exactly one of the two VTS panels is enabled after every change. The model list is
        /// enabled for SwitchModelByName and default; the hotkey list is enabled for
        /// DoHotkeyByName.
        /// </summary>
        void ComboBoxVTSCommandType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (ComboBoxVTSCommandType.SelectedItem as string)
            {
                case "DoHotkeyByName":
                    TableLayoutPanelVTSModelList.Enabled = false;
                    TableLayoutPanelVTSHotkeyList.Enabled = true;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Send hotkey to VTube Studio."));
                    break;
                case "SwitchModelByName":
                    TableLayoutPanelVTSModelList.Enabled = true;
                    TableLayoutPanelVTSHotkeyList.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Switch model on VTube Studio."));
                    break;
                // Default matches SwitchModelByName's layout but posts no status hint.
                default:
                    TableLayoutPanelVTSModelList.Enabled = true;
                    TableLayoutPanelVTSHotkeyList.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Clears the whole key sequence, as opposed to ButtonRemoveLastKey, which drops one token.
        /// </summary>
        void ButtonResetMainKey_Click(object sender, EventArgs e) => TextBoxSendKeyMainKey.Text = "";
        /// <summary>
        /// Treats the text box as space-separated key tokens and removes the last one. For "Ctrl
        /// Shift A", LastIndexOf(" ") is 10, so Substring(0, 10) leaves "Ctrl Shift".
        /// </summary>
        void ButtonRemoveLastKey_Click(object sender, EventArgs e)
        {
            string text = TextBoxSendKeyMainKey.Text;
            // Empty text has no token to remove. Returning here leaves the box unchanged.
            if (text.Length == 0) return;
            // With no space there is a single token, so the box is cleared. For example, "A" gives
            // -1 and becomes "".
            int n = text.LastIndexOf(" ");
            if (n == -1) TextBoxSendKeyMainKey.Text = "";
            else TextBoxSendKeyMainKey.Text = text.Substring(0, n);
        }

        /// <summary>
        /// Appends the combo's key to the sequence. No space is put before the first token, so the
        /// format stays the one ButtonRemoveLastKey splits on. If the combo text is empty and the
        /// box is not, a trailing space is appended, for example "A" becomes "A ".
        /// </summary>
        void ButtonAddKeyStroke_Click(object sender, EventArgs e)
        {
            if (TextBoxSendKeyMainKey.Text.Length == 0) TextBoxSendKeyMainKey.Text = ComboBoxSendKeyKeyList.Text;
            else TextBoxSendKeyMainKey.Text += " " + ComboBoxSendKeyKeyList.Text;
        }

        /// <summary>
        /// Talk is the only Bouyomi command that uses message, voice, speed, tone and volume. The
        /// pause, resume and toggle commands disable all five.
        /// </summary>
        void ComboBoxBouyomiCommandType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (ComboBoxBouyomiCommandType.SelectedItem as string)
            {
                case "Talk":
                    // Chained assignment evaluates right to left, and each of the five Enabled
                    // properties receives the same true value.
                    TextBoxBouyomiMessage.Enabled = ComboBoxBouyomiVoiceType.Enabled = NumericUpDownBouyomiSpeed.Enabled =
                        NumericUpDownBouyomiTone.Enabled = NumericUpDownBouyomiVolume.Enabled = true;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Speech text on BouyomiChan."));
                    break;
                case "PauseTalking":
                    TextBoxBouyomiMessage.Enabled = ComboBoxBouyomiVoiceType.Enabled = NumericUpDownBouyomiSpeed.Enabled =
                        NumericUpDownBouyomiTone.Enabled = NumericUpDownBouyomiVolume.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Pause talking of BouyomiChan."));
                    break;
                case "ResumeTalking":
                    TextBoxBouyomiMessage.Enabled = ComboBoxBouyomiVoiceType.Enabled = NumericUpDownBouyomiSpeed.Enabled =
                        NumericUpDownBouyomiTone.Enabled = NumericUpDownBouyomiVolume.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Resume talking of BouyomiChan."));
                    break;
                case "TogglePause":
                    TextBoxBouyomiMessage.Enabled = ComboBoxBouyomiVoiceType.Enabled = NumericUpDownBouyomiSpeed.Enabled =
                        NumericUpDownBouyomiTone.Enabled = NumericUpDownBouyomiVolume.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Toggle pause / resume talking of BouyomiChan."));
                    break;
                // An unlisted or null selection disables all five inputs and posts no hint.
                default:
                    TextBoxBouyomiMessage.Enabled = ComboBoxBouyomiVoiceType.Enabled = NumericUpDownBouyomiSpeed.Enabled = NumericUpDownBouyomiTone.Enabled = NumericUpDownBouyomiVolume.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Lets the user edit the executable's argument list in a dialog, then stores it on Ope as
        /// a JSON string array and shows it joined as a command line.
        /// </summary>
        void ButtonEditExecFileArgs_Click(object sender, EventArgs e)
        {
            // The ExecArg option holds the argument list serialized as a JSON array of strings.
            var rawMessage = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.ExecArg);
            List<string> args;
            // Any exception from deserialization, such as malformed JSON or a null string, is
            // swallowed and replaced by an empty list. The dialog therefore always opens.
            try { args = JsonSerializer.Deserialize<List<string>>(rawMessage, jsDeOpt); }
            catch { args = new List<string>(); }
            using (var dlg = new InputSTDOUTArgForm(args))
            {
                dlg.StartPosition = FormStartPosition.CenterParent;
                // The dialog result is not checked. Whatever dlg.Args holds after closing is
                // written back to Ope and displayed.
                dlg.ShowDialog();
                args = dlg.Args;
            }
            // The list is re-serialized with jsSeOpt and saved over the previous ExecArg value.
            Ope.SetOption(TE3BaseLibraries.Enums.Ope.Strings.ExecArg, JsonSerializer.Serialize(args, jsSeOpt));
            // Arguments containing a space are wrapped in double quotes for display. For example,
            // ["-o", "my file.txt"] becomes -o "my file.txt".
            TextBoxExecArgs.Text = string.Join(" ", args.Select(x => x.Contains(' ') ? "\"" + x + "\"" : x));
        }
        /// <summary>
        /// CoolTimeSettingsForm receives Ope.Te3CoolTimer itself. SaveButton2Red runs after the
        /// dialog closes whichever way it was closed.
        /// </summary>
        void ButtonCoolTime_Click(object sender, EventArgs e)
        {
            using (var dlg = new CoolTimeSettingsForm(Ope.Te3CoolTimer)
            { StartPosition = FormStartPosition.CenterParent }) dlg.ShowDialog();
            // The dialog edits the timer in place, so the save button is marked as for the position dialog.
            SaveButton2Red(null, null);
        }
        /// <summary>
        /// Edits Ope.AllowedList in a UserStriction dialog titled "Allowed List". The result is
        /// applied only when the dialog reports IsSaved.
        /// </summary>
        void ButtonAllowUsers_Click(object sender, EventArgs e)
        {
            using (var f = new UserStriction(root, Ope.AllowedList, "Allowed List")
            { StartPosition = FormStartPosition.CenterParent })
            {
                f.ShowDialog();
                // A dialog closed without saving leaves Ope.AllowedList and the save button
                // untouched.
                if (f.IsSaved) Ope.AllowedList = f.Striction;
                if (f.IsSaved) SaveButton2Red(null, null);
            }
        }

        /// <summary>
        /// Mirrors ButtonAllowUsers_Click for Ope.DeniedList. It assigns f.Striction and calls
        /// SaveButton2Red only when IsSaved is true.
        /// </summary>
        void ButtonDiniedUser_Click(object sender, EventArgs e)
        {
            using (var f = new UserStriction(root, Ope.DeniedList, "Denied List")
            { StartPosition = FormStartPosition.CenterParent })
            {
                f.ShowDialog();
                if (f.IsSaved) Ope.DeniedList = f.Striction;
                if (f.IsSaved) SaveButton2Red(null, null);
            }
        }

        /// <summary>
        /// Passes butler and Ope to the position and delay dialog. SaveButton2Red is called after
        /// every close, with no saved check, unlike the user list dialogs.
        /// </summary>
        void ButtonProperty_Click(object sender, EventArgs e)
        {
            using (var dlg = new PosAndDelaySettingsForm(butler, Ope)
            { StartPosition = FormStartPosition.CenterParent })
            { dlg.ShowDialog(); SaveButton2Red(null, null); }
        }

        /// <summary>
        /// Accepts a drag only when it carries a file list (DataFormats.FileDrop) and shows the
        /// copy cursor. Anything else gets DragDropEffects.None.
        /// </summary>
        void TextBoxMediaPath_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
            else e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// One drop handler serves several controls. It dispatches on the sender's Name, and each
        /// branch accepts only its own file extensions.
        /// </summary>
        void TextBoxMediaPath_DragDrop(object sender, DragEventArgs e)
        {
            // A sender that is not a Control is ignored. The pattern match also binds it to
            // control for the Name switch.
            if (!(sender is Control control)) return;
            // Matching uses the Name strings, so renaming a control in the designer makes its
            // drops fall into default and be ignored.
            switch (control.Name)
            {
                case "TextBoxMediaPath":
                    // The FileDrop data is cast to an array of paths. The first path with a listed
                    // media extension is chosen.
                    var mediapath = GetSingleFileName((string[])e.Data.GetData(DataFormats.FileDrop, false),
                        new[] { ".mpeg", ".webm", ".mp4", ".mp3", ".wav", ".ogg", ".jpg", ".jpeg", ".png", ".gif" });
                    // When no dropped file has an accepted extension, the text box keeps its
                    // current path.
                    if (string.IsNullOrEmpty(mediapath)) break;
                    control.Text = mediapath;
                    break;
                // HTML drops accept .htm or .html, compared in lower case by GetSingleFileName.
                case "TextBoxHTMLFile":
                    var htmlpath = GetSingleFileName((string[])e.Data.GetData(DataFormats.FileDrop, false), new[] { ".htm", ".html" });
                    if (string.IsNullOrEmpty(htmlpath)) break;
                    control.Text = htmlpath;
                    break;
                // Executable drops accept .exe, .com or .bat.
                case "TextBoxExecFilePath":
                    var execfilepath = GetSingleFileName((string[])e.Data.GetData(DataFormats.FileDrop, false),
                        new[] { ".exe", ".com", ".bat" });
                    if (string.IsNullOrEmpty(execfilepath)) break;
                    control.Text = execfilepath;
                    break;
                // A drop on the top panel sets the STDOUT executable, but only while
                // CheckBoxUsingExecFileForSTDOUT is checked. Otherwise it is ignored.
                case "TableLayoutPanelTop":
                    if (!CheckBoxUsingExecFileForSTDOUT.Checked) break;
                    var execfilepathForStdout = GetSingleFileName((string[])e.Data.GetData(DataFormats.FileDrop, false),
                        new[] { ".exe", ".com", ".bat" });
                    if (!string.IsNullOrEmpty(execfilepathForStdout))
                    {
                        // The path is written straight to Ope.ExecPathForSTDOUT rather than to a
                        // text box. SetLabelSTDOUTFileName then refreshes the displayed name.
                        Ope.ExecPathForSTDOUT = execfilepathForStdout;
                        SetLabelSTDOUTFileName();
                    }
                    break;
                // Drops on any other control do nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the first path in drop order whose extension is in exts, or null if none
        /// matches. Callers treat null or empty as "no usable file".
        /// </summary>
        string GetSingleFileName(string[] files, string[] exts)
        {
            foreach (var item in files)
                if (exts.Contains(Path.GetExtension(item).ToLower())) return item;
            return null;
        }

        /// <summary>
        /// Each TE3 case sets the number label and all six enable flags, so exactly the inputs for
        /// that command are active.
        /// </summary>
        void ComboBoxTE3CommandType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (ComboBoxTE3CommandType.SelectedItem as string)
            {
                case "SaveActivities":
                    // The numeric box is shared. Its label reads "Postpone seconds" or "Cease
                    // seconds" for those commands and "Optional Number" for all others.
                    LabelTE3OptionalNumber.Text = BBL.L13n.Tp("Operation Settings Control PrisaVo", "Optional Number");
                    NumericUpDownTE3OptionalNumber.Enabled = false;
                    TableLayoutPanelSaveActivities.Enabled = true;
                    CheckBoxBrowserSourceClearQueue.Enabled = false;
                    TableLayoutPanelTE3ChannelPoint.Enabled = false;
                    TableLayoutPanelTE3TriggerManipulation.Enabled = false;
                    TextBoxTE3SendSignal.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Save twitch activities to a file on PrisaVo3."));
                    break;
                // PostPone and Cease are the only named cases that enable
                // NumericUpDownTE3OptionalNumber. They use it as a number of seconds.
                case "PostPone":
                    LabelTE3OptionalNumber.Text = BBL.L13n.Tp("Operation Settings Control PrisaVo", "Postpone seconds");
                    NumericUpDownTE3OptionalNumber.Enabled = true;
                    TableLayoutPanelSaveActivities.Enabled = false;
                    CheckBoxBrowserSourceClearQueue.Enabled = false;
                    TableLayoutPanelTE3ChannelPoint.Enabled = false;
                    TableLayoutPanelTE3TriggerManipulation.Enabled = false;
                    TextBoxTE3SendSignal.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Postpone trigger on PrisaVo3 for a while."));
                    break;
                case "Cease":
                    LabelTE3OptionalNumber.Text = BBL.L13n.Tp("Operation Settings Control PrisaVo", "Cease seconds");
                    NumericUpDownTE3OptionalNumber.Enabled = true;
                    TableLayoutPanelSaveActivities.Enabled = false;
                    CheckBoxBrowserSourceClearQueue.Enabled = false;
                    TableLayoutPanelTE3ChannelPoint.Enabled = false;
                    TableLayoutPanelTE3TriggerManipulation.Enabled = false;
                    TextBoxTE3SendSignal.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Cancel trigger on PrisaVo3 for a while."));
                    break;
                // BrowserSourceRefresh is the only case that enables the clear-queue checkbox.
                case "BrowserSourceRefresh":
                    LabelTE3OptionalNumber.Text = BBL.L13n.Tp("Operation Settings Control PrisaVo", "Optional Number");
                    NumericUpDownTE3OptionalNumber.Enabled = false;
                    TableLayoutPanelSaveActivities.Enabled = false;
                    CheckBoxBrowserSourceClearQueue.Enabled = true;
                    TableLayoutPanelTE3ChannelPoint.Enabled = false;
                    TableLayoutPanelTE3TriggerManipulation.Enabled = false;
                    TextBoxTE3SendSignal.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Clear all media on the browser source."));
                    break;
                // CPManipulation enables only the channel point panel, and TriggerManipulation
                // below enables only the trigger panel.
                case "CPManipulation":
                    LabelTE3OptionalNumber.Text = BBL.L13n.Tp("Operation Settings Control PrisaVo", "Optional Number");
                    NumericUpDownTE3OptionalNumber.Enabled = false;
                    TableLayoutPanelSaveActivities.Enabled = false;
                    CheckBoxBrowserSourceClearQueue.Enabled = false;
                    TableLayoutPanelTE3ChannelPoint.Enabled = true;
                    TableLayoutPanelTE3TriggerManipulation.Enabled = false;
                    TextBoxTE3SendSignal.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Manipulate availability of Channel Point Reward made by PrisaVo3."));
                    break;
                case "TriggerManipulation":
                    LabelTE3OptionalNumber.Text = BBL.L13n.Tp("Operation Settings Control PrisaVo", "Optional Number");
                    NumericUpDownTE3OptionalNumber.Enabled = false;
                    TableLayoutPanelSaveActivities.Enabled = false;
                    CheckBoxBrowserSourceClearQueue.Enabled = false;
                    TableLayoutPanelTE3ChannelPoint.Enabled = false;
                    TableLayoutPanelTE3TriggerManipulation.Enabled = true;
                    TextBoxTE3SendSignal.Enabled = false;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Manipulate availability of Triggers on PrisaVo3."));
                    break;
                // SendSignal enables only the signal text box.
                case "SendSignal":
                    LabelTE3OptionalNumber.Text = BBL.L13n.Tp("Operation Settings Control PrisaVo", "Optional Number");
                    NumericUpDownTE3OptionalNumber.Enabled = false;
                    TableLayoutPanelSaveActivities.Enabled = false;
                    CheckBoxBrowserSourceClearQueue.Enabled = false;
                    TableLayoutPanelTE3ChannelPoint.Enabled = false;
                    TableLayoutPanelTE3TriggerManipulation.Enabled = false;
                    TextBoxTE3SendSignal.Enabled = true;
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Send a signal on PrisaVo3 WebSocket."));
                    break;
                // Default keeps the numeric box enabled but every other TE3 input disabled, and
                // posts no hint.
                default:
                    LabelTE3OptionalNumber.Text = BBL.L13n.Tp("Operation Settings Control PrisaVo", "Optional Number");
                    NumericUpDownTE3OptionalNumber.Enabled = true;
                    TableLayoutPanelSaveActivities.Enabled = false;
                    CheckBoxBrowserSourceClearQueue.Enabled = false;
                    TableLayoutPanelTE3ChannelPoint.Enabled = false;
                    TableLayoutPanelTE3TriggerManipulation.Enabled = false;
                    TextBoxTE3SendSignal.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// CheckFileExists is false so a new file name can be picked, and CreatePrompt asks before
        /// creating it. The dialog is disposed by its using block.
        /// </summary>
        void ButtonTE3SaveActivitiesStaticFile_Click(object sender, EventArgs e)
        {
            using (var fedlg = new SaveFileDialog()
            {
                CheckFileExists = false,
                CreatePrompt = true,
                FileName = TextBoxTE3SaveActivitiesStaticFileName.Text,
                RestoreDirectory = true
            })
            {
                // Only an OK result replaces the stored file name. Cancelling keeps the previous
                // text.
                if (fedlg.ShowDialog() == DialogResult.OK)
                    TextBoxTE3SaveActivitiesStaticFileName.Text = fedlg.FileName;
            }
        }

        /// <summary>
        /// The static-file picker button is usable only while the checkbox is checked. The text box
        /// itself is not toggled here.
        /// </summary>
        void CheckBoxTE3SaveActivitiesUsingStaticFile_CheckedChanged(object sender, EventArgs e)
            => ButtonTE3SaveActivitiesStaticFile.Enabled = CheckBoxTE3SaveActivitiesUsingStaticFile.Checked;

        /// <summary>
        /// Picks the file a saved screenshot is written to, starting from the current text box
        /// value.
        /// </summary>
        void ButtonOBSScreenShotFile_Click(object sender, EventArgs e)
        {
            // The filter offers only PNG files. CheckFileExists is false so a new name can be
            // entered, and CreatePrompt confirms creating it.
            using (var fedlg = new SaveFileDialog()
            {
                CheckFileExists = false,
                CreatePrompt = true,
                FileName = TextBoxOBSScreenShotFile.Text,
                RestoreDirectory = true,
                Filter = "PNG (*.png)|*.png"
            })
            {
                // Only OK updates the path; cancelling leaves it as it was.
                if (fedlg.ShowDialog() == DialogResult.OK)
                    TextBoxOBSScreenShotFile.Text = fedlg.FileName;
            }
        }

        /// <summary>
        /// Enables the screenshot file button only while the static-file checkbox is checked.
        /// </summary>
        void CheckBoxSaveScreenShotStaticFile_CheckedChanged(object sender, EventArgs e)
            => ButtonOBSScreenShotFile.Enabled = CheckBoxSaveScreenShotStaticFile.Checked;


        /// <summary>
        /// Opens the text decoration editor on the current style text and writes the result back.
        /// </summary>
        void ButtonTextDecorationGenerator_Click(object sender, EventArgs e)
        {
            using (var dlg = new TextDecorationGenerator(root, TextBoxTextStyle.Text))
            {
                dlg.ShowDialog();
                // The style text is replaced by dlg.rawText only when the dialog reports saved.
                if (dlg.saved) TextBoxTextStyle.Text = dlg.rawText;
            }
        }

        /// <summary>
        /// SLOBS command types only change the status bar hint. No panels are toggled, and with no
        /// default an unlisted selection leaves the hint as it was.
        /// </summary>
        void ComboBoxSLOBSCommandType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (ComboBoxSLOBSCommandType.SelectedItem as string)
            {
                case "SetSceneActiveByName": StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set scene active on your SLOBS.")); break;
                case "SetItemsInvisibleByName": StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set scene item (source) invisible on your SLOBS.")); break;
                case "SetItemsVisibleByName": StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set scene item (source) visible on your SLOBS.")); break;
                case "ToggleItemsVisibleByName": StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Toggle scene item (source) visible / invisible on your SLOBS.")); break;
                case "SetAudiosMuteByName": StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set audio mute on your SLOBS.")); break;
                case "SetAudiosUnMuteByName": StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Set audio unmute on your SLOBS.")); break;
                case "ToggleAudiosMuteByName": StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Toggle audio mute / unmute on your SLOBS.")); break;
            }
        }

        /// <summary>
        /// The screenshot display settings dialog edits Ope. SaveButton2Red is called only when the
        /// dialog reports saved.
        /// </summary>
        void ButtonOBSScreenShotShowSettings_Click(object sender, EventArgs e)
        {
            using (var dlg = new OBSScreenShotShowingSettings(root, Ope))
            { dlg.ShowDialog(); if (dlg.saved) SaveButton2Red(null, null); }
        }

        /// <summary>
        /// Only posts a hint for Top or Bottom. Any other value leaves the status bar unchanged.
        /// </summary>
        void ComboBoxReferralCardTextPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (ComboBoxReferralCardTextPosition.SelectedItem as string)
            {
                case "Top":
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Show text over the image."));
                    break;
                case "Bottom":
                    StatusBarUpdater?.Invoke(this, BBL.L13n.Tp("StatusBar", "Show text below the image."));
                    break;
            }
        }
    }
}
