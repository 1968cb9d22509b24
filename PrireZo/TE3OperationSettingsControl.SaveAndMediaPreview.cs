/*
 * Copies the values of the editor's controls into the Ope instance's options, and manages the
 * media-path field and its preview. SaveSettingsToOpe combines the three groups of modifier
 * checkboxes into flag values and takes TType from the selected tab through SetTTypeFromEditor. It
 * then writes each tab's fields under typed option keys, so the values of every tab are stored,
 * not just the active one. Changing the media path recolors its text box by drive, runs two regex
 * checks on the path relative to ExecPath.Path, reports bad characters through
 * StatusBarAlartUpdater, and rebuilds the preview in SetPreviewArea. The preview shows an audio
 * button panel, a scaled image or the AxWMP player, and other handlers toggle read-only state,
 * pick the STDOUT executable and its arguments, and post status text for each tab.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using TE3BaseLibraries;
using TE3BaseLibraries.Enums;
using TE3BaseLibraries.Enums.Ope;
using BriroVia.OBSWS5.Keys;
using OptionalKeys = BriroVia.ProcessOperator.OptionalKeys;

namespace PrireZo
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class TE3OperationSettingsControl : UserControl
    {
        // ******************************************
        // ** This section is the functions to 
        // ** Read and Write Settings data
        // ******************************************

        /// <summary>
        /// Save Settings data to internal Ope (OperationElementExt) instance.
        /// </summary>
        private void SaveSettingsToOpe()
        {
            // Values of Checkboxes of Ctrl, Shift, Alt Key on OBS HotKeys
            KeyModifiers modFlagsForOBSHotKey = 0;
            // Each checked box ORs its flag into the value, so Alt and Ctrl both checked give Alt
            // | Control, and no box checked leaves 0. The result is stored as its ToString text
            // under OBSHotKeyModifier.
            if (CheckBoxOBSHotKeyModAlt.Checked) modFlagsForOBSHotKey |= KeyModifiers.Alt;
            if (CheckBoxOBSHotKeyModShift.Checked) modFlagsForOBSHotKey |= KeyModifiers.Shift;
            if (CheckBoxOBSHotKeyModCtrl.Checked) modFlagsForOBSHotKey |= KeyModifiers.Control;

            // Values of Checkboxes of Ctrl, Shift, Alt Key on Animaze HotKeys
            OptionalKeys modFlagsForAnimazeHotKey = 0;
            // The Animaze and send-keystroke groups use the OptionalKeys enum instead of
            // KeyModifiers, and its member is Ctrl rather than Control.
            if (CheckBoxAnimazeHotKeyAlt.Checked) modFlagsForAnimazeHotKey |= OptionalKeys.Alt;
            if (CheckBoxAnimazeHotKeyShift.Checked) modFlagsForAnimazeHotKey |= OptionalKeys.Shift;
            if (CheckBoxAnimazeHotKeyCtrl.Checked) modFlagsForAnimazeHotKey |= OptionalKeys.Ctrl;

            // Values of Checkboxes of Ctrl, Shift, Alt Key on Send Keystrokes
            OptionalKeys modFlagsForSendKeystrokes = 0;
            // These flags go to ProcessSendKeyOptionalKey, again as ToString text.
            if (CheckBoxSendKeyAlt.Checked) modFlagsForSendKeystrokes |= OptionalKeys.Alt;
            if (CheckBoxSendKeyShift.Checked) modFlagsForSendKeystrokes |= OptionalKeys.Shift;
            if (CheckBoxSendKeyCtrl.Checked) modFlagsForSendKeystrokes |= OptionalKeys.Ctrl;

            // This flag is a property on Ope, not an option key, so it does not go through
            // SetOption.
            Ope.UsingExecSTDOUT = CheckBoxUsingExecFileForSTDOUT.Checked;

            // TType is the only value that depends on the active tab. Every SetOption call below
            // runs whatever tab is selected, so changing tabs changes which action runs and keeps
            // the other tabs' entries.
            SetTTypeFromEditor();

            // The path is stored exactly as typed, relative or absolute. The drive and character
            // checks in TextBoxMediaPath_TextChanged only color the box and post a warning; they
            // never stop the save.
            Ope.SetOption(Strings.MediaFilePath, TextBoxMediaPath.Text);
            // This text is normally filled by the TextDecorationGenerator dialog in
            // ButtonMediaStyleMagic_Click.
            Ope.SetOption(Strings.MediaStyleMagic, TextBoxMediaStyle.Text);

            Ope.SetOption(Strings.HTMLFilePath, TextBoxHTMLFile.Text);
            Ope.SetOption(Strings.HTMLFileArgs, TextBoxHTMLArgs.Text);

            Ope.SetOption(Strings.URLPath, TextBoxURL.Text);
            // The key class (Strings, Bools or Decimals) matches the value's type: checkbox states
            // go under Bools keys and text under Strings keys.
            Ope.SetOption(Bools.URLInternalExec, CheckBoxUrlWithinTanu.Checked);
            // For combo boxes the displayed Text is stored, not SelectedIndex, so renaming an item
            // changes the value that gets saved.
            Ope.SetOption(Strings.URLMethod, ComboBoxURLMethod.Text);
            Ope.SetOption(Strings.URLArgs, TextBoxURLArgs.Text);

            Ope.SetOption(Strings.TextValue, TextBoxTextValue.Text);
            Ope.SetOption(Strings.TextStyle, TextBoxTextStyle.Text);

            Ope.SetOption(Strings.ChatMessage, TextBoxChatMessage.Text);
            Ope.SetOption(Bools.UsingSubAccount, CheckBoxUsingSubAccount.Checked);

            Ope.SetOption(Strings.TwitchCommandType, ComboBoxTwitchCommandType.Text);
            Ope.SetOption(Strings.TwitchCommandTargetID, TextBoxTwitchCommandTarget.Text);
            // NumericUpDown.Value is a decimal, which is why numeric fields use Decimals keys.
            Ope.SetOption(Decimals.TwitchCommandOptionalNumber, this.NumericUpDownTwitchCommandOptionalNumber.Value);
            Ope.SetOption(Strings.TwitchCommandMessage, this.TextBoxTwitchCommandOptionalText.Text);
            Ope.SetOption(Strings.TwitchAnnounceColor, ComboBoxColorForAnnounce.Text);
            Ope.SetOption(Bools.TwitchCommandTargetOptionSearchByUserLoginId, this.CheckBoxTwitchCommandCPRStatusByUserLogin.Checked);
            Ope.SetOption(Strings.TwitchCommandTargetOption, this.TextBoxTwitchCommandTargetOption.Text);

            Ope.SetOption(Strings.TwitchVideoType, ComboBoxTwitchVideoType.Text);
            Ope.SetOption(Strings.TwitchVideoRawUrl, TextBoxTwitchRawURL.Text);
            Ope.SetOption(Strings.TwitchVideoTargetID, TextBoxTwitchVideoTargetID.Text);
            Ope.SetOption(Decimals.TwitchVideoOptionalNumber, NumericUpDownTwitchVideoOptionalNumber.Value);
            Ope.SetOption(Decimals.TwitchVideoDuration, NumericUpDownTwitchVideoDuration.Value);
            Ope.SetOption(Bools.TwitchVideoTryRawClipURL, CheckBoxTwitchVideoTryRawClipURL.Checked);

            Ope.SetOption(Strings.ExecFilePath, TextBoxExecFilePath.Text);

            Ope.SetOption(Strings.OBSCommandType, ComboBoxOBSCommandType.Text);
            Ope.SetOption(Strings.OBSCommandTarget, TextBoxOBSCommandTarget.Text);
            Ope.SetOption(Strings.OBSCommandOption, TextBoxOBSCommandOption.Text);

            // The combo text gets a "KEY_" prefix, so choosing F1 stores "KEY_F1", and an empty
            // selection still stores "KEY_".
            Ope.SetOption(Strings.OBSHotKey, "KEY_" + ComboBoxOBSHotKey.Text);
            Ope.SetOption(Strings.OBSHotKeyModifier, modFlagsForOBSHotKey.ToString());

            Ope.SetOption(Decimals.OBSScreenShotWidth, this.NumericUpDownOBSScreenShotWidth.Value);
            Ope.SetOption(Decimals.OBSScreenShotHeight, this.NumericUpDownOBSScreenShotHeight.Value);
            Ope.SetOption(Bools.OBSScreenShotUsingStaticFile, this.CheckBoxSaveScreenShotStaticFile.Checked);
            Ope.SetOption(Strings.OBSScreenShotSaveFile, TextBoxOBSScreenShotFile.Text);
            Ope.SetOption(Decimals.OBSSwitchBackTimer, NumericUpDownOBSSwitchBackTimer.Value);

            Ope.SetOption(Strings.SLOBSCommandType, ComboBoxSLOBSCommandType.Text);
            Ope.SetOption(Strings.SLOBSCommandTarget, TextBoxSLOBSCommandTarget.Text);

            Ope.SetOption(Strings.VTSCommandType, ComboBoxVTSCommandType.Text);
            Ope.SetOption(Strings.VTSCommandTarget, TextBoxVTSCommandTarget.Text);
            Ope.SetOption(Strings.VTSHotkeyName, TextBoxVTSHotKey.Text);

            // Unlike the OBS hotkey above, the Animaze key is stored without a prefix.
            Ope.SetOption(Strings.AnimazeKey, this.ComboBoxAnimazeHotKey.Text);
            Ope.SetOption(Strings.AnimazeKeyModifier, modFlagsForAnimazeHotKey.ToString());

            Ope.SetOption(Strings.ProcessSendKeyMainKey, this.TextBoxSendKeyMainKey.Text);
            Ope.SetOption(Strings.ProcessSendKeyOptionalKey, modFlagsForSendKeystrokes.ToString());

            Ope.SetOption(Strings.BouyomiCommandType, this.ComboBoxBouyomiCommandType.Text);
            Ope.SetOption(Strings.BouyomiMessage, this.TextBoxBouyomiMessage.Text);
            Ope.SetOption(Strings.BouyomiVoiceType, this.ComboBoxBouyomiVoiceType.Text);
            Ope.SetOption(Decimals.BouyomiSpeed, this.NumericUpDownBouyomiSpeed.Value);
            Ope.SetOption(Decimals.BouyomiVolume, this.NumericUpDownBouyomiVolume.Value);
            Ope.SetOption(Decimals.BouyomiTone, this.NumericUpDownBouyomiTone.Value);

            // The tab's controls use TE3 names, but their values go under PrisaVo3 keys.
            Ope.SetOption(Strings.PrisaVo3CommandType, ComboBoxTE3CommandType.Text);
            Ope.SetOption(Decimals.PrisaVo3OptionNumber, NumericUpDownTE3OptionalNumber.Value);

            Ope.SetOption(Bools.PrisaVo3SaveActivitiesUsingStaticFile, this.CheckBoxTE3SaveActivitiesUsingStaticFile.Checked);
            Ope.SetOption(Strings.PrisaVo3SaveActivitiesStaticFileName, TextBoxTE3SaveActivitiesStaticFileName.Text);

            Ope.SetOption(Bools.BrowserSourceClearQueue, CheckBoxBrowserSourceClearQueue.Checked);
            Ope.SetOption(Strings.PrisaVo3CPManipulation, ComboBoxTE3CPManupilation.Text);
            Ope.SetOption(Strings.PrisaVo3CPTarget, TextBoxTE3CPTargetName.Text);
            Ope.SetOption(Strings.PrisaVo3TriggerManipulation, this.ComboBoxTE3TriggerManType.Text);
            Ope.SetOption(Strings.PrisaVo3Formula, this.TextBoxTE3CostModifier.Text);
            Ope.SetOption(Strings.PrisaVo3TriggerTarget, TextBoxTE3TriggerTarget.Text);
            Ope.SetOption(Strings.PrisaVo3SignalName, TextBoxTE3SendSignal.Text);

            Ope.SetOption(Strings.ReferralCardTargetId, TextBoxReferralTargetId.Text);
            Ope.SetOption(Strings.ReferralCardViewingOption, ComboBoxReferralCardViewingOption.Text);
            Ope.SetOption(Bools.ReferralCardProtectionAllowNoGameTitle, CheckBoxReferralAllowFromNoGame.Checked);
            Ope.SetOption(Bools.ReferralCardProtectionAllowNoStreamTitle, CheckBoxReferralAllowFromNoStreamTitle.Checked);
            Ope.SetOption(Decimals.ReferralCardAllowUserCreationDays, NumericUpDownReferralCreatedDayCheck.Value);
            Ope.SetOption(Strings.ReferralCardTextPosition, ComboBoxReferralCardTextPosition.Text);
            Ope.SetOption(Strings.ReferralCardDecorationMagic, TextBoxReferralCardDecorationMagic.Text);
            // A multiline TextBox returns "\r\n" line breaks. They are turned into "\n", so
            // "Hi\r\nthere" is stored as "Hi\nthere". Only this field is normalized this way.
            Ope.SetOption(Strings.ReferralCardMessage, this.TextBoxReferralTextMessage.Text.Replace("\r\n", "\n"));
            Ope.SetOption(Strings.ReferralCardTextColor, TextBoxReferralTextColor.Text);
            Ope.SetOption(Strings.ReferralCardTypeFace, TextBoxReferralFontFamily.Text);
            Ope.SetOption(Decimals.ReferralCardTextSize, NumericUpDownReferralFontSize.Value);
            Ope.SetOption(Strings.ReferralCardBackgroundColor, TextBoxReferralBackgroundColor.Text);
            Ope.SetOption(Bools.ReferralCardUsingSubAccount, CheckBoxReferralUsingSubAccount.Checked);
            Ope.SetOption(Strings.ReferralCardChatMessage, TextBoxReferralChatComment.Text);

            Ope.SetOption(Bools.StreamInfoChangeStreamTitle, CheckBoxStreamInfoChangeTitle.Checked);
            Ope.SetOption(Bools.StreamInfoChangeStreamCategory, CheckBoxStreamInfoChangeStreamCategory.Checked);
            Ope.SetOption(Bools.StreamInfoChangeStreamCategoryByName, CheckBoxStreamInfoChangeStreamCategoryByName.Checked);
            Ope.SetOption(Strings.StreamInfoStreamTitle, TextBoxStreamInfoStreamTitle.Text);
            Ope.SetOption(Strings.StreamInfoCategoryId, TextBoxStreamInfoCategoryID.Text);
            // The category name comes from a Label, so what is stored is whatever text the label
            // shows. The typed name is stored separately under StreamInfoCategoryNameRaw.
            Ope.SetOption(Strings.StreamInfoCategoryName, LabelStreamInfoCategoryLabel.Text);
            Ope.SetOption(Strings.StreamInfoCategoryNameRaw, TextBoxStreamInfoCategoryNameRaw.Text);
            Ope.SetOption(Strings.StreamInfoChatEmoteMode, ComboBoxStreamInfoChatSettingsEmoteMode.Text);
            Ope.SetOption(Strings.StreamInfoChatFollowerMode, ComboBoxStreamInfoChatSettingsFollowerMode.Text);
            Ope.SetOption(Strings.StreamInfoChatSlowMode, ComboBoxStreamInfoChatSettingsSlowMode.Text);
            Ope.SetOption(Strings.StreamInfoChatSubscriberMode, ComboBoxStreamInfoChatSettingsSubscriberMode.Text);
            Ope.SetOption(Strings.StreamInfoChatUniqueChatMode, ComboBoxStreamInfoChatSettingsUniqueChatMode.Text);

        }

        // ************************************************
        // ** (END)
        // ** This section is the functions to 
        // ** Read and Write Settings data
        // ************************************************




        // ************************************************
        // ** This section is the functions to 
        // ** control UIs
        // ************************************************


        /// <summary>
        /// Change the color of Save settings button
        /// </summary>
        /// <param name="bcolor">Background</param>
        /// <param name="fcolor">Foreground</param>
        private void SwitchSaveButtonColor(Color bcolor, Color fcolor)
        {
            // Only the button's colors change here. The caller chooses which pair marks a saved or
            // unsaved state.
            this.ButtonSave.BackColor = bcolor;
            this.ButtonSave.ForeColor = fcolor;
        }

        /// <summary>
        /// CheckBox: A selection to use an exec file for STDOUT.
        /// </summary>
        private void CheckBoxUsingExecFileForSTDOUT_CheckedChanged(object sender, EventArgs e)
        {
            // The logic lives in its own method so it can also run outside this event.
            SetAvailabilityFromSTDOUTCheck();
        }

        /// <summary>
        /// Change availability of UI control about STDOUT.
        /// </summary>
        private void SetAvailabilityFromSTDOUTCheck()
        {
            // When the STDOUT checkbox is unchecked, both STDOUT buttons are disabled and the five
            // path text boxes become read-only. They can be typed in only while it is checked.
            var availability = CheckBoxUsingExecFileForSTDOUT.Checked;
            ButtonExecFileForSTDOUT.Enabled = availability;
            ButtonSTDOUTArgs.Enabled = availability;
            TextBoxMediaPath.ReadOnly = !availability;
            TextBoxHTMLFile.ReadOnly = !availability;
            TextBoxExecFilePath.ReadOnly = !availability;
            TextBoxTE3SaveActivitiesStaticFileName.ReadOnly = !availability;
            TextBoxOBSScreenShotFile.ReadOnly = !availability;

            // An empty path is given exeDrive itself, so the comparison below is true. Otherwise
            // the first character is lowercased, so "D:\media\a.png" gives "d", and a relative
            // path such as "media\a.png" gives "m".
            var drv = TextBoxMediaPath.Text;
            if (string.IsNullOrEmpty(drv)) drv = exeDrive;
            else drv = drv.Substring(0, 1).ToLower();
            // The media box is recolored at once so its read-only look follows the checkbox.
            SetTextBoxBackColorAccordingToAvailability(TextBoxMediaPath, drv == exeDrive);
        }

        /// <summary>
        /// DEBUG code, whatever I lile. :)
        /// </summary>
        private void DEBUGLOG(string msg)
        {
            // System.Diagnostics.Debug.WriteLine is conditional on the DEBUG symbol, so in other
            // builds this call does nothing.
            System.Diagnostics.Debug.WriteLine(msg);
        }

        /// <summary>
        /// Change availability of TextBox on differrent disk from executable file.
        /// </summary>
        /// <param name="tb">TextBox Component</param>
        /// <param name="isSameDrive">if true, still editable</param>
        private void SetTextBoxBackColorAccordingToAvailability(TextBox tb, bool isSameDrive)
        {
            // On the same drive the box is Window-colored while editable (STDOUT checked) and
            // Control gray while read-only. On a different drive it is Plum either way, and
            // callers also pass false here to mark a path that failed the character checks.
            if (isSameDrive)
            {
                tb.BackColor = CheckBoxUsingExecFileForSTDOUT.Checked ?
                    SystemColors.Window : SystemColors.Control;
            }
            else tb.BackColor = Color.Plum;
        }

        /// <summary>
        /// Get relative URL from execution path to point requested path.
        /// </summary>
        /// <param name="path">requested path</param>
        /// <returns></returns>
        private string GetRelativePath(string path)
        {
            // The base URI is built from ExecPath.Path on every call. The result is the requested
            // path relative to that base; for a base of C:\app\ and a path of C:\app\media\a.png
            // it is media\a.png.
            var baseUri = new Uri(ExecPath.Path);
            Uri requestedUri;
            // Only absolute paths parse here. Relative text such as "media\a.png" returns an empty
            // string, and TextBoxMediaPath_TextChanged then skips the character checks.
            if (!Uri.TryCreate(path, UriKind.Absolute, out requestedUri)) return string.Empty;

            // MakeRelativeUri uses forward slashes, and they are turned back into Windows
            // separators.
            return (baseUri.MakeRelativeUri(requestedUri)).ToString().Replace('/', '\\');
        }


        /// <summary>
        /// When text of TextBox for main file path is changed, UI is changed. 
        /// </summary>
        private void TextBoxMediaPath_TextChanged(object sender, EventArgs e)
        {
            // Every edit recolors the box, checks the path for bad characters, updates the status
            // bar and refreshes the preview, so this runs for each typed character.
            var filepath = TextBoxMediaPath.Text;
            if (!string.IsNullOrEmpty(filepath))
            {
                // Only the first character is taken. For a rooted path like "C:\..." it is the
                // drive letter; a path starting with "\\" gives "\".
                var drv = filepath.Substring(0, 1).ToLower();
                SetTextBoxBackColorAccordingToAvailability(TextBoxMediaPath, drv == exeDrive);

                // The character checks run on the relative path, not on the full path that was
                // typed.
                var relativepath = GetRelativePath(filepath);

                if (!string.IsNullOrEmpty(relativepath))
                {
                    // SRankRegex is tested first, so a path that matches both patterns reports
                    // only the first message. Either match marks the box Plum by passing false.
                    if (SRankRegex.IsMatch(relativepath))
                    {
                        SetTextBoxBackColorAccordingToAvailability(TextBoxMediaPath, false);

                        // Only the characters matched by the same regex are listed after the
                        // localized prefix.
                        var dangerChars = ExtractDangerChars(relativepath, SRankRegex);
                        // StatusBarAlartUpdater is invoked directly with a null sender.
                        StatusBarAlartUpdater.Invoke(null, L13n.Tp("Operation Settings Control PrisaVo", "Fatal characters appeared in file path for OBS: ") + dangerChars);
                    }
                    else if (ABCRankRegex.IsMatch(relativepath))
                    {
                        SetTextBoxBackColorAccordingToAvailability(TextBoxMediaPath, false);
                        
                        var dangerChars = ExtractDangerChars(relativepath, ABCRankRegex);
                        StatusBarAlartUpdater.Invoke(null, L13n.Tp("Operation Settings Control PrisaVo", "Problem characters appeared in file path for OBS: ") + dangerChars);
                    }
                    else
                    {
                        // A clean relative path clears the alert. When the path is not absolute,
                        // none of these branches runs and the status text stays as it was.
                        StatusBarAlartUpdater.Invoke(null, "");
                    }
                }
            }
            else
            {
                // An empty path clears the alert and is colored as if it were on the same drive.
                StatusBarAlartUpdater.Invoke(null, "");
                SetTextBoxBackColorAccordingToAvailability(TextBoxMediaPath, true);
            }

            // The preview refreshes even when the path is empty or missing; SetPreviewArea then
            // just hides all three preview controls.
            SetPreviewArea();
        }

        /// <summary>
        /// Button: to select for media
        /// </summary>
        private void ButtonSelectMedia_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog. Its filter comes from
            // FileExtension.AvailableFile.Exts.
            using (OpenFileDialog ofd = new OpenFileDialog()
            {
                RestoreDirectory = true,
                Multiselect = false,
                Filter = TE3BaseLibraries.FileExtension.AvailableFile.Exts
            })
            {
                // The dialog opens at the current file only if that file exists. Path.GetFullPath
                // resolves a relative path against the process's working directory.
                var filepath = TextBoxMediaPath.Text;
                if (!string.IsNullOrEmpty(filepath))
                {
                    if (File.Exists(filepath))
                    {
                        var fp = Path.GetFullPath(filepath);
                        var dn = Path.GetDirectoryName(fp);
                        if (Directory.Exists(dn))
                        {
                            ofd.InitialDirectory = dn;
                        }
                        ofd.FileName = Path.GetFileName(fp);
                    }
                }

                // Only OK changes the path. Setting Text raises TextBoxMediaPath_TextChanged,
                // which recolors the box and refreshes the preview.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    TextBoxMediaPath.Text = ofd.FileName;
                }

            }
        }

        /// <summary>
        /// Button: to open dialog for media style 
        /// </summary>
        private void ButtonMediaStyleMagic_Click(object sender, EventArgs e)
        {
            // The dialog receives root and the current style text. After the modal dialog closes,
            // the text is replaced and the save button turned red only if its saved flag is true.
            using (var msp = new TextDecorationGenerator(root, TextBoxMediaStyle.Text))
            {
                msp.ShowDialog();
                if (msp.saved)
                {
                    TextBoxMediaStyle.Text = msp.rawText;
                    SaveButton2Red(null, null);
                }
            }
        }

        /// <summary>
        /// Set preview of selected media.
        /// </summary>
        private void SetPreviewArea()
        {
            // The preview is picked by lowercased extension, so "A.PNG" is handled as ".png". Only
            // files that exist are previewed.
            var filepath = TextBoxMediaPath.Text;
            if (!string.IsNullOrEmpty(filepath) && File.Exists(filepath))
            {
                var extension = Path.GetExtension(filepath).ToLower();

                switch (extension)
                {
                    // For audio, any previous image is disposed. The start and stop buttons are
                    // then shown in TableLayoutPanelAudioPreview, and both the picture box and the
                    // player are hidden.
                    case ".mp3":
                    case ".wav":
                    case ".ogg":
                        {
                            // Prepare Media Player
                            if (PictureBoxImagePreview.Image != null)
                            {
                                PictureBoxImagePreview.Visible = false;
                                PictureBoxImagePreview.Image.Dispose();
                                PictureBoxImagePreview.Image = null;
                            }

                            // autoStart is turned off before the buttons that drive AxWMP are set
                            // up.
                            AxWMP.settings.autoStart = false;

                            // The buttons are created on the first audio preview only. Later calls
                            // just change the start button's FilePath, so the table cells never
                            // get a second button.
                            if (this.AudioPreviewStartButton == null)
                            {
                                this.AudioPreviewStartButton = new ButtonWithAudioFilePath(filepath, "Audio Preview", AxWMP);
                                AudioPreviewStartButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                                TableLayoutPanelAudioPreview.Controls.Add(AudioPreviewStartButton, 0, 0);
                            }
                            else AudioPreviewStartButton.FilePath = filepath;

                            if (this.AudioPreviewStopButton == null)
                            {
                                AudioPreviewStopButton = new ButtonWithAudioStop("Stop", AxWMP);
                                TableLayoutPanelAudioPreview.Controls.Add(AudioPreviewStopButton, 1, 0);
                            }

                            this.TableLayoutPanelAudioPreview.Dock = DockStyle.Fill;
                            this.AxWMP.Visible = false;
                            this.PictureBoxImagePreview.Visible = false;
                            this.TableLayoutPanelAudioPreview.Visible = true;
                        }
                        break;
                    // For images, the previous image is disposed first. Image.FromFile keeps the
                    // file locked until its image is disposed, so this also frees the old file.
                    case ".jpg":
                    case ".png":
                    case ".gif":
                    case ".jpeg":
                        {
                            if (PictureBoxImagePreview.Image != null)
                            {
                                PictureBoxImagePreview.Visible = false;
                                PictureBoxImagePreview.Image.Dispose();
                                PictureBoxImagePreview.Image = null;
                            }
                            try
                            {
                                // The file is checked again inside the try block, right before
                                // loading.
                                if (File.Exists(filepath))
                                {
                                    PictureBoxImagePreview.Image = Image.FromFile(filepath);

                                    // zoomRate starts at 1 and can only go down, so small images
                                    // are never enlarged. The smaller of the width and height
                                    // ratios is used. For a 1600x900 image in a 400x300 panel the
                                    // ratios are 0.25 and 0.333, so 0.25 is kept and the box
                                    // becomes 400x225.
                                    var zoomRate = 1.0;

                                    if (PictureBoxImagePreview.Image.Width > PanelMediaPreview.Width)
                                    {
                                        double tryzoom = (double)PanelMediaPreview.Width / (double)PictureBoxImagePreview.Image.Width;
                                        if (tryzoom < zoomRate) zoomRate = tryzoom;
                                    }

                                    if (PictureBoxImagePreview.Image.Height > PanelMediaPreview.Height)
                                    {
                                        double tryzoom = (double)PanelMediaPreview.Height / (double)PictureBoxImagePreview.Image.Height;
                                        if (tryzoom < zoomRate) zoomRate = tryzoom;
                                    }

                                    PictureBoxImagePreview.Width = (int)(PictureBoxImagePreview.Image.Width * zoomRate);
                                    PictureBoxImagePreview.Height = (int)(PictureBoxImagePreview.Image.Height * zoomRate);

                                    // This centers the box. With the numbers above, Top = (300 -
                                    // 225) / 2 = 37 and Left = 0.
                                    PictureBoxImagePreview.Top = (PanelMediaPreview.Height - PictureBoxImagePreview.Height) / 2;
                                    PictureBoxImagePreview.Left = (PanelMediaPreview.Width - PictureBoxImagePreview.Width) / 2;

                                    // With Dock Fill the picture box fills the panel, and Zoom
                                    // mode scales the image inside it while keeping its aspect
                                    // ratio.
                                    PictureBoxImagePreview.SizeMode = PictureBoxSizeMode.Zoom;
                                    PictureBoxImagePreview.Dock = DockStyle.Fill;
                                    PictureBoxImagePreview.Visible = true;
                                }
                            }
                            catch (Exception se)
                            {
                                // Any load failure, such as a file that is not a valid image,
                                // shows the exception's stack trace in a message box. The audio
                                // panel and player are still hidden afterwards.
                                System.Windows.Forms.MessageBox.Show(se.StackTrace);
                            }

                            this.TableLayoutPanelAudioPreview.Visible = false;
                            this.AxWMP.Visible = false;
                        }
                        break;
                    // For video, any image is disposed. The player is closed before the new URL is
                    // set, and with autoStart off the file loads without playing.
                    case ".mp4":
                    case ".mpeg":
                    case ".webm":
                        {
                            // Prepare Image
                            if (PictureBoxImagePreview.Image != null)
                            {
                                PictureBoxImagePreview.Visible = false;
                                PictureBoxImagePreview.Image.Dispose();
                                PictureBoxImagePreview.Image = null;
                            }

                            AxWMP.close();
                            AxWMP.settings.autoStart = false;
                            AxWMP.URL = filepath;

                            this.TableLayoutPanelAudioPreview.Visible = false;
                            this.PictureBoxImagePreview.Visible = false;
                            this.AxWMP.Visible = true;
                            this.AxWMP.Dock = DockStyle.Fill;
                        }
                        break;
                    // Any other existing file clears the image and hides all three preview
                    // controls.
                    default:
                        this.PictureBoxImagePreview.Visible = false;
                        if (PictureBoxImagePreview.Image != null)
                        {
                            PictureBoxImagePreview.Image.Dispose();
                            PictureBoxImagePreview.Image = null;
                        }
                        this.TableLayoutPanelAudioPreview.Visible = false;
                        this.AxWMP.Visible = false;
                        break;
                }
            }
            else
            {
                // A missing or empty path hides all three preview controls.
                this.PictureBoxImagePreview.Visible = false;
                this.TableLayoutPanelAudioPreview.Visible = false;
                this.AxWMP.Visible = false;
            }
        }

        /// <summary>
        /// Release resources about Images and Videos.
        /// </summary>
        public void ReleaseImageAndVideoResource()
        {
            // This runs when the control is torn down: the image is released, the player is
            // emptied and closed, then disposed. AxWMP must not be used after this, so
            // SetPreviewArea cannot run again on this instance.
            if (PictureBoxImagePreview.Image != null)
            {
                PictureBoxImagePreview.Image.Dispose();
                PictureBoxImagePreview.Image = null;
            }
            AxWMP.URL = "";
            AxWMP.close();
            AxWMP.Dispose();
        }

        /// <summary>
        /// A reflector from UI of this editor to either of internal Ope (OperationElementExt) instance's TargetType.
        /// </summary>
        private void SetTTypeFromEditor()
        {
            // The cases map tab positions to target types. Reordering, inserting or removing tab
            // pages must be mirrored here. Any index outside 0 to 16 saves the action as Void.
            switch (TabControlMain.SelectedIndex)
            {
                // For example, the tab at index 5 saves TargetType.TwitchCommand.
                // TabControlMain_SelectedIndexChanged picks its status text using the same index
                // order.
                case 0: Ope.TType = TargetType.MediaFile; break;
                case 1: Ope.TType = TargetType.HTML; break;
                case 2: Ope.TType = TargetType.URL; break;
                case 3: Ope.TType = TargetType.Text; break;
                case 4: Ope.TType = TargetType.TwitchChat; break;
                case 5: Ope.TType = TargetType.TwitchCommand; break;
                case 6: Ope.TType = TargetType.TwitchVideo; break;
                case 7: Ope.TType = TargetType.ExecFile; break;
                case 8: Ope.TType = TargetType.OBSOperation; break;
                case 9: Ope.TType = TargetType.SLOBSOperation; break;
                case 10: Ope.TType = TargetType.VTubeStudio; break;
                case 11: Ope.TType = TargetType.AnimazeHotKey; break;
                case 12: Ope.TType = TargetType.ProcessSendKeys; break;
                case 13: Ope.TType = TargetType.BoyomiChan; break;
                case 14: Ope.TType = TargetType.PrisaVoOperation; break;
                case 15: Ope.TType = TargetType.Referral; break;
                case 16: Ope.TType = TargetType.StreamInfo; break;
                default: Ope.TType = TargetType.Void; break;
            }
        }

        /// <summary>
        /// Button: to Select HTML file.
        /// </summary>
        private void ButtonSelectHTMLFile_Click(object sender, EventArgs e)
        {
            // The HTML picker opens at the current file in the same way as the media picker, but
            // with a fixed HTML filter.
            using (OpenFileDialog ofd = new OpenFileDialog()
            {
                RestoreDirectory = true,
                Multiselect = false,
                Filter = "HTML|*.html;*.htm",
            })
            {
                var filepath = TextBoxHTMLFile.Text;
                if (!string.IsNullOrEmpty(filepath))
                {
                    if (File.Exists(filepath))
                    {
                        var fp = Path.GetFullPath(filepath);
                        var dn = Path.GetDirectoryName(fp);
                        if (Directory.Exists(dn))
                        {
                            ofd.InitialDirectory = dn;
                        }
                        ofd.FileName = Path.GetFileName(fp);
                    }
                }

                // Only OK writes the chosen file into TextBoxHTMLFile; cancelling keeps the
                // current text.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    TextBoxHTMLFile.Text = ofd.FileName;
                }

            }
        }

        /// <summary>
        /// Tab Control: select event
        /// </summary>
        private void TabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Need save
            this.SaveButton2Red(null, null);

            // Any tab change marks the settings as unsaved first. Each index 0 to 16 posts its own
            // localized text, and any other index changes nothing. The ?.Invoke call skips when no
            // handler is attached.
            switch (TabControlMain.SelectedIndex)
            {
                case 0: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Append a media on the browser source of streaming software.")); return;
                case 1: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Append a local HTML file on the browser source of streaming software.")); return;
                case 2: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Append a Web site on the browser source of streaming software.")); return;
                case 3: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Append text on the browser source of streaming software.")); return;
                case 4: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Send a message to twitch chat.")); return;
                case 5: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Send a command to twitch server.")); return;
                case 6: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Append a twitch video on the browser source of streaming software.")); return;
                case 7: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Do a executable file.")); return;
                case 8: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Send a command to your OBS.")); return;
                case 9: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Send a command to your StreamLabsDesktop.")); return;
                case 10: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Send a command to your VTube Studio.")); return;
                case 11: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Send a hotkey to your Animaze.")); return;
                case 12: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Send a keystroke to the active window.")); return;
                case 13: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Send a command to your BouyomiChan.")); return;
                case 14: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Edit the status of PrisaVo3.")); return;
                case 15: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Append a referral card on the browser source of your streaming software. Special variable '%gametitle%' can be used.")); return;
                // Only the stream info tab also runs StreamInfoLabelSwitcher when it is selected.
                case 16: StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Update Stream Info: Title / Category")); StreamInfoLabelSwitcher(); return;
            }
        }

        /// <summary>
        /// Button: to Select Executable file for STDOUT.
        /// </summary>
        private void ButtonExecFileForSTDOUT_Click(object sender, EventArgs e)
        {
            // The chosen path is written straight to Ope.ExecPathForSTDOUT. Cancelling keeps the
            // old path, and the label is refreshed either way.
            using (OpenFileDialog ofd = new OpenFileDialog() { RestoreDirectory = true, Multiselect = false, Filter = "Exec|*.exe;*.com;*.bat" })
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    Ope.ExecPathForSTDOUT = ofd.FileName;
                }
            }

            SetLabelSTDOUTFileName();
        }

        /// <summary>
        /// Button: to edit arguments for the Executable file for STDOUT.
        /// </summary>
        private void ButtonSTDOUTArgs_Click(object sender, EventArgs e)
        {
            // The form starts with the current arguments. Whatever isaf.Args holds after the form
            // closes is stored, without checking the dialog result.
            using (InputSTDOUTArgForm isaf = new InputSTDOUTArgForm(Ope.ExecSTDOUTArgs))
            {
                isaf.StartPosition = FormStartPosition.CenterParent;
                isaf.ShowDialog();
                Ope.ExecSTDOUTArgs = isaf.Args;
                SetLabelSTDOUTFileName();
            }
        }

        /// <summary>
        /// Set Label UI about selected Executable file and Arguments.
        /// </summary>
        private void SetLabelSTDOUTFileName()
        {
            // With no executable path the label is blank and the arguments are not shown.
            if (string.IsNullOrEmpty(Ope.ExecPathForSTDOUT))
            {
                LabelExecFileForSTDOUT.Text = "";
            }
            else
            {
                // Arguments that contain a space are wrapped in quotes. For a path of C:\t\a.exe
                // with arguments "-f" and "my file", the label reads: File: C:\t\a.exe / -f "my
                // file".
                LabelExecFileForSTDOUT.Text = "File: " + Ope.ExecPathForSTDOUT + " / " + string.Join(" ", Ope.ExecSTDOUTArgs.Select((x) => x.Contains(' ') ? "\"" + x + "\"" : x));
            }
        }
    }
}
