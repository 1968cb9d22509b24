/*
 * Sets the visible captions of the operation settings control's labels, buttons, check boxes, a
 * link label and its tab pages. One public method does all the work: each line assigns a control's
 * Text the value L13n.Tp returns for a section string and an English text. The method reads no
 * other state, returns nothing and changes only Text properties, so its result depends solely on
 * what Tp returns at the time of the call. The controls it touches must already exist before it
 * runs, so it belongs after the control's components have been created.
 */
using System.Windows.Forms;

using TE3BaseLibraries;

namespace PrireZo
{
    public partial class TE3OperationSettingsControl : UserControl
    {
        /// <summary>
        /// Captions are assigned in a fixed order: the top panel, then the tab page titles, then
        /// each tab's contents in the same order the tabs are listed, from Media through Stream
        /// Info. Every line follows one pattern with no branching, so calling the method again just
        /// overwrites each Text with a fresh Tp result. Nothing is appended or cached here. If any
        /// referenced control is still null, that line throws NullReferenceException, and every
        /// caption after it keeps its previous text.
        /// </summary>
        public void HonnyakuKonnyaku()
        {
            // The percent-wrapped %stdout% is part of the literal text passed in. Nothing in this
            // method substitutes it, so the check box shows it exactly as written unless Tp's
            // result differs.
            this.CheckBoxUsingExecFileForSTDOUT.Text = L13n.Tp("Operation Settings Control Top Panel", "using exec file for %stdout% parameters");
            this.ButtonExecFileForSTDOUT.Text = L13n.Tp("Operation Settings Control Top Panel", "Select File");

            // The remaining top panel buttons share the section string "Operation Settings Control
            // Top Panel". "Select File" also appears later under the Media, HTML, Exec, OBS and
            // PrisaVo section strings. Each occurrence is a separate call with its own pair of
            // arguments, so editing one does not change the others.
            this.ButtonSTDOUTArgs.Text = L13n.Tp("Operation Settings Control Top Panel", "Args");
            this.ButtonCoolTime.Text = L13n.Tp("Operation Settings Control Top Panel", "Cool Time");
            this.ButtonProperty.Text = L13n.Tp("Operation Settings Control Top Panel", "Position / Volume / Delay");
            this.ButtonAllowUsers.Text = L13n.Tp("Operation Settings Control Top Panel", "Available to Users");
            this.ButtonDiniedUser.Text = L13n.Tp("Operation Settings Control Top Panel", "Unavailable to Users");
            this.ButtonSaveAndPreview.Text = L13n.Tp("Operation Settings Control Top Panel", "Save and Preview");
            this.ButtonSave.Text = L13n.Tp("Operation Settings Control Top Panel", "Save");

            // The tab headers use their own section string, which is separate from the strings
            // used for the controls inside each tab. The order of these assignments has no effect
            // on the order of the tabs themselves.
            this.TabPageMedia.Text = L13n.Tp("Operation Settings Control Tab", "Media");
            this.TabPageHTML.Text = L13n.Tp("Operation Settings Control Tab", "HTML");
            this.TabPageURL.Text = L13n.Tp("Operation Settings Control Tab", "URL");
            this.TabPageText.Text = L13n.Tp("Operation Settings Control Tab", "Text");
            this.TabPageTwitchChat.Text = L13n.Tp("Operation Settings Control Tab", "Twitch Chat");
            this.TabPageTwitchCommand.Text = L13n.Tp("Operation Settings Control Tab", "Twitch Command");
            this.TabPageTwitchVideo.Text = L13n.Tp("Operation Settings Control Tab", "Twitch Video");
            this.TabPageExecFile.Text = L13n.Tp("Operation Settings Control Tab", "Execution File");
            this.TabPageOBSOperation.Text = L13n.Tp("Operation Settings Control Tab", "OBS");
            this.TabPageSLOBSOperation.Text = L13n.Tp("Operation Settings Control Tab", "StreamLabs Desktop");
            this.TabPageVTS.Text = L13n.Tp("Operation Settings Control Tab", "VTS");
            this.TabPageAnimaze.Text = L13n.Tp("Operation Settings Control Tab", "Animaze");
            this.TabPageSendKey.Text = L13n.Tp("Operation Settings Control Tab", "Send Key");
            this.TabPageBouyomi.Text = L13n.Tp("Operation Settings Control Tab", "Bouyomi");
            this.TabPagePrisaVo.Text = L13n.Tp("Operation Settings Control Tab", "PrisaVo3");
            this.TabPageReferral.Text = L13n.Tp("Operation Settings Control Tab", "Referral Card");
            this.TabPageStreamInfo.Text = L13n.Tp("Operation Settings Control Tab", "Stream Info");

            // Media tab contents. The link label and the "Generate" button get their text the same
            // way as plain labels; only Text is touched, not any link area or click behaviour.
            this.LabelMediaFile.Text = L13n.Tp("Operation Settings Control Media", "Media file");
            this.ButtonSelectMedia.Text = L13n.Tp("Operation Settings Control Media", "Select File");
            this.LinkLabelTenorSearch.Text = L13n.Tp("Operation Settings Control Media", "Search on Tenor");
            this.LabelMediaStyle.Text = L13n.Tp("Operation Settings Control Media", "Style");
            this.ButtonMediaStyleMagic.Text = L13n.Tp("Operation Settings Control Media", "Generate");

            this.LabelHTMLFile.Text = L13n.Tp("Operation Settings Control HTML", "HTML file");
            // The escaped quotes make the label read HTML Args (without "?"), with the question
            // mark shown in quotes.
            this.LabelHTMLArgs.Text = L13n.Tp("Operation Settings Control HTML", "HTML Args (without \"?\")");
            this.ButtonSelectHTMLFile.Text = L13n.Tp("Operation Settings Control HTML", "Select File");


            // URL tab contents. The check box caption is just "Enabled", so its meaning comes from
            // the label assigned on the line above it.
            this.LabelURL.Text = L13n.Tp("Operation Settings Control URL", "URL (except for twitch video / clip)");
            this.LabelURLWithinTanu.Text = L13n.Tp("Operation Settings Control URL", "Access within PrisaVo3");
            this.CheckBoxUrlWithinTanu.Text = L13n.Tp("Operation Settings Control URL", "Enabled");
            this.LabelURLWithinTanuMethod.Text = L13n.Tp("Operation Settings Control URL", "Method");
            this.LabelURLArgs.Text = L13n.Tp("Operation Settings Control URL", "Args");
            this.ButtonURLArgsGenerate.Text = L13n.Tp("Operation Settings Control URL", "Generator for PNGTPTanu");

            this.LabelTextValue.Text = L13n.Tp("Operation Settings Control Text", "Text on OBS");
            this.LabelTextStyle.Text = L13n.Tp("Operation Settings Control Text", "Text Style");
            this.ButtonTextDecorationGenerator.Text = L13n.Tp("Operation Settings Control Text", "Generate");

            // The Twitch Chat, Twitch Command and Twitch Video tabs all pass the same section
            // string, "Operation Settings Control Twitch". The tab titles, by contrast, name the
            // three separately. Any caption added to one of these three tabs should follow this
            // shared string to stay grouped with the rest.
            this.LabelTwitchChatMessage.Text = L13n.Tp("Operation Settings Control Twitch", "Chat Message");
            this.LabelUsingSubAccount.Text = L13n.Tp("Operation Settings Control Twitch", "Using sub account");
            this.CheckBoxUsingSubAccount.Text = L13n.Tp("Operation Settings Control Twitch", "enable");

            this.LabelTwitchCommandType.Text = L13n.Tp("Operation Settings Control Twitch", "Command Type");
            this.LabelTwitchCommandTarget.Text = L13n.Tp("Operation Settings Control Twitch", "Command Target");
            this.LabelTwitchCommandOptionalNumber.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
            this.LabelTwitchCommandOption.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
            this.ButtonTwitchCommandChoiceMaker.Text = L13n.Tp("Operation Settings Control Twitch", "Choice Maker");
            this.LabelColorForAnnounce.Text =  L13n.Tp("Operation Settings Control Twitch", "Color for Announce");
            // "<- assign" recurs under the Twitch, OBS, SLOBS, VTS and PrisaVo section strings.
            // Each button gets it from its own call, so the same visible text can still differ per
            // section through its first argument.
            this.ButtonTwtichCommandAssingButton.Text = L13n.Tp("Operation Settings Control Twitch", "<- assign");
            this.LabelTwitchCommandCMDTargetOption.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
            this.CheckBoxTwitchCommandCPRStatusByUserLogin.Text = L13n.Tp("Operation Settings Control Twitch", "Search by User Login ID instead of a redemption id");

            this.LabelTwitchVideoType.Text = L13n.Tp("Operation Settings Control Twitch", "Video Type");
            this.LabelTwitchRawLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Raw URL");
            this.LabelTwitchVideoTargetID.Text = L13n.Tp("Operation Settings Control Twitch", "Target ID");
            this.LabelTwitchVideoDuration.Text = L13n.Tp("Operation Settings Control Twitch", "Video Duration");
            this.LabelTwitchVideoOptionalNumber.Text = L13n.Tp("Operation Settings Control Twitch", "Day(s) for searching clip");
            this.LabelTwitchVideoTryToSeekbarLessClip.Text = L13n.Tp("Operation Settings Control Twitch", "Try to use seekbar-less clip");
            // This check box and the label below carry whole sentences as captions. The asterisks
            // in the following text are literal characters, not formatting.
            this.CheckBoxTwitchVideoTryRawClipURL.Text = L13n.Tp("Operation Settings Control Twitch", "enable (clip will be displayed in the main browser source)");
            this.LabelAdditionalBrowserSource.Text = L13n.Tp("Operation Settings Control Twitch", "* if you want to show twitch video, create additional browser source of the right url *");

            this.LabelExecFilePath.Text = L13n.Tp("Operation Settings Control Exec", "Exec File");
            this.ButtonExecFilePath.Text = L13n.Tp("Operation Settings Control Exec", "Select File");
            this.LabelExecArgs.Text = L13n.Tp("Operation Settings Control Exec", "Exec Args");
            this.ButtonEditExecFileArgs.Text = L13n.Tp("Operation Settings Control Exec", "Edit Args");

            // OBS tab contents. The two assign buttons pass identical arguments, so both always
            // receive the same text.
            this.LabelOBSCommandType.Text = L13n.Tp("Operation Settings Control OBS", "OBS Command Type");
            this.LabelOBSCommandTarget.Text = L13n.Tp("Operation Settings Control OBS", "OBS Command Target");
            this.LabelOBSCommandOption.Text = L13n.Tp("Operation Settings Control OBS", "OBS Command Option (filter name, text value, and so on)");
            this.ButtonAssignFromOBSTargetList.Text = L13n.Tp("Operation Settings Control OBS", "<- assign");
            this.ButtonAssignFromOBSFilterList.Text = L13n.Tp("Operation Settings Control OBS", "<- assign");
            this.LabelOBSHotKey.Text = L13n.Tp("Operation Settings Control OBS", "HotKey");
            // The screenshot size group labels the width and height inputs separately. This method
            // only sets their captions and touches no numeric values.
            this.LabelOBSScreenShotSize.Text = L13n.Tp("Operation Settings Control OBS", "Screenshot Size");
            this.LabelOBSScreenShotWidth.Text = L13n.Tp("Operation Settings Control OBS", "Width");
            this.LabelOBSScreenShotHeight.Text = L13n.Tp("Operation Settings Control OBS", "Height");
            this.LabelOBSScreenShotFile.Text = L13n.Tp("Operation Settings Control OBS", "Screenshot File");
            this.CheckBoxSaveScreenShotStaticFile.Text = L13n.Tp("Operation Settings Control OBS", "Save shot to a specific file");
            this.ButtonOBSScreenShotFile.Text = L13n.Tp("Operation Settings Control OBS", "Select File");
            this.ButtonOBSScreenShotShowSettings.Text = L13n.Tp("Operation Settings Control OBS", "Showing Settings");
            this.LabelOBSSwitchBackTimer.Text = L13n.Tp("Operation Settings Control OBS", "Switch Back Timer");

            // StreamLabs Desktop tab contents use the section string "Operation Settings Control
            // SLOBS", which differs from the tab title text passed on the tab line above.
            this.LabelSLOBSCommandType.Text = L13n.Tp("Operation Settings Control SLOBS", "StreamLabs Desktop Command Type");
            this.LabelSLOBSCommandTarget.Text = L13n.Tp("Operation Settings Control SLOBS", "Command Target");
            this.ButtonSLOBSTargetAssign.Text = L13n.Tp("Operation Settings Control SLOBS", "<- assign");

            // VTS tab contents. There are two assign buttons here, one for the model target and
            // one for the hotkey, and both get the same "<- assign" text.
            this.LabelVTSCommandType.Text = L13n.Tp("Operation Settings Control VTS", "VTS Command Type");
            this.LabelVTSModelTarget.Text = L13n.Tp("Operation Settings Control VTS", "VTS Model Target");
            this.LabelVTSHotkey.Text = L13n.Tp("Operation Settings Control VTS", "VTS HotKey");
            this.ButtonAssingVTSCommandTarget.Text = L13n.Tp("Operation Settings Control VTS", "<- assign");
            this.ButtonVTSHotKeyAssign.Text = L13n.Tp("Operation Settings Control VTS", "<- assign");

            this.LabelAnimazeHotKey.Text = L13n.Tp("Operation Settings Control Animaze", "HotKey");

            // Send Key tab contents. Only the captions of the add, reset and remove buttons are
            // set here. Their key-editing behaviour lies outside this method.
            this.LabelSendKeyKeyStroke.Text = L13n.Tp("Operation Settings Control SendKey", "Key Stroke");
            this.ButtonAddKeyStroke.Text = L13n.Tp("Operation Settings Control SendKey", "<- add");
            this.ButtonResetMainKey.Text = L13n.Tp("Operation Settings Control SendKey", "Reset Key Stroke");
            this.ButtonRemoveLastKey.Text = L13n.Tp("Operation Settings Control SendKey", "Remove Last Key");
            this.LabelSendKeyModifier.Text = L13n.Tp("Operation Settings Control SendKey", "Key Modifier");

            this.LabelBouyomiCommandType.Text = L13n.Tp("Operation Settings Control Bouyomi", "Bouyomi Command Type");
            this.LabelBouyomiVoiceType.Text = L13n.Tp("Operation Settings Control Bouyomi", "Voice type");
            this.LabelBouyomiMessage.Text = L13n.Tp("Operation Settings Control Bouyomi", "Message");
            // The "-1 represents default setting" wording appears only in caption text. Nothing in
            // this method reads or checks the speed, tone or volume inputs.
            this.LabelBouyomiSpeed.Text = L13n.Tp("Operation Settings Control Bouyomi", "Speed (-1 represents default setting)");
            this.LabelBouyomiTone.Text = L13n.Tp("Operation Settings Control Bouyomi", "Tone (-1 represents default setting)");
            this.LabelBouyomiVolume.Text = L13n.Tp("Operation Settings Control Bouyomi", "Volume (-1 represents default setting)");

            // Controls whose names start with TE3 take the section string "Operation Settings
            // Control PrisaVo", matching the PrisaVo3 tab that holds them rather than their own
            // name prefix.
            this.LabelTE3CommandType.Text = L13n.Tp("Operation Settings Control PrisaVo", "Command Type");
            this.LabelTE3OptionalNumber.Text = L13n.Tp("Operation Settings Control PrisaVo", "Optional Number");
            this.CheckBoxTE3SaveActivitiesUsingStaticFile.Text = L13n.Tp("Operation Settings Control PrisaVo", "Save activities to a specific file");
            this.ButtonTE3SaveActivitiesStaticFile.Text = L13n.Tp("Operation Settings Control PrisaVo", "Select File");
            this.CheckBoxBrowserSourceClearQueue.Text = L13n.Tp("Operation Settings Control PrisaVo", "clear all media queue on the browser source");
            this.LabelTE3ChannelPoint.Text = L13n.Tp("Operation Settings Control PrisaVo", "Channel Point Manipulation");
            this.ButtonTE3CPAssign.Text = L13n.Tp("Operation Settings Control PrisaVo", "<- assign");
            // The limit to four arithmetic operations is stated only in the caption. No formula is
            // parsed or checked in this method.
            this.LabelTE3CostModifier.Text = L13n.Tp("Operation Settings Control PrisaVo", "Formula for cost modifying * four arithmetic operations only *");
            this.ButtonTE3CostModifierTest.Text = L13n.Tp("Operation Settings Control PrisaVo", "examine formula");
            this.LabelTE3TriggerManipulation.Text = L13n.Tp("Operation Settings Control PrisaVo", "Trigger Manipulation");
            this.ButtonTE3TriggerTargetAssign.Text = L13n.Tp("Operation Settings Control PrisaVo", "<- assign");
            this.LabelTE3SendSignal.Text = L13n.Tp("Operation Settings Control PrisaVo", "Signal Name");

            // The Referral Card section strings drop the word "Control" that earlier sections
            // include. Any caption added to this tab should use the same exact string as its
            // neighbours so it stays in the same group.
            this.LabelReferralTargetId.Text = L13n.Tp("Operation Settings Referral Card", "Referral target id");
            this.LabelReferralType.Text = L13n.Tp("Operation Settings Referral Card", "Referral type");
            this.LabelReferralProtection.Text = L13n.Tp("Operation Settings Referral Card", "Protection");
            this.CheckBoxReferralAllowFromNoGame.Text = L13n.Tp("Operation Settings Referral Card", "Allow users with no game title");
            this.CheckBoxReferralAllowFromNoStreamTitle.Text = L13n.Tp("Operation Settings Referral Card", "Allow users with no stream title");
            this.LabelReferralCreateDayCheck.Text = L13n.Tp("Operation Settings Referral Card", "Allow users after some days from registration");
            this.LabelReferralCardDecoration.Text = L13n.Tp("Operation Settings Referral Card", "Card Decoration");
            this.LabelReferralText.Text = L13n.Tp("Operation Settings Referral Card", "Card text");
            this.LabelReferralTextPosition.Text = L13n.Tp("Operation Settings Referral Card", "Text position");
            this.LabelReferralTextMessage.Text = L13n.Tp("Operation Settings Referral Card", "Message");
            this.LabelReferralTextColor.Text = L13n.Tp("Operation Settings Referral Card", "Color");
            this.LabelReferralCardAppearance.Text = L13n.Tp("Operation Settings Referral Card", "Card appearance");
            this.LabelReferralFont.Text = L13n.Tp("Operation Settings Referral Card", "Typeface");
            this.LabelReferralFontSize.Text = L13n.Tp("Operation Settings Referral Card", "Text size");
            this.LabelReferralBackgroundColor.Text = L13n.Tp("Operation Settings Referral Card", "Background color");
            this.LabelReferralChat.Text = L13n.Tp("Operation Settings Referral Card", "Message on Chat");
            this.CheckBoxReferralUsingSubAccount.Text = L13n.Tp("Operation Settings Referral Card", "Using sub account");
            // The \n escapes split this label's text into three lines. %gametitle% and
            // %streamtitle% are literal text in the caption that describes the placeholders to the
            // user. No replacement happens here.
            this.LabelReferralDescription.Text = L13n.Tp("Operation Settings Referral Card", "You can use special variables in the message and the chat field of this operation. \n%gametitle% is replaced by the game title which the target user played last.\n%streamtitle% is replaced by the stream title which the target user streamed last.");

            // Stream Info tab contents also omit "Control" from their section string, just as the
            // Referral Card section does.
            this.CheckBoxStreamInfoChangeTitle.Text = L13n.Tp("Operation Settings Stream Info", "Change stream title");
            this.CheckBoxStreamInfoChangeStreamCategory.Text = L13n.Tp("Operation Settings Stream Info", "Change stream category");
            this.CheckBoxStreamInfoChangeStreamCategoryByName.Text = L13n.Tp("Operation Settings Stream Info", "try to change category by game name");
            this.LabelStreamInfoCategoryId.Text = L13n.Tp("Operation Settings Stream Info", "Category ID");
            this.LabelStreamInfoCategoryName.Text = L13n.Tp("Operation Settings Stream Info", "Category Name");

            // The search button sits between the category fields and the chat settings labels and
            // shares their section string.
            this.ButtonStreamInfoSearchCategory.Text = L13n.Tp("Operation Settings Stream Info", "Search Category ID");


            // The chat settings mode labels come last. No explicit layout or refresh call follows
            // them, so the method ends once the final Text is assigned.
            this.LabelStreamInfoChatSettingsEmoteMode.Text = L13n.Tp("Operation Settings Stream Info", "Emote Mode");
            this.LabelStreamInfoChatSettingsFollowerMode.Text = L13n.Tp("Operation Settings Stream Info", "Follower Mode");
            this.LabelStreamInfoChatSettingsSlowMode.Text = L13n.Tp("Operation Settings Stream Info", "Slow Mode");
            this.LabelStreamInfoChatSettingsSubscriberMode.Text = L13n.Tp("Operation Settings Stream Info", "Subscriber Mode");
            this.LabelStreamInfoChatSettingsUniqueChatMode.Text = L13n.Tp("Operation Settings Stream Info", "Unique Chat Mode");
        }
    }
}
