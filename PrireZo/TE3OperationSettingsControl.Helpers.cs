/*
 * Fills the operation settings control's drop-down lists and preselects the values stored in the
 * current operation. The lists come from enum names, character ranges, channel point entries,
 * trigger labels, and name lists that SetButler copies from the VTS, OBS and SLOBS clients.
 * SetButler must run before SetOpe, because GenerateComboBox locks butler.ChannelPointEditables
 * and reads the cached lists. SetOpe loads the operation, builds the combo boxes, and only then
 * attaches change handlers that paint the save button. It then sets IsSaveButtonNotifierEventSet
 * so that later passes skip attaching the handlers again.
 */
using FNF.Utility;
using BriroVia.OBSWS5.Keys;
using BriroVia.ProcessOperator.PomKey;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TE3BaseLibraries;
using TE3BaseLibraries.Butler;

namespace PrireZo
{
    public partial class TE3OperationSettingsControl : UserControl
    {
        #region ヘルパーメソッド
        /// <summary>
        /// Each block follows the same pattern: read the stored option string, clear the box, add
        /// the names, and select the name equal to the stored string. The fallback differs by box.
        /// URL method and the manageable channel point list select index 0 whenever nothing
        /// matched. Most other boxes select index 0 only when the stored string is null or empty,
        /// so a stored "Foo" that matches no enum name leaves SelectedIndex at -1.
        /// </summary>
        private void GenerateComboBox()
        {
            var target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.URLMethod);
            bool isExist = false;
            ComboBoxURLMethod.Items.Clear();
            // The URL method handler is called directly with null sender and args only when a
            // match is found. The index-0 fallback below doesn't make this explicit call.
            foreach (var item in Enum.GetNames(typeof(Ope.URLMethodType))) { ComboBoxURLMethod.Items.Add(item); if (target == item) { ComboBoxURLMethod.SelectedItem = item; ComboBoxURLMethod_SelectedIndexChanged(null, null); isExist = true; } }
            if (!isExist) { ComboBoxURLMethod.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.TwitchCommandType);
            ComboBoxTwitchCommandType.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.TwitchCommands))) { ComboBoxTwitchCommandType.Items.Add(item); if (target == item) { ComboBoxTwitchCommandType.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxTwitchCommandType.Items.Count > 0) { ComboBoxTwitchCommandType.SelectedIndex = 0; }
            // Runs whether or not a command type matched, so the dependent controls are refreshed
            // from whatever selection the box now holds, including none.
            ComboBoxTwitchCommandType_SelectedIndexChanged(null, null);
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.TwitchCommandTargetID);
            ComboBoxTwitchCommandManagableCPList.Items.Clear();
            isExist = false;
            // The list is enumerated under a lock on the collection itself. The entries are added
            // as objects, not strings, and matching compares each entry's Id with the stored
            // target ID.
            lock (butler.ChannelPointEditables)
            {
                foreach (var item in butler.ChannelPointEditables)
                { ComboBoxTwitchCommandManagableCPList.Items.Add(item); if (target == item.Id) { ComboBoxTwitchCommandManagableCPList.SelectedItem = item; isExist = true; } }
            }
            if (!isExist && ComboBoxTwitchCommandManagableCPList.Items.Count > 0) { ComboBoxTwitchCommandManagableCPList.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.TwitchAnnounceColor);
            ComboBoxColorForAnnounce.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(ZennoFen.TwitchAPIs.Announce.Color))) { ComboBoxColorForAnnounce.Items.Add(item); if (target == item) { ComboBoxColorForAnnounce.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxColorForAnnounce.Items.Count > 0) { ComboBoxColorForAnnounce.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.TwitchVideoType);
            ComboBoxTwitchVideoType.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.TwitchVideoOperation))) { ComboBoxTwitchVideoType.Items.Add(item); if (target == item) { ComboBoxTwitchVideoType.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxTwitchVideoType.Items.Count > 0) { ComboBoxTwitchVideoType.SelectedIndex = 0; }
            // Called unconditionally after the video operation box is populated, just as the
            // Twitch command handler is above.
            ComboBoxTwitchVideoType_SelectedIndexChanged(null, null);
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.OBSCommandType);
            ComboBoxOBSCommandType.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.OBSOperation))) { ComboBoxOBSCommandType.Items.Add(item); if (target == item) { ComboBoxOBSCommandType.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxOBSCommandType.Items.Count > 0) { ComboBoxOBSCommandType.SelectedIndex = 0; }
            // Called unconditionally, so the controls tied to the OBS command type are refreshed
            // here as well.
            ComboBoxOBSCommandType_SelectedIndexChanged(null, null);
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.OBSHotKey);
            ComboBoxOBSHotKey.Items.Clear();
            // The first four characters of each Key name are dropped for display, but the stored
            // option is compared with the full name. For example, a 10-character name appears as
            // its last 6 characters. Every Key name must be at least four characters long, or
            // Substring throws.
            foreach (var item in Enum.GetNames(typeof(Key))) { ComboBoxOBSHotKey.Items.Add(item.Substring(4)); if (target == item) { ComboBoxOBSHotKey.SelectedItem = item.Substring(4); } }
            if (string.IsNullOrEmpty(target) && ComboBoxOBSHotKey.Items.Count > 0) { ComboBoxOBSHotKey.SelectedIndex = 0; }
            // The OBS target and filter boxes have no stored option; their first item is selected
            // whenever the list is non-empty. Both lists are only filled by SetButler while the
            // OBS client reports Booted.
            ComboBoxOBSAllNameList.Items.Clear();
            foreach (var item in OBSTargetList) { ComboBoxOBSAllNameList.Items.Add(item); }
            if (ComboBoxOBSAllNameList.Items.Count > 0) { ComboBoxOBSAllNameList.SelectedIndex = 0; }
            ComboBoxOBSFilterList.Items.Clear();
            foreach (var item in OBSFilterList) { ComboBoxOBSFilterList.Items.Add(item); }
            if (ComboBoxOBSFilterList.Items.Count > 0) { ComboBoxOBSFilterList.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.SLOBSCommandType);
            ComboBoxSLOBSCommandType.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.SLOBSOperation))) { ComboBoxSLOBSCommandType.Items.Add(item); if (target == item) { ComboBoxSLOBSCommandType.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxSLOBSCommandType.Items.Count > 0) { ComboBoxSLOBSCommandType.SelectedIndex = 0; }
            // The SLOBS target names come from SetButler and are only refreshed when the SLOBS
            // list has been obtained.
            ComboBoxSLOBSTargetList.Items.Clear();
            foreach (var item in SLOBSTargetList) { ComboBoxSLOBSTargetList.Items.Add(item); }
            if (ComboBoxSLOBSTargetList.Items.Count > 0) { ComboBoxSLOBSTargetList.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.VTSCommandType);
            ComboBoxVTSCommandType.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.VTSOperation))) { ComboBoxVTSCommandType.Items.Add(item); if (target == item) { ComboBoxVTSCommandType.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxVTSCommandType.Items.Count > 0) { ComboBoxVTSCommandType.SelectedIndex = 0; }
            // The VTS model and hotkey boxes always start on their first entry. Their lists are
            // refreshed in SetButler only while the VTS client is booted.
            ComboBoxVTSCommandTargetList.Items.Clear();
            foreach (var item in VTSModelList) { ComboBoxVTSCommandTargetList.Items.Add(item); }
            if (ComboBoxVTSCommandTargetList.Items.Count > 0) { ComboBoxVTSCommandTargetList.SelectedIndex = 0; }
            ComboBoxVTSHotKeyList.Items.Clear();
            foreach (var item in VTSHotkeyList) { ComboBoxVTSHotKeyList.Items.Add(item); }
            if (ComboBoxVTSHotKeyList.Items.Count > 0) { ComboBoxVTSHotKeyList.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.AnimazeKey);
            ComboBoxAnimazeHotKey.Items.Clear();
            // Enumerable.Range takes the char 'A' as the int 65, so this yields "A" through "Z",
            // and the next line adds "0" through "9". That gives 36 entries, matched
            // case-sensitively against the stored key.
            foreach (var item in Enumerable.Range('A', 26).Select(c => ((char)c).ToString())) { ComboBoxAnimazeHotKey.Items.Add(item); if (target == item) { ComboBoxAnimazeHotKey.SelectedItem = item; } }
            foreach (var item in Enumerable.Range('0', 10).Select(c => ((char)c).ToString())) { ComboBoxAnimazeHotKey.Items.Add(item); if (target == item) { ComboBoxAnimazeHotKey.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxAnimazeHotKey.Items.Count > 0) { ComboBoxAnimazeHotKey.SelectedIndex = 0; }
            ComboBoxSendKeyKeyList.Items.Clear();
            // Lowercase letters, then digits, then the SpecialKeys names make 26 + 10 + n entries.
            // With no stored option, "a" at index 0 is always selected.
            foreach (var item in Enumerable.Range('a', 26).Select(c => ((char)c).ToString())) { ComboBoxSendKeyKeyList.Items.Add(item); }
            foreach (var item in Enumerable.Range('0', 10).Select(c => ((char)c).ToString())) { ComboBoxSendKeyKeyList.Items.Add(item); }
            foreach (var item in Enum.GetNames(typeof(SpecialKeys))) { ComboBoxSendKeyKeyList.Items.Add(item); }
            if (ComboBoxSendKeyKeyList.Items.Count > 0) { ComboBoxSendKeyKeyList.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.BouyomiCommandType);
            ComboBoxBouyomiCommandType.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.BouyomiCommandType))) { ComboBoxBouyomiCommandType.Items.Add(item); if (target == item) { ComboBoxBouyomiCommandType.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxBouyomiCommandType.Items.Count > 0) { ComboBoxBouyomiCommandType.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.BouyomiVoiceType);
            ComboBoxBouyomiVoiceType.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(VoiceType))) { ComboBoxBouyomiVoiceType.Items.Add(item); if (target == item) { ComboBoxBouyomiVoiceType.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxBouyomiVoiceType.Items.Count > 0) { ComboBoxBouyomiVoiceType.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.PrisaVo3CommandType);
            ComboBoxTE3CommandType.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.PrisaVo3CommandType))) { ComboBoxTE3CommandType.Items.Add(item); if (target == item) { ComboBoxTE3CommandType.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxTE3CommandType.Items.Count > 0) { ComboBoxTE3CommandType.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.PrisaVo3CPManipulation);
            ComboBoxTE3CPManupilation.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.TE3CPManipulation))) { ComboBoxTE3CPManupilation.Items.Add(item); if (target == item) { ComboBoxTE3CPManupilation.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxTE3CPManupilation.Items.Count > 0) { ComboBoxTE3CPManupilation.SelectedIndex = 0; }
            ComboBoxTE3CPList.Items.Clear();
            // Only the titles are copied, into a local list while the lock is held, and they are
            // added to the box after it is released. This box therefore holds strings, unlike the
            // channel point box above, which holds the entry objects.
            List<string> cplabels = new List<string>();
            lock (butler.ChannelPointEditables)
            {
                cplabels.AddRange(butler.ChannelPointEditables.Select(x => x.Title));
            }
            foreach (var item in cplabels) { ComboBoxTE3CPList.Items.Add(item); }
            if (ComboBoxTE3CPList.Items.Count > 0) { ComboBoxTE3CPList.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.PrisaVo3TriggerManipulation);
            ComboBoxTE3TriggerManType.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.TE3TriggerManipulation))) { ComboBoxTE3TriggerManType.Items.Add(item); if (target == item) { ComboBoxTE3TriggerManType.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxTE3TriggerManType.Items.Count > 0) { ComboBoxTE3TriggerManType.SelectedIndex = 0; }
            ComboBoxTE3TriggerTargetList.Items.Clear();
            List<string> triggerLabels = new List<string>();
            // Gathers trigger labels from every trigger list in the dictionary, skipping empty
            // labels and duplicates. The first-seen order is kept, so a label used by several
            // triggers appears once.
            foreach (var item in root.Triggers.twitchEventTriggers.Values)
            {
                foreach (var trigger in item)
                {
                    if (!string.IsNullOrEmpty(trigger.TriggerLabel) && !triggerLabels.Contains(trigger.TriggerLabel))
                    {
                        triggerLabels.Add(trigger.TriggerLabel);
                    }
                }
            }
            {
                // The trigger target is chosen by the current text of TextBoxTE3TriggerTarget
                // rather than an option of Ope. Labels are distinct, so at most one entry matches.
                bool isSelectAdded = false;
                foreach (var item in triggerLabels)
                {
                    ComboBoxTE3TriggerTargetList.Items.Add(item);
                    if (item == TextBoxTE3TriggerTarget.Text)
                    {
                        ComboBoxTE3TriggerTargetList.SelectedIndex = ComboBoxTE3TriggerTargetList.Items.Count - 1;
                        isSelectAdded = true;
                    }
                }
                // Any label list that matched nothing falls back to its first entry; an empty list
                // stays unselected.
                if (!isSelectAdded && ComboBoxTE3TriggerTargetList.Items.Count > 0) { ComboBoxTE3TriggerTargetList.SelectedIndex = 0; }
            }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.ReferralCardViewingOption);
            ComboBoxReferralCardViewingOption.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.ReferralCardViewingOption))) { ComboBoxReferralCardViewingOption.Items.Add(item); if (target == item) { ComboBoxReferralCardViewingOption.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxReferralCardViewingOption.Items.Count > 0) { ComboBoxReferralCardViewingOption.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.ReferralCardTextPosition);
            ComboBoxReferralCardTextPosition.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.ReferralCardTextPosition))) { ComboBoxReferralCardTextPosition.Items.Add(item); if (target == item) { ComboBoxReferralCardTextPosition.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxReferralCardTextPosition.Items.Count > 0) { ComboBoxReferralCardTextPosition.SelectedIndex = 0; }
            // All five chat mode boxes list the same TE3ChatSettings names but each reads its own
            // stored option.
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.StreamInfoChatEmoteMode);
            ComboBoxStreamInfoChatSettingsEmoteMode.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.TE3ChatSettings))) { ComboBoxStreamInfoChatSettingsEmoteMode.Items.Add(item); if (target == item) { ComboBoxStreamInfoChatSettingsEmoteMode.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxStreamInfoChatSettingsEmoteMode.Items.Count > 0) { ComboBoxStreamInfoChatSettingsEmoteMode.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.StreamInfoChatFollowerMode);
            ComboBoxStreamInfoChatSettingsFollowerMode.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.TE3ChatSettings))) { ComboBoxStreamInfoChatSettingsFollowerMode.Items.Add(item); if (target == item) { ComboBoxStreamInfoChatSettingsFollowerMode.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxStreamInfoChatSettingsFollowerMode.Items.Count > 0) { ComboBoxStreamInfoChatSettingsFollowerMode.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.StreamInfoChatSlowMode);
            ComboBoxStreamInfoChatSettingsSlowMode.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.TE3ChatSettings))) { ComboBoxStreamInfoChatSettingsSlowMode.Items.Add(item); if (target == item) { ComboBoxStreamInfoChatSettingsSlowMode.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxStreamInfoChatSettingsSlowMode.Items.Count > 0) { ComboBoxStreamInfoChatSettingsSlowMode.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.StreamInfoChatSubscriberMode);
            ComboBoxStreamInfoChatSettingsSubscriberMode.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.TE3ChatSettings))) { ComboBoxStreamInfoChatSettingsSubscriberMode.Items.Add(item); if (target == item) { ComboBoxStreamInfoChatSettingsSubscriberMode.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxStreamInfoChatSettingsSubscriberMode.Items.Count > 0) { ComboBoxStreamInfoChatSettingsSubscriberMode.SelectedIndex = 0; }
            target = Ope.GetOption(TE3BaseLibraries.Enums.Ope.Strings.StreamInfoChatUniqueChatMode);
            ComboBoxStreamInfoChatSettingsUniqueChatMode.Items.Clear();
            foreach (var item in Enum.GetNames(typeof(Ope.TE3ChatSettings))) { ComboBoxStreamInfoChatSettingsUniqueChatMode.Items.Add(item); if (target == item) { ComboBoxStreamInfoChatSettingsUniqueChatMode.SelectedItem = item; } }
            if (string.IsNullOrEmpty(target) && ComboBoxStreamInfoChatSettingsUniqueChatMode.Items.Count > 0) { ComboBoxStreamInfoChatSettingsUniqueChatMode.SelectedIndex = 0; }
        }
        /// <summary>
        /// The order matters. The combo boxes are populated before SetAllChildrenSaveButtonEvent
        /// attaches the change handlers, so on the first pass the programmatic selections do not
        /// turn the save button red.
        /// </summary>
        private void OpeInitialize()
        {
            SetAvailabilityFromSTDOUTCheck();
            LabelExecFileForSTDOUT.TextChanged += SaveButton2Red;
            // On later calls the handlers are already attached, so selection changes made here
            // raise SaveButton2Red.
            GenerateComboBox();
            SetAllChildrenSaveButtonEvent(this);
            SetPreviewArea();
        }
        /// <summary>
        /// Walks the control tree depth-first and subscribes SaveButton2Red to the change event of
        /// every TextBox, CheckBox, NumericUpDown and ComboBox. Other control types are not hooked,
        /// but their children are still visited.
        /// </summary>
        private void SetAllChildrenSaveButtonEvent(Control parent)
        {
            // The flag is checked at every level of the recursion. SetOpe sets it after the first
            // full pass, so each later call returns at once.
            if (IsSaveButtonNotifierEventSet) { return; }
            foreach (Control child in parent.Controls)
            {
                if (child is TextBox) { child.TextChanged += SaveButton2Red; }
                else if (child is CheckBox checkBox) { checkBox.CheckedChanged += SaveButton2Red; }
                else if (child is NumericUpDown numericUpDown) { numericUpDown.ValueChanged += SaveButton2Red; }
                else if (child is ComboBox comboBox) { comboBox.SelectedIndexChanged += SaveButton2Red; }
                // Recursion reaches controls nested in containers such as panels and tab pages.
                // Without it, only the direct children of this control would be hooked.
                if (child.HasChildren) { SetAllChildrenSaveButtonEvent(child); }
            }
        }
        /// <summary>
        /// Can be raised from any event source, so the color change is sent to the control's UI
        /// thread through Invoke with Cornsilk and Red as the two arguments.
        /// </summary>
        private void SaveButton2Red(object sender, EventArgs e)
        {
            try
            {
                this.Invoke(new SaveButtonColorHandler(SwitchSaveButtonColor), Color.Cornsilk, Color.Red);
            }
            catch { }
        }
        /// <summary>
        /// The steps run in this order: store the operation, copy its values into the controls,
        /// build the lists and hook the change handlers, then pick the tab for the trigger type.
        /// The flag is set only after all of these, so the hooking in OpeInitialize happens on the
        /// first call only.
        /// </summary>
        public void SetOpe(TE3Operation ope)
        {
            Ope = ope;
            SetValueFromOpe();
            OpeInitialize();
            SetTabPageFromTType();
            IsSaveButtonNotifierEventSet = true;
            // The port is read from the root settings each time an operation is set. A later port
            // change is reflected only when SetOpe is called again.
            TextBoxAdditionalURL.Text = @"https://videos.example/test/TwitchVideosForOBS.html?port=" + root.Settings.GetSettings(Root.Decimals.TE3WSPort).ToString();
        }
        /// <summary>
        /// Stores the butler and snapshots name lists from the connected clients. Each list is
        /// replaced only when its client is ready, so otherwise it keeps its previous contents, and
        /// GenerateComboBox reads these snapshots.
        /// </summary>
        public void SetButler(Butler _b)
        {
            butler = _b;
            if (butler.kitsune.VTSC.Booted)
            {
                VTSHotkeyList = butler.kitsune.VTSC.GetHotkeyList();
                VTSModelList = butler.kitsune.VTSC.GetModelList();
            }
            if (butler.kitsune.OBSWS5C.Booted)
            {
                // OBS targets are scene names, then the source name of every item in every scene,
                // then input names. Distinct keeps the first occurrence, so a source in three
                // scenes appears once, at its first position.
                OBSTargetList = butler.kitsune.OBSWS5C.SceneNames.Concat(butler.kitsune.OBSWS5C.SceneItems.Values.SelectMany(x => x.Select(y => y.SourceName))).Concat(butler.kitsune.OBSWS5C.InputNames).Distinct().ToList();
                // Filter names are flattened across all entries of FilterItems and deduplicated
                // the same way.
                OBSFilterList = butler.kitsune.OBSWS5C.FilterItems.Values.SelectMany(x => x.Select(y => y.FilterName)).Distinct().ToList();
            }
            if (butler.kitsune.SLOBSC.IsListObtained)
            {
                // SLOBS targets are scene names followed by item names and then audio source
                // names, with duplicates removed and first-seen order kept.
                SLOBSTargetList = butler.kitsune.SLOBSC.Scenes.Select(x => x.Name).Concat(butler.kitsune.SLOBSC.Items.Select(y => y.Name)).Concat(butler.kitsune.SLOBSC.Audios.Select(z => z.Name)).Distinct().ToList();
            }
        }
        #endregion
    }
}
