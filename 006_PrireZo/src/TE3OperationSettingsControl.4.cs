using System;
using System.Linq;
using System.Drawing;


using TE3BaseLibraries;
using TE3BaseLibraries.Enums;
using TE3BaseLibraries.Enums.Ope;

namespace PrireZo
{
    public partial class TE3OperationSettingsControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Keeps the root settings for later use by the loaders and reads back the last picked
        /// custom colours, stored as comma-separated integers.
        /// </summary>
        public void SetRoot(TE3RootSettings _rt)
        {
            root = _rt;
            string colorsettings = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Strings.SystemLastPickedColor);
            if (!string.IsNullOrEmpty(colorsettings))
            {
                try
                {
                    // Any non-numeric part makes int.Parse throw; customcolor is then left as it
                    // was, since the assignment never happens.
                    customcolor = colorsettings.Split(',').Select(x => int.Parse(x)).ToArray();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }

        /// <summary>
        /// Copies every stored option of Ope into the controls of all tabs, not just the tab for
        /// its type, so switching the type keeps the other tabs filled. Needs root set first, as
        /// HideFilePath is read from it.
        /// </summary>
        private void SetValueFromOpe()
        {
            SetLabelSTDOUTFileName();
            CheckBoxUsingExecFileForSTDOUT.Checked = Ope.UsingExecSTDOUT;

            var mPath = Ope.GetOption(Strings.OperationCommandMediaPath);
            TextBoxMediaPath.Text = mPath;
            var mssett = Ope.GetOption(Strings.OptionalMediaValue);
            TextBoxMediaStyle.Text = mssett;
            // Every file-path box is masked whenever HideFilePath is set, so paths stay hidden on
            // screen while still editable.
            TextBoxMediaPath.UseSystemPasswordChar = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Bools.HideFilePath);

            var hPath = Ope.GetOption(Strings.OperationCommandHTMLPath);
            var hArgs = Ope.GetOption(Strings.OperationCommandHTMLArgs);
            TextBoxHTMLFile.Text = hPath;
            TextBoxHTMLFile.UseSystemPasswordChar = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Bools.HideFilePath);
            TextBoxHTMLArgs.Text = hArgs;

            var hURL = Ope.GetOption(Strings.OperationCommandURL);
            TextBoxURL.Text = hURL;
            var hUWT = Ope.GetOption(Bools.WithinTanuTL);
            CheckBoxUrlWithinTanu.Checked = hUWT;
            // Called by hand because setting Checked to the value it already holds raises no
            // CheckedChanged event, so the controls that depend on this box would not be brought
            // in line with the loaded option otherwise.
            CheckBoxUrlWithinTanu_CheckedChanged(null, null);
            var hURLA = Ope.GetOption(Strings.OperationCommandURLArgs);
            // Normalises every line break to CRLF, which a multiline Windows Forms TextBox needs
            // to show separate lines: a lone "\r" or "\n" first becomes "\n", then each "\n"
            // becomes "\r\n", so "a\rb\nc\r\nd" shows as four lines.
            TextBoxURLArgs.Text = hURLA.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
            

            var txv = Ope.GetOption(Strings.OperationCommandTextValue);
            var tst = Ope.GetOption(Strings.OperationCommandTextStyle);
            TextBoxTextValue.Text = txv.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
            TextBoxTextStyle.Text = tst;

            var chat = Ope.GetOption(Strings.OperationCommandChatMessage);
            var sub = Ope.GetOption(Bools.UsingSubAccount);
            TextBoxChatMessage.Text = chat;
            CheckBoxUsingSubAccount.Checked = sub;

            var twt = Ope.GetOption(Strings.OperationTwitchTarget);
            var twn = Ope.GetOption(Decimals.OperationTwitchCommandOptionalNumber);
            var twor = Ope.GetOption(Strings.OperationTwitchCommandOptionalText);
            TextBoxTwitchCommandTarget.Text = twt;
            // Options stored as nullable decimals fall back to a fixed default when absent; the
            // NumericUpDown throws ArgumentOutOfRangeException if the stored or default value lies
            // outside its Minimum/Maximum.
            NumericUpDownTwitchCommandOptionalNumber.Value = twn ?? 60;
            TextBoxTwitchCommandOptionalText.Text = twor;
            CheckBoxTwitchCommandCPRStatusByUserLogin.Checked = Ope.GetOption(Bools.TE3CPRToArgsAsUserLogin);
            TextBoxTwitchCommandTargetOption.Text = Ope.GetOption(Strings.OperationTwitchCommandTargetOption); 
            var twrl = Ope.GetOption(Strings.OperationTwitchCommandOptionalText2);
            var twvg = Ope.GetOption(Strings.OperationTwitchCommandOptionalText3);
            var twdr = Ope.GetOption(Decimals.OperationTwitchCommandOptionalNumber2);
            var wtrn = Ope.GetOption(Decimals.OperationTwitchCommandOptionalRandomWaiter);
            TextBoxTwitchRawURL.Text = twrl;
            TextBoxTwitchVideoTargetID.Text = twvg;
            NumericUpDownTwitchVideoDuration.Value = twdr ?? 10;
            NumericUpDownTwitchVideoOptionalNumber.Value = wtrn ?? 60;
            CheckBoxTwitchVideoTryRawClipURL.Checked = Ope.GetOption(Bools.TETwitchVideoTryRawClipURL);

            var pfp = Ope.GetOption(Strings.OperationCommandExecFilePath);
            var pfa = Ope.GetOption(Strings.OperationCommandExecFileArgs);
            TextBoxExecFilePath.Text = pfp;
            TextBoxExecFilePath.UseSystemPasswordChar = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Bools.HideFilePath);
            TextBoxExecArgs.Text = pfa;

            var obst = Ope.GetOption(Strings.OperationCommandOBSTarget);
            var obso = Ope.GetOption(Strings.OperationCommandOBSOption);
            var obsh = Ope.GetOption(Strings.OperationCommandOBSOptionalValue);
            TextBoxOBSCommandTarget.Text = obst;
            TextBoxOBSCommandOption.Text = obso;
            // A stored value that does not parse leaves the modifier boxes untouched; they are
            // only ever set to true here, never cleared.
            if(Enum.TryParse(obsh, true,out BriroVia.OBSWS5.Keys.KeyModifiers khb))
            {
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

            var slob = Ope.GetOption(Strings.OperationCommandSLOBSTarget);
            TextBoxSLOBSCommandTarget.Text = slob;

            var vtst = Ope.GetOption(Strings.OperationVTSTarget);
            var vths = Ope.GetOption(Strings.OperationVTSHotKey);
            TextBoxVTSCommandTarget.Text = vtst;
            TextBoxVTSHotKey.Text = vths;

            // Width and height both default to 100 when absent.
            var ssw = Ope.GetOption(Decimals.OperationOBSScreenShotWidth) ?? 100;
            var ssh = Ope.GetOption(Decimals.OperationOBSScreenShotHeight) ?? 100;
            var ssn = Ope.GetOption(Bools.OperationOBSSaveStaticFile);
            var ssf = Ope.GetOption(Strings.OperationOBSScreenShotStaticFileName);
            NumericUpDownOBSScreenShotWidth.Value = ssw;
            NumericUpDownOBSScreenShotHeight.Value = ssh;
            CheckBoxSaveScreenShotStaticFile.Checked = ssn;
            TextBoxOBSScreenShotFile.Text = ssf;
            TextBoxOBSScreenShotFile.UseSystemPasswordChar = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Bools.HideFilePath);
            // Defaults to 60000 when no switch-back timer is stored.
            var obsTimer = Ope.GetOption(Decimals.OperationOBSSwitchBackTimer) ?? 60000;
            NumericUpDownOBSSwitchBackTimer.Value = obsTimer;

            var atsh = Ope.GetOption(Strings.OperationCommandAnimazeHotKeySettings);
            // The same OptionalKeys flags serve both the Animaze hotkey and the send-key
            // modifiers; like the broadcast-software hotkey, an unparsable value leaves the boxes
            // as they were.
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

            var sktg = Ope.GetOption(Strings.OperationSendKeyTarget);
            var skts = Ope.GetOption(Strings.OperationSendKeySettings);
            TextBoxSendKeyMainKey.Text = sktg;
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

            var bmsg = Ope.GetOption(Strings.OperationBouyomiMessage);
            var bspd = Ope.GetOption(Decimals.OperationBouyomiSpeed);
            var btne = Ope.GetOption(Decimals.OperationBouyomiTone);
            var bvol = Ope.GetOption(Decimals.OperationBouyomiVolume);
            TextBoxBouyomiMessage.Text = bmsg;
            // -1 is the fallback for speed, tone and volume alike, so these boxes need a Minimum
            // of -1 or lower.
            NumericUpDownBouyomiSpeed.Value = bspd ?? -1;
            NumericUpDownBouyomiTone.Value = btne ?? -1;
            NumericUpDownBouyomiVolume.Value = bvol ?? -1;

            var te3wt = Ope.GetOption(Decimals.OperationTE3OptionalNumber);
            NumericUpDownTE3OptionalNumber.Value = te3wt ?? 60;
            CheckBoxTE3SaveActivitiesUsingStaticFile.Checked = Ope.GetOption(Bools.SaveActivitiesToStaticFile);
            TextBoxTE3SaveActivitiesStaticFileName.Text = Ope.GetOption(Strings.StaticActivitiesFileName);
            TextBoxTE3SaveActivitiesStaticFileName.UseSystemPasswordChar = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Bools.HideFilePath);
            CheckBoxBrowserSourceClearQueue.Checked = Ope.GetOption(Bools.ExpireNotMatchedTriggerWasLasted);
            TextBoxTE3CPTargetName.Text = Ope.GetOption(Strings.TE3CPTargetValue);
            TextBoxTE3CostModifier.Text = Ope.GetOption(Strings.TE3CPCostModifier);
            TextBoxTE3TriggerTarget.Text = Ope.GetOption(Strings.TE3TriggerTarget);
            TextBoxTE3SendSignal.Text = Ope.GetOption(Strings.TE3SendSignal);

            var rfrt = Ope.GetOption(Strings.ReferralTarget);
            var rbft = Ope.GetOption(Decimals.ReferralUnderDayCheck);
            // Only "\n" is expanded here, so a value already holding "\r\n" would gain an extra
            // "\r" per line.
            var rftt = Ope.GetOption(Strings.ReferralTextMessage).Replace("\n", "\r\n");
            var rfdt = Ope.GetOption(Strings.ReferralCardsDecorationMagic);
            var rftc = Ope.GetOption(Strings.ReferralTextColorCode);
            var rftf = Ope.GetOption(Strings.ReferralFontFamily);
            var rffs = Ope.GetOption(Decimals.ReferralFontSize);
            var rfbc = Ope.GetOption(Strings.ReferralBackgroundColorCode);
            var rfus = Ope.GetOption(Bools.ReferralUsingSubAccount);
            var rfct = Ope.GetOption(Strings.ReferralChatComment);
            TextBoxReferralTargetId.Text = rfrt;
            CheckBoxReferralAllowFromNoGame.Checked = Ope.GetOption(Bools.ReferralAllowOutGame);
            CheckBoxReferralAllowFromNoStreamTitle.Checked = Ope.GetOption(Bools.ReferralAllowUnvanerableStreamTitle);
            NumericUpDownReferralCreatedDayCheck.Value = rbft ?? 60;
            TextBoxReferralCardDecorationMagic.Text = rfdt;
            TextBoxReferralTextMessage.Text = rftt;
            TextBoxReferralTextColor.Text = rftc;
            TextBoxReferralFontFamily.Text = rftf;
            NumericUpDownReferralFontSize.Value = rffs ?? 36;
            TextBoxReferralBackgroundColor.Text = rfbc;
            CheckBoxReferralUsingSubAccount.Checked = rfus;
            TextBoxReferralChatComment.Text = rfct;

            CheckBoxStreamInfoChangeTitle.Checked = Ope.GetOption(Bools.StreamInfoChangeTitle);
            CheckBoxStreamInfoChangeStreamCategory.Checked = Ope.GetOption(Bools.StreamInfoChangeCategory);
            CheckBoxStreamInfoChangeStreamCategoryByName.Checked = Ope.GetOption(Bools.StreamInfoChangeCategoryByRawName);
            TextBoxStreamInfoStreamTitle.Text = Ope.GetOption(Strings.StreamInfoTitle);
            TextBoxStreamInfoCategoryID.Text = Ope.GetOption(Strings.StreamInfoCategoryID);
            LabelStreamInfoCategoryLabel.Text = Ope.GetOption(Strings.StreamInfoCategoryLabel);
            TextBoxStreamInfoCategoryNameRaw.Text = Ope.GetOption(Strings.StreamInfoRawCategoryName);
        }
        /// <summary>
        /// The index for each type must match the order of pages in TabControlMain; reordering the
        /// tabs means updating these numbers. Unknown types open the first tab.
        /// </summary>
        private void SetTabPageFromTType()
        {
            switch (Ope.TType)
            {
                case TargetType.Media:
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
                case TargetType.ExecFile:
                    TabControlMain.SelectedIndex = 4;
                    break;
                case TargetType.Chat:
                    TabControlMain.SelectedIndex = 5;
                    break;
                case TargetType.YTAliveMessage:
                    TabControlMain.SelectedIndex = 6;
                    break;
                case TargetType.TW:
                    TabControlMain.SelectedIndex = 7;
                    break;
                case TargetType.OBS:
                    TabControlMain.SelectedIndex = 8;
                    break;
                case TargetType.SLOBS:
                    TabControlMain.SelectedIndex = 9;
                    break;
                case TargetType.VTSHotKey:
                    TabControlMain.SelectedIndex = 10;
                    break;
                case TargetType.ProcessingActionWithCheckKeys:
                    TabControlMain.SelectedIndex = 11;
                    break;
                case TargetType.SendKey:
                    TabControlMain.SelectedIndex = 12;
                    break;
                case TargetType.Bouyomi:
                    TabControlMain.SelectedIndex = 13;
                    break;
                case TargetType.TE3:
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
        /// Writes the controls back into Ope before anything else, so the logged text and the
        /// listeners of SaveButtonPressed see the saved state.
        /// </summary>
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            SaveSettingsToOpe();

            SaveButtonColorHandler sbch = new SaveButtonColorHandler(SwitchSaveButtonColor);
            // Resets the save button to its normal colours once the settings are stored.
            this.Invoke(sbch, Color.Azure, SystemColors.ControlText);

            DEBUGLOG(Ope?.GetSerializedWithoutTranslation());

            SaveButtonPressed?.Invoke(this, e);
        }

        /// <summary>
        /// Same order as a plain save, with a test run of the freshly saved Ope placed before
        /// listeners are told of the save.
        /// </summary>
        private void ButtonSaveAndPreview_Click(object sender, EventArgs e)
        {
            SaveSettingsToOpe();

            SaveButtonColorHandler sbch = new SaveButtonColorHandler(SwitchSaveButtonColor);
            this.Invoke(sbch, Color.Azure, SystemColors.ControlText);

            DEBUGLOG(Ope?.GetSerializedWithoutTranslation());

            butler.DoOperationTest(Ope);

            SaveButtonPressed?.Invoke(this, e);
        }
    }
}
