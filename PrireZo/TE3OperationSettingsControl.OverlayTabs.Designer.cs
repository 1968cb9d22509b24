namespace PrireZo {
    partial class TE3OperationSettingsControl {

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TE3OperationSettingsControl));
            this.TableLayoutPanelParent = new System.Windows.Forms.TableLayoutPanel();
            this.TabControlMain = new System.Windows.Forms.TabControl();
            this.TabPageMedia = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonSelectMedia = new System.Windows.Forms.Button();
            this.TextBoxMediaPath = new System.Windows.Forms.TextBox();
            this.LabelMediaFile = new System.Windows.Forms.Label();
            this.LinkLabelTenorSearch = new System.Windows.Forms.LinkLabel();
            this.LabelMediaStyle = new System.Windows.Forms.Label();
            this.TextBoxMediaStyle = new System.Windows.Forms.TextBox();
            this.ButtonMediaStyleMagic = new System.Windows.Forms.Button();
            this.PanelMediaPreview = new System.Windows.Forms.Panel();
            this.AxWMP = new AxWMPLib.AxWindowsMediaPlayer();
            this.TableLayoutPanelAudioPreview = new System.Windows.Forms.TableLayoutPanel();
            this.PictureBoxImagePreview = new System.Windows.Forms.PictureBox();
            this.TabPageHTML = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonSelectHTMLFile = new System.Windows.Forms.Button();
            this.LabelHTMLFile = new System.Windows.Forms.Label();
            this.TextBoxHTMLFile = new System.Windows.Forms.TextBox();
            this.LabelHTMLArgs = new System.Windows.Forms.Label();
            this.TextBoxHTMLArgs = new System.Windows.Forms.TextBox();
            this.TabPageURL = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelURLArgs = new System.Windows.Forms.Label();
            this.ComboBoxURLMethod = new System.Windows.Forms.ComboBox();
            this.LabelURLWithinTanuMethod = new System.Windows.Forms.Label();
            this.LabelURLWithinTanu = new System.Windows.Forms.Label();
            this.TextBoxURL = new System.Windows.Forms.TextBox();
            this.LabelURL = new System.Windows.Forms.Label();
            this.CheckBoxUrlWithinTanu = new System.Windows.Forms.CheckBox();
            this.TableLayoutPanelURLArgs = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonURLArgsGenerate = new System.Windows.Forms.Button();
            this.TextBoxURLArgs = new System.Windows.Forms.TextBox();
            this.TabPageText = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.TextBoxTextValue = new System.Windows.Forms.TextBox();
            this.LabelTextValue = new System.Windows.Forms.Label();
            this.LabelTextStyle = new System.Windows.Forms.Label();
            this.tableLayoutPanel27 = new System.Windows.Forms.TableLayoutPanel();
            this.TextBoxTextStyle = new System.Windows.Forms.TextBox();
            this.ButtonTextDecorationGenerator = new System.Windows.Forms.Button();
            this.TabPageTwitchChat = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.TextBoxChatMessage = new System.Windows.Forms.TextBox();
            this.LabelTwitchChatMessage = new System.Windows.Forms.Label();
            this.LabelUsingSubAccount = new System.Windows.Forms.Label();
            this.CheckBoxUsingSubAccount = new System.Windows.Forms.CheckBox();
            this.TabPageTwitchCommand = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelTwitchCommandCMDTargetOption = new System.Windows.Forms.Label();
            this.LabelTwitchCommandType = new System.Windows.Forms.Label();
            this.LabelTwitchCommandTarget = new System.Windows.Forms.Label();
            this.LabelTwitchCommandOptionalNumber = new System.Windows.Forms.Label();
            this.NumericUpDownTwitchCommandOptionalNumber = new System.Windows.Forms.NumericUpDown();
            this.LabelTwitchCommandOption = new System.Windows.Forms.Label();
            this.ComboBoxTwitchCommandType = new System.Windows.Forms.ComboBox();
            this.LabelColorForAnnounce = new System.Windows.Forms.Label();
            this.ComboBoxColorForAnnounce = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel37 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonTwtichCommandAssingButton = new System.Windows.Forms.Button();
            this.TextBoxTwitchCommandTarget = new System.Windows.Forms.TextBox();
            this.ComboBoxTwitchCommandManagableCPList = new System.Windows.Forms.ComboBox();
            this.TableLayoutPanelTwitchCommandCPRStatus = new System.Windows.Forms.TableLayoutPanel();
            this.TextBoxTwitchCommandTargetOption = new System.Windows.Forms.TextBox();
            this.CheckBoxTwitchCommandCPRStatusByUserLogin = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel38 = new System.Windows.Forms.TableLayoutPanel();
            this.TextBoxTwitchCommandOptionalText = new System.Windows.Forms.TextBox();
            this.ButtonTwitchCommandChoiceMaker = new System.Windows.Forms.Button();
            this.TabPageTwitchVideo = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelTwitchVideoType = new System.Windows.Forms.Label();
            this.LabelTwitchRawLabel = new System.Windows.Forms.Label();
            this.TextBoxTwitchRawURL = new System.Windows.Forms.TextBox();
            this.ComboBoxTwitchVideoType = new System.Windows.Forms.ComboBox();
            this.LabelTwitchVideoTargetID = new System.Windows.Forms.Label();
            this.TextBoxTwitchVideoTargetID = new System.Windows.Forms.TextBox();
            this.LabelTwitchVideoOptionalNumber = new System.Windows.Forms.Label();
            this.NumericUpDownTwitchVideoOptionalNumber = new System.Windows.Forms.NumericUpDown();
            this.LabelTwitchVideoDuration = new System.Windows.Forms.Label();
            this.NumericUpDownTwitchVideoDuration = new System.Windows.Forms.NumericUpDown();
            this.LabelAdditionalBrowserSource = new System.Windows.Forms.Label();
            this.TextBoxAdditionalURL = new System.Windows.Forms.TextBox();
            this.LabelTwitchVideoTryToSeekbarLessClip = new System.Windows.Forms.Label();
            this.CheckBoxTwitchVideoTryRawClipURL = new System.Windows.Forms.CheckBox();
            this.TabPageExecFile = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonExecFilePath = new System.Windows.Forms.Button();
            this.LabelExecFilePath = new System.Windows.Forms.Label();
            this.LabelExecArgs = new System.Windows.Forms.Label();
            this.tableLayoutPanel25 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonEditExecFileArgs = new System.Windows.Forms.Button();
            this.TextBoxExecArgs = new System.Windows.Forms.TextBox();
            this.TextBoxExecFilePath = new System.Windows.Forms.TextBox();
            this.TabPageOBSOperation = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelOBSCommandType = new System.Windows.Forms.Label();
            this.LabelOBSCommandTarget = new System.Windows.Forms.Label();
            this.ComboBoxOBSCommandType = new System.Windows.Forms.ComboBox();
            this.TableLayoutPanel1OBSCommandTarget = new System.Windows.Forms.TableLayoutPanel();
            this.ComboBoxOBSAllNameList = new System.Windows.Forms.ComboBox();
            this.TextBoxOBSCommandTarget = new System.Windows.Forms.TextBox();
            this.ButtonAssignFromOBSTargetList = new System.Windows.Forms.Button();
            this.LabelOBSHotKey = new System.Windows.Forms.Label();
            this.TableLayoutPanel1OBSHotKey = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxOBSHotKeyModShift = new System.Windows.Forms.CheckBox();
            this.CheckBoxOBSHotKeyModAlt = new System.Windows.Forms.CheckBox();
            this.CheckBoxOBSHotKeyModCtrl = new System.Windows.Forms.CheckBox();
            this.ComboBoxOBSHotKey = new System.Windows.Forms.ComboBox();
            this.LabelOBSCommandOption = new System.Windows.Forms.Label();
            this.TableLayoutPanelOBSCommandOption = new System.Windows.Forms.TableLayoutPanel();
            this.ComboBoxOBSFilterList = new System.Windows.Forms.ComboBox();
            this.ButtonAssignFromOBSFilterList = new System.Windows.Forms.Button();
            this.TextBoxOBSCommandOption = new System.Windows.Forms.TextBox();
            this.LabelOBSScreenShotSize = new System.Windows.Forms.Label();
            this.TableLayoutPanelOBSScreenShotSize = new System.Windows.Forms.TableLayoutPanel();
            this.LabelOBSScreenShotWidth = new System.Windows.Forms.Label();
            this.LabelOBSScreenShotHeight = new System.Windows.Forms.Label();
            this.NumericUpDownOBSScreenShotWidth = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDownOBSScreenShotHeight = new System.Windows.Forms.NumericUpDown();
            this.ButtonOBSScreenShotShowSettings = new System.Windows.Forms.Button();
            this.LabelOBSScreenShotFile = new System.Windows.Forms.Label();
            this.TableLayoutPanelOBSScreenShotFile = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxSaveScreenShotStaticFile = new System.Windows.Forms.CheckBox();
            this.ButtonOBSScreenShotFile = new System.Windows.Forms.Button();
            this.TextBoxOBSScreenShotFile = new System.Windows.Forms.TextBox();
            this.LabelOBSSwitchBackTimer = new System.Windows.Forms.Label();
            this.NumericUpDownOBSSwitchBackTimer = new System.Windows.Forms.NumericUpDown();
            this.TabPageSLOBSOperation = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelSLOBSCommandType = new System.Windows.Forms.Label();
            this.LabelSLOBSCommandTarget = new System.Windows.Forms.Label();
            this.ComboBoxSLOBSCommandType = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.ComboBoxSLOBSTargetList = new System.Windows.Forms.ComboBox();
            this.TextBoxSLOBSCommandTarget = new System.Windows.Forms.TextBox();
            this.ButtonSLOBSTargetAssign = new System.Windows.Forms.Button();
            this.TabPageVTS = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanelVTSHotkeyList = new System.Windows.Forms.TableLayoutPanel();
            this.ComboBoxVTSHotKeyList = new System.Windows.Forms.ComboBox();
            this.TextBoxVTSHotKey = new System.Windows.Forms.TextBox();
            this.ButtonVTSHotKeyAssign = new System.Windows.Forms.Button();
            this.LabelVTSCommandType = new System.Windows.Forms.Label();
            this.LabelVTSModelTarget = new System.Windows.Forms.Label();
            this.ComboBoxVTSCommandType = new System.Windows.Forms.ComboBox();
            this.TableLayoutPanelVTSModelList = new System.Windows.Forms.TableLayoutPanel();
            this.ComboBoxVTSCommandTargetList = new System.Windows.Forms.ComboBox();
            this.TextBoxVTSCommandTarget = new System.Windows.Forms.TextBox();
            this.ButtonAssingVTSCommandTarget = new System.Windows.Forms.Button();
            this.LabelVTSHotkey = new System.Windows.Forms.Label();
            this.TabPageAnimaze = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxAnimazeHotKeyShift = new System.Windows.Forms.CheckBox();
            this.CheckBoxAnimazeHotKeyAlt = new System.Windows.Forms.CheckBox();
            this.CheckBoxAnimazeHotKeyCtrl = new System.Windows.Forms.CheckBox();
            this.ComboBoxAnimazeHotKey = new System.Windows.Forms.ComboBox();
            this.LabelAnimazeHotKey = new System.Windows.Forms.Label();
            this.TabPageSendKey = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelSendKeyKeyStroke = new System.Windows.Forms.Label();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.ComboBoxSendKeyKeyList = new System.Windows.Forms.ComboBox();
            this.TextBoxSendKeyMainKey = new System.Windows.Forms.TextBox();
            this.ButtonAddKeyStroke = new System.Windows.Forms.Button();
            this.LabelSendKeyModifier = new System.Windows.Forms.Label();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxSendKeyShift = new System.Windows.Forms.CheckBox();
            this.CheckBoxSendKeyAlt = new System.Windows.Forms.CheckBox();
            this.CheckBoxSendKeyCtrl = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonRemoveLastKey = new System.Windows.Forms.Button();
            this.ButtonResetMainKey = new System.Windows.Forms.Button();
            this.TabPageBouyomi = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel23 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelBouyomiCommandType = new System.Windows.Forms.Label();
            this.ComboBoxBouyomiCommandType = new System.Windows.Forms.ComboBox();
            this.LabelBouyomiVoiceType = new System.Windows.Forms.Label();
            this.ComboBoxBouyomiVoiceType = new System.Windows.Forms.ComboBox();
            this.LabelBouyomiTone = new System.Windows.Forms.Label();
            this.NumericUpDownBouyomiTone = new System.Windows.Forms.NumericUpDown();
            this.LabelBouyomiMessage = new System.Windows.Forms.Label();
            this.TextBoxBouyomiMessage = new System.Windows.Forms.TextBox();
            this.LabelBouyomiSpeed = new System.Windows.Forms.Label();
            this.LabelBouyomiVolume = new System.Windows.Forms.Label();
            this.NumericUpDownBouyomiSpeed = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDownBouyomiVolume = new System.Windows.Forms.NumericUpDown();
            this.TabPagePrisaVo = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel24 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxBrowserSourceClearQueue = new System.Windows.Forms.CheckBox();
            this.LabelTE3CommandType = new System.Windows.Forms.Label();
            this.TextBoxTE3SendSignal = new System.Windows.Forms.TextBox();
            this.ComboBoxTE3CommandType = new System.Windows.Forms.ComboBox();
            this.LabelTE3OptionalNumber = new System.Windows.Forms.Label();
            this.NumericUpDownTE3OptionalNumber = new System.Windows.Forms.NumericUpDown();
            this.TableLayoutPanelSaveActivities = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxTE3SaveActivitiesUsingStaticFile = new System.Windows.Forms.CheckBox();
            this.ButtonTE3SaveActivitiesStaticFile = new System.Windows.Forms.Button();
            this.TextBoxTE3SaveActivitiesStaticFileName = new System.Windows.Forms.TextBox();
            this.TableLayoutPanelTE3ChannelPoint = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonTE3CPAssign = new System.Windows.Forms.Button();
            this.ComboBoxTE3CPManupilation = new System.Windows.Forms.ComboBox();
            this.TextBoxTE3CPTargetName = new System.Windows.Forms.TextBox();
            this.ComboBoxTE3CPList = new System.Windows.Forms.ComboBox();
            this.LabelTE3ChannelPoint = new System.Windows.Forms.Label();
            this.LabelTE3TriggerManipulation = new System.Windows.Forms.Label();
            this.TableLayoutPanelTE3TriggerManipulation = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonTE3TriggerTargetAssign = new System.Windows.Forms.Button();
            this.ComboBoxTE3TriggerManType = new System.Windows.Forms.ComboBox();
            this.TextBoxTE3TriggerTarget = new System.Windows.Forms.TextBox();
            this.ComboBoxTE3TriggerTargetList = new System.Windows.Forms.ComboBox();
            this.TableLayoutPanelTE3CostModifier = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonTE3CostModifierTest = new System.Windows.Forms.Button();
            this.LabelTE3CostModifier = new System.Windows.Forms.Label();
            this.TextBoxTE3CostModifier = new System.Windows.Forms.TextBox();
            this.LabelTE3SendSignal = new System.Windows.Forms.Label();
            this.TabPageReferral = new System.Windows.Forms.TabPage();
            this.TableLayoutPanelReferral = new System.Windows.Forms.TableLayoutPanel();
            this.LabelReferralTargetId = new System.Windows.Forms.Label();
            this.LabelReferralText = new System.Windows.Forms.Label();
            this.tableLayoutPanel28 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonReferralFontColor = new System.Windows.Forms.Button();
            this.ComboBoxReferralCardTextPosition = new System.Windows.Forms.ComboBox();
            this.TextBoxReferralTextMessage = new System.Windows.Forms.TextBox();
            this.LabelReferralTextPosition = new System.Windows.Forms.Label();
            this.LabelReferralTextMessage = new System.Windows.Forms.Label();
            this.LabelReferralTextColor = new System.Windows.Forms.Label();
            this.TextBoxReferralTextColor = new System.Windows.Forms.TextBox();
            this.LabelReferralChat = new System.Windows.Forms.Label();
            this.LabelReferralCardAppearance = new System.Windows.Forms.Label();
            this.tableLayoutPanel29 = new System.Windows.Forms.TableLayoutPanel();
            this.NumericUpDownReferralFontSize = new System.Windows.Forms.NumericUpDown();
            this.ButtonReferralFontFamily = new System.Windows.Forms.Button();
            this.ButtonReferralBackgroundColor = new System.Windows.Forms.Button();
            this.LabelReferralBackgroundColor = new System.Windows.Forms.Label();
            this.TextBoxReferralBackgroundColor = new System.Windows.Forms.TextBox();
            this.LabelReferralFont = new System.Windows.Forms.Label();
            this.LabelReferralFontSize = new System.Windows.Forms.Label();
            this.TextBoxReferralFontFamily = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel30 = new System.Windows.Forms.TableLayoutPanel();
            this.TextBoxReferralChatComment = new System.Windows.Forms.TextBox();
            this.CheckBoxReferralUsingSubAccount = new System.Windows.Forms.CheckBox();
            this.LabelReferralDescription = new System.Windows.Forms.Label();
            this.LabelReferralType = new System.Windows.Forms.Label();
            this.tableLayoutPanel31 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonReferralCardDecorationMagic = new System.Windows.Forms.Button();
            this.TextBoxReferralCardDecorationMagic = new System.Windows.Forms.TextBox();
            this.ComboBoxReferralCardViewingOption = new System.Windows.Forms.ComboBox();
            this.LabelReferralCardDecoration = new System.Windows.Forms.Label();
            this.tableLayoutPanel32 = new System.Windows.Forms.TableLayoutPanel();
            this.NumericUpDownReferralCreatedDayCheck = new System.Windows.Forms.NumericUpDown();
            this.TextBoxReferralTargetId = new System.Windows.Forms.TextBox();
            this.LabelReferralProtection = new System.Windows.Forms.Label();
            this.LabelReferralCreateDayCheck = new System.Windows.Forms.Label();
            this.CheckBoxReferralAllowFromNoStreamTitle = new System.Windows.Forms.CheckBox();
            this.CheckBoxReferralAllowFromNoGame = new System.Windows.Forms.CheckBox();
            this.TabPageStreamInfo = new System.Windows.Forms.TabPage();
            this.TableLayoutPanelStreamInfo = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanelTryByCategoryName = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxStreamInfoChangeStreamCategoryByName = new System.Windows.Forms.CheckBox();
            this.TextBoxStreamInfoCategoryNameRaw = new System.Windows.Forms.TextBox();
            this.CheckBoxStreamInfoChangeStreamCategory = new System.Windows.Forms.CheckBox();
            this.CheckBoxStreamInfoChangeTitle = new System.Windows.Forms.CheckBox();
            this.TextBoxStreamInfoStreamTitle = new System.Windows.Forms.TextBox();
            this.TableLayoutPanelSearchCategory = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel35 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelStreamInfoCategoryName = new System.Windows.Forms.Label();
            this.LabelStreamInfoCategoryLabel = new System.Windows.Forms.Label();
            this.ButtonStreamInfoSearchCategory = new System.Windows.Forms.Button();
            this.tableLayoutPanel34 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelStreamInfoCategoryId = new System.Windows.Forms.Label();
            this.TextBoxStreamInfoCategoryID = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel33 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelStreamInfoChatSettingsEmoteMode = new System.Windows.Forms.Label();
            this.LabelStreamInfoChatSettingsFollowerMode = new System.Windows.Forms.Label();
            this.LabelStreamInfoChatSettingsSlowMode = new System.Windows.Forms.Label();
            this.ComboBoxStreamInfoChatSettingsEmoteMode = new System.Windows.Forms.ComboBox();
            this.ComboBoxStreamInfoChatSettingsFollowerMode = new System.Windows.Forms.ComboBox();
            this.ComboBoxStreamInfoChatSettingsSlowMode = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel36 = new System.Windows.Forms.TableLayoutPanel();
            this.ComboBoxStreamInfoChatSettingsSubscriberMode = new System.Windows.Forms.ComboBox();
            this.LabelStreamInfoChatSettingsSubscriberMode = new System.Windows.Forms.Label();
            this.LabelStreamInfoChatSettingsUniqueChatMode = new System.Windows.Forms.Label();
            this.ComboBoxStreamInfoChatSettingsUniqueChatMode = new System.Windows.Forms.ComboBox();
            this.TableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonSTDOUTArgs = new System.Windows.Forms.Button();
            this.ButtonExecFileForSTDOUT = new System.Windows.Forms.Button();
            this.CheckBoxUsingExecFileForSTDOUT = new System.Windows.Forms.CheckBox();
            this.LabelExecFileForSTDOUT = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonDiniedUser = new System.Windows.Forms.Button();
            this.ButtonAllowUsers = new System.Windows.Forms.Button();
            this.ButtonProperty = new System.Windows.Forms.Button();
            this.ButtonCoolTime = new System.Windows.Forms.Button();
            this.tableLayoutPanel26 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonSaveAndPreview = new System.Windows.Forms.Button();
            this.ButtonSave = new System.Windows.Forms.Button();
            this.TableLayoutPanelParent.SuspendLayout();
            this.TabControlMain.SuspendLayout();
            this.TabPageMedia.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.PanelMediaPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxWMP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxImagePreview)).BeginInit();
            this.TabPageHTML.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.TabPageURL.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.TableLayoutPanelURLArgs.SuspendLayout();
            this.TabPageText.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel27.SuspendLayout();
            this.TabPageTwitchChat.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.TabPageTwitchCommand.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTwitchCommandOptionalNumber)).BeginInit();
            this.tableLayoutPanel37.SuspendLayout();
            this.TableLayoutPanelTwitchCommandCPRStatus.SuspendLayout();
            this.tableLayoutPanel38.SuspendLayout();
            this.TabPageTwitchVideo.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTwitchVideoOptionalNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTwitchVideoDuration)).BeginInit();
            this.TabPageExecFile.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel25.SuspendLayout();
            this.TabPageOBSOperation.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.TableLayoutPanel1OBSCommandTarget.SuspendLayout();
            this.TableLayoutPanel1OBSHotKey.SuspendLayout();
            this.TableLayoutPanelOBSCommandOption.SuspendLayout();
            this.TableLayoutPanelOBSScreenShotSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownOBSScreenShotWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownOBSScreenShotHeight)).BeginInit();
            this.TableLayoutPanelOBSScreenShotFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownOBSSwitchBackTimer)).BeginInit();
            this.TabPageSLOBSOperation.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.TabPageVTS.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.TableLayoutPanelVTSHotkeyList.SuspendLayout();
            this.TableLayoutPanelVTSModelList.SuspendLayout();
            this.TabPageAnimaze.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.TabPageSendKey.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            this.tableLayoutPanel22.SuspendLayout();
            this.TabPageBouyomi.SuspendLayout();
            this.tableLayoutPanel23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownBouyomiTone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownBouyomiSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownBouyomiVolume)).BeginInit();
            this.TabPagePrisaVo.SuspendLayout();
            this.tableLayoutPanel24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTE3OptionalNumber)).BeginInit();
            this.TableLayoutPanelSaveActivities.SuspendLayout();
            this.TableLayoutPanelTE3ChannelPoint.SuspendLayout();
            this.TableLayoutPanelTE3TriggerManipulation.SuspendLayout();
            this.TableLayoutPanelTE3CostModifier.SuspendLayout();
            this.TabPageReferral.SuspendLayout();
            this.TableLayoutPanelReferral.SuspendLayout();
            this.tableLayoutPanel28.SuspendLayout();
            this.tableLayoutPanel29.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownReferralFontSize)).BeginInit();
            this.tableLayoutPanel30.SuspendLayout();
            this.tableLayoutPanel31.SuspendLayout();
            this.tableLayoutPanel32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownReferralCreatedDayCheck)).BeginInit();
            this.TabPageStreamInfo.SuspendLayout();
            this.TableLayoutPanelStreamInfo.SuspendLayout();
            this.TableLayoutPanelTryByCategoryName.SuspendLayout();
            this.TableLayoutPanelSearchCategory.SuspendLayout();
            this.tableLayoutPanel35.SuspendLayout();
            this.tableLayoutPanel34.SuspendLayout();
            this.tableLayoutPanel33.SuspendLayout();
            this.tableLayoutPanel36.SuspendLayout();
            this.TableLayoutPanelTop.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel26.SuspendLayout();
            this.SuspendLayout();

            //
            // TableLayoutPanelParent
            //
            this.TableLayoutPanelParent.AutoScroll = true;
            this.TableLayoutPanelParent.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.TableLayoutPanelParent.ColumnCount = 1;
            this.TableLayoutPanelParent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelParent.Controls.Add(this.TabControlMain, 0, 2);
            this.TableLayoutPanelParent.Controls.Add(this.TableLayoutPanelTop, 0, 0);
            this.TableLayoutPanelParent.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.TableLayoutPanelParent.Controls.Add(this.tableLayoutPanel26, 0, 3);
            this.TableLayoutPanelParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelParent.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanelParent.Name = "TableLayoutPanelParent";
            this.TableLayoutPanelParent.RowCount = 4;
            this.TableLayoutPanelParent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanelParent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanelParent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelParent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanelParent.Size = new System.Drawing.Size(760, 494);
            this.TableLayoutPanelParent.TabIndex = 0;

            //
            // TabControlMain
            //
            this.TabControlMain.Controls.Add(this.TabPageMedia);
            this.TabControlMain.Controls.Add(this.TabPageHTML);
            this.TabControlMain.Controls.Add(this.TabPageURL);
            this.TabControlMain.Controls.Add(this.TabPageText);
            this.TabControlMain.Controls.Add(this.TabPageTwitchChat);
            this.TabControlMain.Controls.Add(this.TabPageTwitchCommand);
            this.TabControlMain.Controls.Add(this.TabPageTwitchVideo);
            this.TabControlMain.Controls.Add(this.TabPageExecFile);
            this.TabControlMain.Controls.Add(this.TabPageOBSOperation);
            this.TabControlMain.Controls.Add(this.TabPageSLOBSOperation);
            this.TabControlMain.Controls.Add(this.TabPageVTS);
            this.TabControlMain.Controls.Add(this.TabPageAnimaze);
            this.TabControlMain.Controls.Add(this.TabPageSendKey);
            this.TabControlMain.Controls.Add(this.TabPageBouyomi);
            this.TabControlMain.Controls.Add(this.TabPagePrisaVo);
            this.TabControlMain.Controls.Add(this.TabPageReferral);
            this.TabControlMain.Controls.Add(this.TabPageStreamInfo);
            this.TabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlMain.Location = new System.Drawing.Point(3, 83);
            this.TabControlMain.Multiline = true;
            this.TabControlMain.Name = "TabControlMain";
            this.TabControlMain.SelectedIndex = 0;
            this.TabControlMain.Size = new System.Drawing.Size(754, 368);
            this.TabControlMain.TabIndex = 1;
            this.TabControlMain.SelectedIndexChanged += new System.EventHandler(this.TabControlMain_SelectedIndexChanged);

            //
            // TabPageMedia
            //
            this.TabPageMedia.AutoScroll = true;
            this.TabPageMedia.Controls.Add(this.tableLayoutPanel1);
            this.TabPageMedia.Location = new System.Drawing.Point(4, 40);
            this.TabPageMedia.Name = "TabPageMedia";
            this.TabPageMedia.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageMedia.Size = new System.Drawing.Size(746, 324);
            this.TabPageMedia.TabIndex = 0;
            this.TabPageMedia.Text = "Media";
            this.TabPageMedia.UseVisualStyleBackColor = true;

            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 714F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.PanelMediaPreview, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(740, 318);
            this.tableLayoutPanel1.TabIndex = 0;

            //
            // tableLayoutPanel4
            //
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tableLayoutPanel4.Controls.Add(this.ButtonSelectMedia, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.TextBoxMediaPath, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.LabelMediaFile, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.LinkLabelTenorSearch, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.LabelMediaStyle, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.TextBoxMediaStyle, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.ButtonMediaStyleMagic, 3, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(734, 59);
            this.tableLayoutPanel4.TabIndex = 0;

            //
            // ButtonSelectMedia
            //
            this.ButtonSelectMedia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ButtonSelectMedia.Location = new System.Drawing.Point(131, 3);
            this.ButtonSelectMedia.Name = "ButtonSelectMedia";
            this.ButtonSelectMedia.Size = new System.Drawing.Size(80, 23);
            this.ButtonSelectMedia.TabIndex = 4;
            this.ButtonSelectMedia.Text = "Select File";
            this.ButtonSelectMedia.UseVisualStyleBackColor = true;
            this.ButtonSelectMedia.Click += new System.EventHandler(this.ButtonSelectMedia_Click);

            //
            // TextBoxMediaPath
            //
            this.TextBoxMediaPath.AllowDrop = true;
            this.TextBoxMediaPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxMediaPath.Location = new System.Drawing.Point(219, 5);
            this.TextBoxMediaPath.Name = "TextBoxMediaPath";
            this.TextBoxMediaPath.Size = new System.Drawing.Size(404, 19);
            this.TextBoxMediaPath.TabIndex = 5;
            this.TextBoxMediaPath.TextChanged += new System.EventHandler(this.TextBoxMediaPath_TextChanged);
            this.TextBoxMediaPath.DragDrop += new System.Windows.Forms.DragEventHandler(this.TextBoxMediaPath_DragDrop);
            this.TextBoxMediaPath.DragEnter += new System.Windows.Forms.DragEventHandler(this.TextBoxMediaPath_DragEnter);

            //
            // LabelMediaFile
            //
            this.LabelMediaFile.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelMediaFile.AutoSize = true;
            this.LabelMediaFile.Location = new System.Drawing.Point(70, 8);
            this.LabelMediaFile.Name = "LabelMediaFile";
            this.LabelMediaFile.Size = new System.Drawing.Size(55, 12);
            this.LabelMediaFile.TabIndex = 6;
            this.LabelMediaFile.Text = "media file";
            this.LabelMediaFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            //
            // LinkLabelTenorSearch
            //
            this.LinkLabelTenorSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LinkLabelTenorSearch.AutoSize = true;
            this.LinkLabelTenorSearch.Location = new System.Drawing.Point(629, 8);
            this.LinkLabelTenorSearch.Name = "LinkLabelTenorSearch";
            this.LinkLabelTenorSearch.Size = new System.Drawing.Size(85, 12);
            this.LinkLabelTenorSearch.TabIndex = 7;
            this.LinkLabelTenorSearch.TabStop = true;
            this.LinkLabelTenorSearch.Text = "search by tenor";
            this.LinkLabelTenorSearch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelTenorSearch_LinkClicked);

            //
            // LabelMediaStyle
            //
            this.LabelMediaStyle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelMediaStyle.AutoSize = true;
            this.LabelMediaStyle.Location = new System.Drawing.Point(158, 38);
            this.LabelMediaStyle.Name = "LabelMediaStyle";
            this.LabelMediaStyle.Size = new System.Drawing.Size(55, 12);
            this.LabelMediaStyle.TabIndex = 8;
            this.LabelMediaStyle.Text = "media file";
            this.LabelMediaStyle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            //
            // TextBoxMediaStyle
            //
            this.TextBoxMediaStyle.AllowDrop = true;
            this.TextBoxMediaStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxMediaStyle.Location = new System.Drawing.Point(219, 34);
            this.TextBoxMediaStyle.Name = "TextBoxMediaStyle";
            this.TextBoxMediaStyle.Size = new System.Drawing.Size(404, 19);
            this.TextBoxMediaStyle.TabIndex = 9;

            //
            // ButtonMediaStyleMagic
            //
            this.ButtonMediaStyleMagic.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ButtonMediaStyleMagic.Location = new System.Drawing.Point(629, 32);
            this.ButtonMediaStyleMagic.Name = "ButtonMediaStyleMagic";
            this.ButtonMediaStyleMagic.Size = new System.Drawing.Size(80, 23);
            this.ButtonMediaStyleMagic.TabIndex = 10;
            this.ButtonMediaStyleMagic.Text = "Generate";
            this.ButtonMediaStyleMagic.UseVisualStyleBackColor = true;
            this.ButtonMediaStyleMagic.Click += new System.EventHandler(this.ButtonMediaStyleMagic_Click);

            //
            // PanelMediaPreview
            //
            this.PanelMediaPreview.Controls.Add(this.AxWMP);
            this.PanelMediaPreview.Controls.Add(this.TableLayoutPanelAudioPreview);
            this.PanelMediaPreview.Controls.Add(this.PictureBoxImagePreview);
            this.PanelMediaPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMediaPreview.Location = new System.Drawing.Point(3, 68);
            this.PanelMediaPreview.Name = "PanelMediaPreview";
            this.PanelMediaPreview.Size = new System.Drawing.Size(734, 247);
            this.PanelMediaPreview.TabIndex = 1;

            //
            // AxWMP
            //
            this.AxWMP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.AxWMP.Enabled = true;
            this.AxWMP.Location = new System.Drawing.Point(0, 0);
            this.AxWMP.Name = "AxWMP";
            this.AxWMP.Size = new System.Drawing.Size(734, 247);
            this.AxWMP.TabIndex = 2;

            //
            // TableLayoutPanelAudioPreview
            //
            this.TableLayoutPanelAudioPreview.ColumnCount = 2;
            this.TableLayoutPanelAudioPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelAudioPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelAudioPreview.Location = new System.Drawing.Point(125, 3);
            this.TableLayoutPanelAudioPreview.Name = "TableLayoutPanelAudioPreview";
            this.TableLayoutPanelAudioPreview.RowCount = 1;
            this.TableLayoutPanelAudioPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelAudioPreview.Size = new System.Drawing.Size(226, 44);
            this.TableLayoutPanelAudioPreview.TabIndex = 1;
            this.TableLayoutPanelAudioPreview.Visible = false;

            //
            // PictureBoxImagePreview
            //
            this.PictureBoxImagePreview.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PictureBoxImagePreview.Location = new System.Drawing.Point(55, 32);
            this.PictureBoxImagePreview.Name = "PictureBoxImagePreview";
            this.PictureBoxImagePreview.Size = new System.Drawing.Size(100, 50);
            this.PictureBoxImagePreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBoxImagePreview.TabIndex = 0;
            this.PictureBoxImagePreview.TabStop = false;
            this.PictureBoxImagePreview.Visible = false;

            //
            // TabPageHTML
            //
            this.TabPageHTML.AutoScroll = true;
            this.TabPageHTML.Controls.Add(this.tableLayoutPanel3);
            this.TabPageHTML.Location = new System.Drawing.Point(4, 40);
            this.TabPageHTML.Name = "TabPageHTML";
            this.TabPageHTML.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageHTML.Size = new System.Drawing.Size(746, 324);
            this.TabPageHTML.TabIndex = 1;
            this.TabPageHTML.Text = "HTML";
            this.TabPageHTML.UseVisualStyleBackColor = true;

            //
            // tableLayoutPanel3
            //
            this.tableLayoutPanel3.AutoScroll = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.TextBoxHTMLFile, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.LabelHTMLArgs, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.TextBoxHTMLArgs, 1, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 7;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(740, 318);
            this.tableLayoutPanel3.TabIndex = 1;

            //
            // tableLayoutPanel5
            //
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.ButtonSelectHTMLFile, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.LabelHTMLFile, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(194, 42);
            this.tableLayoutPanel5.TabIndex = 1;

            //
            // ButtonSelectHTMLFile
            //
            this.ButtonSelectHTMLFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ButtonSelectHTMLFile.Location = new System.Drawing.Point(107, 9);
            this.ButtonSelectHTMLFile.Name = "ButtonSelectHTMLFile";
            this.ButtonSelectHTMLFile.Size = new System.Drawing.Size(80, 23);
            this.ButtonSelectHTMLFile.TabIndex = 4;
            this.ButtonSelectHTMLFile.Text = "Select File";
            this.ButtonSelectHTMLFile.UseVisualStyleBackColor = true;
            this.ButtonSelectHTMLFile.Click += new System.EventHandler(this.ButtonSelectHTMLFile_Click);

            //
            // LabelHTMLFile
            //
            this.LabelHTMLFile.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelHTMLFile.AutoSize = true;
            this.LabelHTMLFile.Location = new System.Drawing.Point(46, 15);
            this.LabelHTMLFile.Name = "LabelHTMLFile";
            this.LabelHTMLFile.Size = new System.Drawing.Size(55, 12);
            this.LabelHTMLFile.TabIndex = 6;
            this.LabelHTMLFile.Text = "HTML file";
            this.LabelHTMLFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            //
            // TextBoxHTMLFile
            //
            this.TextBoxHTMLFile.AllowDrop = true;
            this.TextBoxHTMLFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxHTMLFile.Location = new System.Drawing.Point(203, 14);
            this.TextBoxHTMLFile.Name = "TextBoxHTMLFile";
            this.TextBoxHTMLFile.Size = new System.Drawing.Size(534, 19);
            this.TextBoxHTMLFile.TabIndex = 6;
            this.TextBoxHTMLFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.TextBoxMediaPath_DragDrop);
            this.TextBoxHTMLFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.TextBoxMediaPath_DragEnter);

            //
            // LabelHTMLArgs
            //
            this.LabelHTMLArgs.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelHTMLArgs.AutoSize = true;
            this.LabelHTMLArgs.Location = new System.Drawing.Point(64, 66);
            this.LabelHTMLArgs.Name = "LabelHTMLArgs";
            this.LabelHTMLArgs.Size = new System.Drawing.Size(133, 12);
            this.LabelHTMLArgs.TabIndex = 7;
            this.LabelHTMLArgs.Text = "HTML Args (without \"?\")";
            this.LabelHTMLArgs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            //
            // TextBoxHTMLArgs
            //
            this.TextBoxHTMLArgs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxHTMLArgs.Location = new System.Drawing.Point(203, 62);
            this.TextBoxHTMLArgs.Name = "TextBoxHTMLArgs";
            this.TextBoxHTMLArgs.Size = new System.Drawing.Size(534, 19);
            this.TextBoxHTMLArgs.TabIndex = 8;

            //
            // TabPageURL
            //
            this.TabPageURL.Controls.Add(this.tableLayoutPanel6);
            this.TabPageURL.Location = new System.Drawing.Point(4, 40);
            this.TabPageURL.Name = "TabPageURL";
            this.TabPageURL.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageURL.Size = new System.Drawing.Size(746, 324);
            this.TabPageURL.TabIndex = 2;
            this.TabPageURL.Text = "URL";
            this.TabPageURL.UseVisualStyleBackColor = true;

            //
            // tableLayoutPanel6
            //
            this.tableLayoutPanel6.AutoScroll = true;
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.LabelURLArgs, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.ComboBoxURLMethod, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.LabelURLWithinTanuMethod, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.LabelURLWithinTanu, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.TextBoxURL, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.LabelURL, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.CheckBoxUrlWithinTanu, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.TableLayoutPanelURLArgs, 1, 3);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 7;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(740, 318);
            this.tableLayoutPanel6.TabIndex = 2;

            //
            // LabelURLArgs
            //
            this.LabelURLArgs.AutoSize = true;
            this.LabelURLArgs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelURLArgs.Location = new System.Drawing.Point(3, 99);
            this.LabelURLArgs.Name = "LabelURLArgs";
            this.LabelURLArgs.Size = new System.Drawing.Size(214, 120);
            this.LabelURLArgs.TabIndex = 15;
            this.LabelURLArgs.Text = "args";
            this.LabelURLArgs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            //
            // ComboBoxURLMethod
            //
            this.ComboBoxURLMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboBoxURLMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxURLMethod.FormattingEnabled = true;
            this.ComboBoxURLMethod.Location = new System.Drawing.Point(223, 72);
            this.ComboBoxURLMethod.Name = "ComboBoxURLMethod";
            this.ComboBoxURLMethod.Size = new System.Drawing.Size(228, 20);
            this.ComboBoxURLMethod.TabIndex = 14;
            this.ComboBoxURLMethod.SelectedIndexChanged += new System.EventHandler(this.ComboBoxURLMethod_SelectedIndexChanged);

            //
            // LabelURLWithinTanuMethod
            //
            this.LabelURLWithinTanuMethod.AutoSize = true;
            this.LabelURLWithinTanuMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelURLWithinTanuMethod.Location = new System.Drawing.Point(3, 66);
            this.LabelURLWithinTanuMethod.Name = "LabelURLWithinTanuMethod";
            this.LabelURLWithinTanuMethod.Size = new System.Drawing.Size(214, 33);
            this.LabelURLWithinTanuMethod.TabIndex = 10;
            this.LabelURLWithinTanuMethod.Text = "method";
            this.LabelURLWithinTanuMethod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            //
            // LabelURLWithinTanu
            //
            this.LabelURLWithinTanu.AutoSize = true;
            this.LabelURLWithinTanu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelURLWithinTanu.Location = new System.Drawing.Point(3, 33);
            this.LabelURLWithinTanu.Name = "LabelURLWithinTanu";
            this.LabelURLWithinTanu.Size = new System.Drawing.Size(214, 33);
            this.LabelURLWithinTanu.TabIndex = 8;
            this.LabelURLWithinTanu.Text = "execute within PrisaVo3";
            this.LabelURLWithinTanu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            //
            // TextBoxURL
            //
            this.TextBoxURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxURL.Location = new System.Drawing.Point(223, 7);
            this.TextBoxURL.Name = "TextBoxURL";
            this.TextBoxURL.Size = new System.Drawing.Size(514, 19);
            this.TextBoxURL.TabIndex = 6;

            //
            // LabelURL
            //
            this.LabelURL.AutoSize = true;
            this.LabelURL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelURL.Location = new System.Drawing.Point(3, 0);
            this.LabelURL.Name = "LabelURL";
            this.LabelURL.Size = new System.Drawing.Size(214, 33);
            this.LabelURL.TabIndex = 7;
            this.LabelURL.Text = "URL (except for twitch video / clip)";
            this.LabelURL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            //
            // CheckBoxUrlWithinTanu
            //
            this.CheckBoxUrlWithinTanu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CheckBoxUrlWithinTanu.AutoSize = true;
            this.CheckBoxUrlWithinTanu.Location = new System.Drawing.Point(223, 41);
            this.CheckBoxUrlWithinTanu.Name = "CheckBoxUrlWithinTanu";
            this.CheckBoxUrlWithinTanu.Size = new System.Drawing.Size(63, 16);
            this.CheckBoxUrlWithinTanu.TabIndex = 9;
            this.CheckBoxUrlWithinTanu.Text = "enabled";
            this.CheckBoxUrlWithinTanu.UseVisualStyleBackColor = true;
            this.CheckBoxUrlWithinTanu.CheckedChanged += new System.EventHandler(this.CheckBoxUrlWithinTanu_CheckedChanged);

            //
            // TableLayoutPanelURLArgs
            //
            this.TableLayoutPanelURLArgs.ColumnCount = 2;
            this.TableLayoutPanelURLArgs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelURLArgs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.TableLayoutPanelURLArgs.Controls.Add(this.ButtonURLArgsGenerate, 1, 0);
            this.TableLayoutPanelURLArgs.Controls.Add(this.TextBoxURLArgs, 0, 0);
            this.TableLayoutPanelURLArgs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelURLArgs.Location = new System.Drawing.Point(223, 102);
            this.TableLayoutPanelURLArgs.Name = "TableLayoutPanelURLArgs";
            this.TableLayoutPanelURLArgs.RowCount = 1;
            this.TableLayoutPanelURLArgs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelURLArgs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelURLArgs.Size = new System.Drawing.Size(514, 114);
            this.TableLayoutPanelURLArgs.TabIndex = 17;

            //
            // ButtonURLArgsGenerate
            //
            this.ButtonURLArgsGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonURLArgsGenerate.Location = new System.Drawing.Point(347, 3);
            this.ButtonURLArgsGenerate.Name = "ButtonURLArgsGenerate";
            this.ButtonURLArgsGenerate.Size = new System.Drawing.Size(164, 21);
            this.ButtonURLArgsGenerate.TabIndex = 17;
            this.ButtonURLArgsGenerate.Text = "Generate for PNGTPLanveza";
            this.ButtonURLArgsGenerate.UseVisualStyleBackColor = true;
            this.ButtonURLArgsGenerate.Click += new System.EventHandler(this.ButtonURLArgsGenerate_Click);

            //
            // TextBoxURLArgs
            //
            this.TextBoxURLArgs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBoxURLArgs.Location = new System.Drawing.Point(3, 3);
            this.TextBoxURLArgs.Multiline = true;
            this.TextBoxURLArgs.Name = "TextBoxURLArgs";
            this.TextBoxURLArgs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TextBoxURLArgs.Size = new System.Drawing.Size(338, 108);
            this.TextBoxURLArgs.TabIndex = 16;
            this.TextBoxURLArgs.WordWrap = false;

            //
            // TabPageText
            //
            this.TabPageText.Controls.Add(this.tableLayoutPanel7);
            this.TabPageText.Location = new System.Drawing.Point(4, 40);
            this.TabPageText.Name = "TabPageText";
            this.TabPageText.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageText.Size = new System.Drawing.Size(746, 324);
            this.TabPageText.TabIndex = 3;
            this.TabPageText.Text = "Text";
            this.TabPageText.UseVisualStyleBackColor = true;

            //
            // tableLayoutPanel7
            //
            this.tableLayoutPanel7.AutoScroll = true;
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.TextBoxTextValue, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.LabelTextValue, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.LabelTextStyle, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel27, 1, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 7;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        #endregion
    }
}
