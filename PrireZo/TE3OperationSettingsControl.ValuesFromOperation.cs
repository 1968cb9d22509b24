/*
 * Loads one operation's stored options into the settings controls, picks the tab that matches its
 * target type, and writes the controls back when a save button is pressed. SetRoot must run before
 * SetValueFromOpe, because the loader reads the HideFilePath flag from root.Settings to mask every
 * path box. SetValueFromOpe and SetTabPageFromTType read the shared Ope object. Both button
 * handlers first run SaveSettingsToOpe, then recolor the save button, log Ope's serialized form
 * and raise SaveButtonPressed. The preview button also passes the updated Ope to butler for a test
 * run.
 */
using System;
using System.Linq;
using System.Drawing;
using ProcessOperator = BriroVia.ProcessOperator;


using TE3BaseLibraries;
using TE3BaseLibraries.Enums;
using TE3BaseLibraries.Enums.Ope;

namespace PrireZo
{
    public partial class TE3OperationSettingsControl : System.Windows.Forms.UserControl
    {
        public void SetRoot(TE3RootSettings _rt)
        {
            // The root is kept before the palette is read so later loads can use its settings even
            // if the palette parse fails.
            root = _rt;
            string colorsettings = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Strings.ColorPalette);
            // A null or empty palette setting leaves customcolor as it was.
            if (!string.IsNullOrEmpty(colorsettings))
            {
                try
                {
                    // A value such as "10,20,30" becomes {10, 20, 30}. ToArray forces every piece
                    // to parse here, so an entry like "10,x" throws before the assignment and
                    // customcolor keeps its previous array.
                    customcolor = colorsettings.Split(',').Select(x => int.Parse(x)).ToArray();
                }
                catch (Exception e)
                {
                    // A parse failure is only written to the console; the control goes on without
                    // the new palette.
                    Console.WriteLine(e.Message);
                }
            }
        }

        /// <summary>
        /// Every value goes straight from Ope into its control. Nullable decimals fall back to
        /// fixed defaults with ??, so an option that was never set still gives the NumericUpDown a
        /// value.
        /// </summary>
        private void SetValueFromOpe()
        {
            SetLabelSTDOUTFileName();
            // The STDOUT label is refreshed before the checkbox is set from Ope.UsingExecSTDOUT.
            CheckBoxUsingExecFileForSTDOUT.Checked = Ope.UsingExecSTDOUT;

            TextBoxMediaPath.Text = Ope.GetOption(Strings.MediaFilePath);
            TextBoxMediaStyle.Text = Ope.GetOption(Strings.MediaStyleMagic);
            // Path boxes are masked like password fields whenever the root's HideFilePath setting
            // is on.
            TextBoxMediaPath.UseSystemPasswordChar = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Bools.HideFilePath);

            var hPath = Ope.GetOption(Strings.HTMLFilePath);
            var hArgs = Ope.GetOption(Strings.HTMLFileArgs);
            TextBoxHTMLFile.Text = hPath;
            TextBoxHTMLFile.UseSystemPasswordChar = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Bools.HideFilePath);
            TextBoxHTMLArgs.Text = hArgs;

            TextBoxURL.Text = Ope.GetOption(Strings.URLPath);
            CheckBoxUrlWithinTanu.Checked = Ope.GetOption(Bools.URLInternalExec);
            // Setting Checked raises CheckedChanged only when the value actually changes, so the
            // handler is called directly to apply the loaded state even when it is unchanged.
            CheckBoxUrlWithinTanu_CheckedChanged(null, null);
            // Line breaks are normalized to CRLF for the multiline box. "\r\n" is folded first so
            // it doesn't become two breaks: "a\rb\nc\r\nd" becomes "a\r\nb\r\nc\r\nd".
            TextBoxURLArgs.Text = Ope.GetOption(Strings.URLArgs).Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
            

            var txv = Ope.GetOption(Strings.TextValue);
            var tst = Ope.GetOption(Strings.TextStyle);
            // The same three-step normalization as the URL arguments, so lone CR, lone LF and CRLF
            // all display as one break.
            TextBoxTextValue.Text = txv.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
            TextBoxTextStyle.Text = tst;

            var chat = Ope.GetOption(Strings.ChatMessage);
            var sub = Ope.GetOption(Bools.UsingSubAccount);
            TextBoxChatMessage.Text = chat;
            CheckBoxUsingSubAccount.Checked = sub;

            var twt = Ope.GetOption(Strings.TwitchCommandTargetID);
            var twn = Ope.GetOption(Decimals.TwitchCommandOptionalNumber);
            var twor = Ope.GetOption(Strings.TwitchCommandMessage);
            TextBoxTwitchCommandTarget.Text = twt;
            // Falls back to 60 when the option was never stored.
            NumericUpDownTwitchCommandOptionalNumber.Value = twn ?? 60;
            TextBoxTwitchCommandOptionalText.Text = twor;
            CheckBoxTwitchCommandCPRStatusByUserLogin.Checked = Ope.GetOption(Bools.TwitchCommandTargetOptionSearchByUserLoginId);
            TextBoxTwitchCommandTargetOption.Text = Ope.GetOption(Strings.TwitchCommandTargetOption); 
            var twrl = Ope.GetOption(Strings.TwitchVideoRawUrl);
            var twvg = Ope.GetOption(Strings.TwitchVideoTargetID);
            var twdr = Ope.GetOption(Decimals.TwitchVideoDuration);
            var clipDays = Ope.GetOption(Decimals.TwitchVideoOptionalNumber);
            TextBoxTwitchRawURL.Text = twrl;
            TextBoxTwitchVideoTargetID.Text = twvg;
            // An unset duration shows 10 and an unset optional number shows 60.
            NumericUpDownTwitchVideoDuration.Value = twdr ?? 10;
            NumericUpDownTwitchVideoOptionalNumber.Value = clipDays ?? 60;
            CheckBoxTwitchVideoTryRawClipURL.Checked = Ope.GetOption(Bools.TwitchVideoTryRawClipURL);

            var pfp = Ope.GetOption(Strings.ExecFilePath);
            // The argument string is stored as a JSON string list. For example, ["-v","my file"]
            // is shown as -v "my file", because an element containing a space is wrapped in
            // quotes.
            var pfa = Ope.GetOption(Strings.ExecArg);
            TextBoxExecFilePath.Text = pfp;
            TextBoxExecFilePath.UseSystemPasswordChar = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Bools.HideFilePath);
            // Shown as the argument editor shows the JSON list it saves; any other value as it is.
            try { TextBoxExecArgs.Text = string.Join(" ", System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.List<string>>(pfa, jsDeOpt).Select(x => x.Contains(' ') ? "\"" + x + "\"" : x)); }
            catch { TextBoxExecArgs.Text = pfa; }

            var obst = Ope.GetOption(Strings.OBSCommandTarget);
            var obso = Ope.GetOption(Strings.OBSCommandOption);
            var obsh = Ope.GetOption(Strings.OBSHotKeyModifier);
            TextBoxOBSCommandTarget.Text = obst;
            TextBoxOBSCommandOption.Text = obso;
            // The modifier boxes are cleared first, then set from the stored flags.
            CheckBoxOBSHotKeyModShift.Checked = CheckBoxOBSHotKeyModAlt.Checked = CheckBoxOBSHotKeyModCtrl.Checked = false;
            // Case-insensitive parse. A comma-separated value such as "shift, control" combines
            // both flags. If the parse fails, all three boxes stay cleared from the line above.
            if(Enum.TryParse(obsh, true,out BriroVia.OBSWS5.Keys.KeyModifiers khb))
            {
                // Each flag is tested on its own, so any combination of Shift, Alt and Control
                // checks the matching boxes.
                if(khb.HasFlag(BriroVia.OBSWS5.Keys.KeyModifiers.Shift))
                {
                    CheckBoxOBSHotKeyModShift.Checked = true;
                }
                if(khb.HasFlag(BriroVia.OBSWS5.Keys.KeyModifiers.Alt))
                {
                    CheckBoxOBSHotKeyModAlt.Checked = true;
                }
                if(khb.HasFlag(BriroVia.OBSWS5.Keys.KeyModifiers.Control))
                {
                    CheckBoxOBSHotKeyModCtrl.Checked = true;
                }
            }

            TextBoxSLOBSCommandTarget.Text = Ope.GetOption(Strings.SLOBSCommandTarget);

            var vtst = Ope.GetOption(Strings.VTSCommandTarget);
            var vths = Ope.GetOption(Strings.VTSHotkeyName);
            TextBoxVTSCommandTarget.Text = vtst;
            TextBoxVTSHotKey.Text = vths;

            // Screenshot width and height default to 100 each when unset.
            var ssw = Ope.GetOption(Decimals.OBSScreenShotWidth) ?? 100;
            var ssh = Ope.GetOption(Decimals.OBSScreenShotHeight) ?? 100;
            var ssn = Ope.GetOption(Bools.OBSScreenShotUsingStaticFile);
            var ssf = Ope.GetOption(Strings.OBSScreenShotSaveFile);
            NumericUpDownOBSScreenShotWidth.Value = ssw;
            NumericUpDownOBSScreenShotHeight.Value = ssh;
            CheckBoxSaveScreenShotStaticFile.Checked = ssn;
            TextBoxOBSScreenShotFile.Text = ssf;
            TextBoxOBSScreenShotFile.UseSystemPasswordChar = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Bools.HideFilePath);
            // An unset switch-back timer shows 60000.
            NumericUpDownOBSSwitchBackTimer.Value = Ope.GetOption(Decimals.OBSSwitchBackTimer) ?? 60000;

            var atsh = Ope.GetOption(Strings.AnimazeKeyModifier);
            // The same OptionalKeys flags serve both the Animaze hotkey and the send-key
            // modifiers; like the broadcast-software hotkey, the boxes are cleared first.
            CheckBoxAnimazeHotKeyShift.Checked = CheckBoxAnimazeHotKeyAlt.Checked = CheckBoxAnimazeHotKeyCtrl.Checked = false;
            // Parsed the same way as the broadcast-software modifiers; an unparseable value leaves
            // all three Animaze boxes unchecked.
            if (Enum.TryParse(atsh, true, out ProcessOperator.OptionalKeys ah))
            {
                if (ah.HasFlag(ProcessOperator.OptionalKeys.Shift))
                {
                    CheckBoxAnimazeHotKeyShift.Checked = true;
                }
                if (ah.HasFlag(ProcessOperator.OptionalKeys.Alt))
                {
                    CheckBoxAnimazeHotKeyAlt.Checked = true;
                }
                if (ah.HasFlag(ProcessOperator.OptionalKeys.Ctrl))
                {
                    CheckBoxAnimazeHotKeyCtrl.Checked = true;
                }
            }

            var sktg = Ope.GetOption(Strings.ProcessSendKeyMainKey);
            var skts = Ope.GetOption(Strings.ProcessSendKeyOptionalKey);
            TextBoxSendKeyMainKey.Text = sktg;
            // Cleared before parsing, so flags left over from a previously loaded operation cannot
            // remain checked.
            CheckBoxSendKeyShift.Checked = CheckBoxSendKeyAlt.Checked = CheckBoxSendKeyCtrl.Checked = false;
            if (Enum.TryParse(skts, true, out ProcessOperator.OptionalKeys sk))
            {
                if (sk.HasFlag(ProcessOperator.OptionalKeys.Shift))
                {
                    CheckBoxSendKeyShift.Checked = true;
                }
                if (sk.HasFlag(ProcessOperator.OptionalKeys.Alt))
                {
                    CheckBoxSendKeyAlt.Checked = true;
                }
                if (sk.HasFlag(ProcessOperator.OptionalKeys.Ctrl))
                {
                    CheckBoxSendKeyCtrl.Checked = true;
                }
            }

            var bmsg = Ope.GetOption(Strings.BouyomiMessage);
            var bspd = Ope.GetOption(Decimals.BouyomiSpeed);
            var btne = Ope.GetOption(Decimals.BouyomiTone);
            var bvol = Ope.GetOption(Decimals.BouyomiVolume);
            TextBoxBouyomiMessage.Text = bmsg;
            // Speed, tone and volume show -1 when unset, so each of these NumericUpDowns needs a
            // Minimum of -1 or lower; otherwise setting Value throws ArgumentOutOfRangeException.
            NumericUpDownBouyomiSpeed.Value = bspd ?? -1;
            NumericUpDownBouyomiTone.Value = btne ?? -1;
            NumericUpDownBouyomiVolume.Value = bvol ?? -1;

            // The optional number defaults to 60 when unset.
            NumericUpDownTE3OptionalNumber.Value = Ope.GetOption(Decimals.PrisaVo3OptionNumber) ?? 60;
            CheckBoxTE3SaveActivitiesUsingStaticFile.Checked = Ope.GetOption(Bools.PrisaVo3SaveActivitiesUsingStaticFile);
            TextBoxTE3SaveActivitiesStaticFileName.Text = Ope.GetOption(Strings.PrisaVo3SaveActivitiesStaticFileName);
            TextBoxTE3SaveActivitiesStaticFileName.UseSystemPasswordChar = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Bools.HideFilePath);
            CheckBoxBrowserSourceClearQueue.Checked = Ope.GetOption(Bools.BrowserSourceClearQueue);
            TextBoxTE3CPTargetName.Text = Ope.GetOption(Strings.PrisaVo3CPTarget);
            TextBoxTE3CostModifier.Text = Ope.GetOption(Strings.PrisaVo3Formula);
            TextBoxTE3TriggerTarget.Text = Ope.GetOption(Strings.PrisaVo3TriggerTarget);
            TextBoxTE3SendSignal.Text = Ope.GetOption(Strings.PrisaVo3SignalName);

            var rfrt = Ope.GetOption(Strings.ReferralCardTargetId);
            var creationDays = Ope.GetOption(Decimals.ReferralCardAllowUserCreationDays);
            // Only bare LF is expanded here: "a\nb" becomes "a\r\nb".
            var rftt = Ope.GetOption(Strings.ReferralCardMessage).Replace("\n", "\r\n");
            var rfdt = Ope.GetOption(Strings.ReferralCardDecorationMagic);
            var rftc = Ope.GetOption(Strings.ReferralCardTextColor);
            var rftf = Ope.GetOption(Strings.ReferralCardTypeFace);
            var rffs = Ope.GetOption(Decimals.ReferralCardTextSize);
            var rfbc = Ope.GetOption(Strings.ReferralCardBackgroundColor);
            var rfus = Ope.GetOption(Bools.ReferralCardUsingSubAccount);
            var rfct = Ope.GetOption(Strings.ReferralCardChatMessage);
            TextBoxReferralTargetId.Text = rfrt;
            CheckBoxReferralAllowFromNoGame.Checked = Ope.GetOption(Bools.ReferralCardProtectionAllowNoGameTitle);
            CheckBoxReferralAllowFromNoStreamTitle.Checked = Ope.GetOption(Bools.ReferralCardProtectionAllowNoStreamTitle);
            // The account-creation day check defaults to 60 when unset.
            NumericUpDownReferralCreatedDayCheck.Value = creationDays ?? 60;
            TextBoxReferralCardDecorationMagic.Text = rfdt;
            TextBoxReferralTextMessage.Text = rftt;
            TextBoxReferralTextColor.Text = rftc;
            TextBoxReferralFontFamily.Text = rftf;
            // Font size defaults to 36 when unset.
            NumericUpDownReferralFontSize.Value = rffs ?? 36;
            TextBoxReferralBackgroundColor.Text = rfbc;
            CheckBoxReferralUsingSubAccount.Checked = rfus;
            TextBoxReferralChatComment.Text = rfct;

            CheckBoxStreamInfoChangeTitle.Checked = Ope.GetOption(Bools.StreamInfoChangeStreamTitle);
            CheckBoxStreamInfoChangeStreamCategory.Checked = Ope.GetOption(Bools.StreamInfoChangeStreamCategory);
            CheckBoxStreamInfoChangeStreamCategoryByName.Checked = Ope.GetOption(Bools.StreamInfoChangeStreamCategoryByName);
            TextBoxStreamInfoStreamTitle.Text = Ope.GetOption(Strings.StreamInfoStreamTitle);
            TextBoxStreamInfoCategoryID.Text = Ope.GetOption(Strings.StreamInfoCategoryId);
            // The category name is shown in a label, not an editable box.
            LabelStreamInfoCategoryLabel.Text = Ope.GetOption(Strings.StreamInfoCategoryName);
            TextBoxStreamInfoCategoryNameRaw.Text = Ope.GetOption(Strings.StreamInfoCategoryNameRaw);
        }
        /// <summary>
        /// Maps Ope.TType to a tab index from 0 to 16, so the designer's tab order must match these
        /// numbers. Any type not listed falls back to tab 0, the same tab as MediaFile.
        /// </summary>
        private void SetTabPageFromTType()
        {
            switch (Ope.TType)
            {
                case TargetType.MediaFile:
                    TabControlMain.SelectedIndex = 0;
                    break;
                case TargetType.HTML:
                    TabControlMain.SelectedIndex = 1;
                    break;
                case TargetType.URL:
                    TabControlMain.SelectedIndex = 2;
                    break;
                case TargetType.Text:
                    TabControlMain.SelectedIndex = 3;
                    break;
                case TargetType.TwitchChat:
                    TabControlMain.SelectedIndex = 4;
                    break;
                case TargetType.TwitchCommand:
                    TabControlMain.SelectedIndex = 5;
                    break;
                case TargetType.TwitchVideo:
                    TabControlMain.SelectedIndex = 6;
                    break;
                case TargetType.ExecFile:
                    TabControlMain.SelectedIndex = 7;
                    break;
                case TargetType.OBSOperation:
                    TabControlMain.SelectedIndex = 8;
                    break;
                case TargetType.SLOBSOperation:
                    TabControlMain.SelectedIndex = 9;
                    break;
                case TargetType.VTubeStudio:
                    TabControlMain.SelectedIndex = 10;
                    break;
                case TargetType.AnimazeHotKey:
                    TabControlMain.SelectedIndex = 11;
                    break;
                case TargetType.ProcessSendKeys:
                    TabControlMain.SelectedIndex = 12;
                    break;
                case TargetType.BoyomiChan:
                    TabControlMain.SelectedIndex = 13;
                    break;
                case TargetType.PrisaVoOperation:
                    TabControlMain.SelectedIndex = 14;
                    break;
                case TargetType.Referral:
                    TabControlMain.SelectedIndex = 15;
                    break;
                case TargetType.StreamInfo:
                    TabControlMain.SelectedIndex = 16;
                    break;
                default:
                    TabControlMain.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Controls are written into Ope first, so the debug log and any SaveButtonPressed
        /// subscriber see the edited values rather than the old ones.
        /// </summary>
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            SaveSettingsToOpe();

            // Invoke runs SwitchSaveButtonColor synchronously on the control's UI thread, with
            // Color.Azure and SystemColors.ControlText as arguments.
            this.Invoke(new SaveButtonColorHandler(SwitchSaveButtonColor), Color.Azure, SystemColors.ControlText);

            // With a null Ope, the null-conditional passes null to DEBUGLOG instead of throwing.
            DEBUGLOG(Ope?.GetSerializedWithoutTranslation());

            // Raised last and only when someone subscribed, after saving, recoloring and logging
            // are done.
            SaveButtonPressed?.Invoke(this, e);
        }

        /// <summary>
        /// Follows the same steps as ButtonSave_Click, plus a test run of the operation between
        /// logging and raising the event.
        /// </summary>
        private void ButtonSaveAndPreview_Click(object sender, EventArgs e)
        {
            SaveSettingsToOpe();

            this.Invoke(new SaveButtonColorHandler(SwitchSaveButtonColor), Color.Azure, SystemColors.ControlText);

            DEBUGLOG(Ope?.GetSerializedWithoutTranslation());

            // The test gets Ope after SaveSettingsToOpe, so the preview uses the values currently
            // in the controls.
            butler.DoOperationTest(Ope);

            // Subscribers are notified only after DoOperationTest returns.
            SaveButtonPressed?.Invoke(this, e);
        }
    }
}
