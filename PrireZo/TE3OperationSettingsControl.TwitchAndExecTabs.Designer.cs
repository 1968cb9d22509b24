using System.Windows.Forms;
using System.Drawing;

namespace PrireZo
{
    public partial class TE3OperationSettingsControl : UserControl
    {
        #region PartClassesMethods

        private void InitializeComponentPart2()
        {
            // tableLayoutPanel7
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel7.Size = new Size(740, 318);
            tableLayoutPanel7.TabIndex = 3;
            // TextBoxTextValue
            TextBoxTextValue.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            TextBoxTextValue.Location = new Point(139, 6);
            TextBoxTextValue.Multiline = true;
            TextBoxTextValue.Name = "TextBoxTextValue";
            TextBoxTextValue.ScrollBars = ScrollBars.Both;
            TextBoxTextValue.Size = new Size(598, 57);
            TextBoxTextValue.TabIndex = 6;
            // LabelTextValue
            LabelTextValue.Anchor = AnchorStyles.Right;
            LabelTextValue.AutoSize = true;
            LabelTextValue.Location = new Point(62, 29);
            LabelTextValue.Name = "LabelTextValue";
            LabelTextValue.Size = new Size(71, 12);
            LabelTextValue.TabIndex = 7;
            LabelTextValue.Text = "Text on OBS";
            LabelTextValue.TextAlign = ContentAlignment.MiddleRight;
            // LabelTextStyle
            LabelTextStyle.Anchor = AnchorStyles.Right;
            LabelTextStyle.AutoSize = true;
            LabelTextStyle.Location = new Point(75, 88);
            LabelTextStyle.Name = "LabelTextStyle";
            LabelTextStyle.Size = new Size(58, 12);
            LabelTextStyle.TabIndex = 8;
            LabelTextStyle.Text = "Text Style";
            LabelTextStyle.TextAlign = ContentAlignment.MiddleRight;
            // tableLayoutPanel27
            tableLayoutPanel27.ColumnCount = 2;
            tableLayoutPanel27.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 71.73913F));
            tableLayoutPanel27.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28.26087F));
            tableLayoutPanel27.Controls.Add(TextBoxTextStyle, 0, 0);
            tableLayoutPanel27.Controls.Add(ButtonTextDecorationGenerator, 1, 0);
            tableLayoutPanel27.Dock = DockStyle.Fill;
            tableLayoutPanel27.Location = new Point(139, 73);
            tableLayoutPanel27.Name = "tableLayoutPanel27";
            tableLayoutPanel27.RowCount = 1;
            tableLayoutPanel27.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel27.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel27.Size = new Size(598, 42);
            tableLayoutPanel27.TabIndex = 10;
            // TextBoxTextStyle
            TextBoxTextStyle.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            TextBoxTextStyle.Location = new Point(3, 11);
            TextBoxTextStyle.Name = "TextBoxTextStyle";
            TextBoxTextStyle.Size = new Size(423, 19);
            TextBoxTextStyle.TabIndex = 9;
            // ButtonTextDecorationGenerator
            ButtonTextDecorationGenerator.Anchor = AnchorStyles.Left;
            ButtonTextDecorationGenerator.Location = new Point(432, 9);
            ButtonTextDecorationGenerator.Name = "ButtonTextDecorationGenerator";
            ButtonTextDecorationGenerator.Size = new Size(105, 23);
            ButtonTextDecorationGenerator.TabIndex = 10;
            ButtonTextDecorationGenerator.Text = "Generate";
            ButtonTextDecorationGenerator.UseVisualStyleBackColor = true;
            ButtonTextDecorationGenerator.Click += ButtonTextDecorationGenerator_Click;
            // TabPageTwitchChat
            TabPageTwitchChat.Controls.Add(tableLayoutPanel8);
            TabPageTwitchChat.Location = new Point(4, 40);
            TabPageTwitchChat.Name = "TabPageTwitchChat";
            TabPageTwitchChat.Padding = new Padding(3);
            TabPageTwitchChat.Size = new Size(746, 324);
            TabPageTwitchChat.TabIndex = 4;
            TabPageTwitchChat.Text = "TwitchChat";
            TabPageTwitchChat.UseVisualStyleBackColor = true;
            // tableLayoutPanel8
            tableLayoutPanel8.AutoScroll = true;
            tableLayoutPanel8.ColumnCount = 2;
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 146F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel8.Controls.Add(TextBoxChatMessage, 1, 0);
            tableLayoutPanel8.Controls.Add(LabelTwitchChatMessage, 0, 0);
            tableLayoutPanel8.Controls.Add(LabelUsingSubAccount, 0, 1);
            tableLayoutPanel8.Controls.Add(CheckBoxUsingSubAccount, 1, 1);
            tableLayoutPanel8.Dock = DockStyle.Fill;
            tableLayoutPanel8.Location = new Point(3, 3);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 7;
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel8.Size = new Size(740, 318);
            tableLayoutPanel8.TabIndex = 4;
            // TextBoxChatMessage
            TextBoxChatMessage.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            TextBoxChatMessage.Location = new Point(149, 14);
            TextBoxChatMessage.Name = "TextBoxChatMessage";
            TextBoxChatMessage.Size = new Size(588, 19);
            TextBoxChatMessage.TabIndex = 6;
            // LabelTwitchChatMessage
            LabelTwitchChatMessage.Anchor = AnchorStyles.Right;
            LabelTwitchChatMessage.AutoSize = true;
            LabelTwitchChatMessage.Location = new Point(65, 18);
            LabelTwitchChatMessage.Name = "LabelTwitchChatMessage";
            LabelTwitchChatMessage.Size = new Size(78, 12);
            LabelTwitchChatMessage.TabIndex = 7;
            LabelTwitchChatMessage.Text = "Chat Message";
            LabelTwitchChatMessage.TextAlign = ContentAlignment.MiddleRight;
            // LabelUsingSubAccount
            LabelUsingSubAccount.Anchor = AnchorStyles.Right;
            LabelUsingSubAccount.AutoSize = true;
            LabelUsingSubAccount.Location = new Point(43, 66);
            LabelUsingSubAccount.Name = "LabelUsingSubAccount";
            LabelUsingSubAccount.Size = new Size(100, 12);
            LabelUsingSubAccount.TabIndex = 8;
            LabelUsingSubAccount.Text = "Using sub account";
            LabelUsingSubAccount.TextAlign = ContentAlignment.MiddleRight;
            // CheckBoxUsingSubAccount
            CheckBoxUsingSubAccount.Anchor = AnchorStyles.Left;
            CheckBoxUsingSubAccount.AutoSize = true;
            CheckBoxUsingSubAccount.Location = new Point(149, 64);
            CheckBoxUsingSubAccount.Name = "CheckBoxUsingSubAccount";
            CheckBoxUsingSubAccount.Size = new Size(57, 16);
            CheckBoxUsingSubAccount.TabIndex = 9;
            CheckBoxUsingSubAccount.Text = "enable";
            CheckBoxUsingSubAccount.UseVisualStyleBackColor = true;
            // TabPageTwitchCommand
            TabPageTwitchCommand.Controls.Add(tableLayoutPanel9);
            TabPageTwitchCommand.Location = new Point(4, 40);
            TabPageTwitchCommand.Name = "TabPageTwitchCommand";
            TabPageTwitchCommand.Padding = new Padding(3);
            TabPageTwitchCommand.Size = new Size(746, 324);
            TabPageTwitchCommand.TabIndex = 5;
            TabPageTwitchCommand.Text = "TwitchCommand";
            TabPageTwitchCommand.UseVisualStyleBackColor = true;
            // tableLayoutPanel9
            tableLayoutPanel9.AutoScroll = true;
            tableLayoutPanel9.ColumnCount = 2;
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 146F));
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel9.Controls.Add(LabelTwitchCommandCMDTargetOption, 0, 5);
            tableLayoutPanel9.Controls.Add(LabelTwitchCommandType, 0, 0);
            tableLayoutPanel9.Controls.Add(LabelTwitchCommandTarget, 0, 1);
            tableLayoutPanel9.Controls.Add(LabelTwitchCommandOptionalNumber, 0, 2);
            tableLayoutPanel9.Controls.Add(NumericUpDownTwitchCommandOptionalNumber, 1, 2);
            tableLayoutPanel9.Controls.Add(LabelTwitchCommandOption, 0, 3);
            tableLayoutPanel9.Controls.Add(ComboBoxTwitchCommandType, 1, 0);
            tableLayoutPanel9.Controls.Add(LabelColorForAnnounce, 0, 4);
            tableLayoutPanel9.Controls.Add(ComboBoxColorForAnnounce, 1, 4);
            tableLayoutPanel9.Controls.Add(tableLayoutPanel37, 1, 1);
            tableLayoutPanel9.Controls.Add(TableLayoutPanelTwitchCommandCPRStatus, 1, 5);
            tableLayoutPanel9.Controls.Add(tableLayoutPanel38, 1, 3);
            tableLayoutPanel9.Dock = DockStyle.Fill;
            tableLayoutPanel9.Location = new Point(3, 3);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 8;
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel9.Size = new Size(740, 318);
            tableLayoutPanel9.TabIndex = 5;
            // LabelTwitchCommandCMDTargetOption
            LabelTwitchCommandCMDTargetOption.Anchor = AnchorStyles.Right;
            LabelTwitchCommandCMDTargetOption.AutoSize = true;
            LabelTwitchCommandCMDTargetOption.Location = new Point(68, 214);
            LabelTwitchCommandCMDTargetOption.Name = "LabelTwitchCommandCMDTargetOption";
            LabelTwitchCommandCMDTargetOption.Size = new Size(75, 12);
            LabelTwitchCommandCMDTargetOption.TabIndex = 18;
            LabelTwitchCommandCMDTargetOption.Text = "Target Option";
            LabelTwitchCommandCMDTargetOption.TextAlign = ContentAlignment.MiddleRight;
            // LabelTwitchCommandType
            LabelTwitchCommandType.Anchor = AnchorStyles.Right;
            LabelTwitchCommandType.AutoSize = true;
            LabelTwitchCommandType.Location = new Point(59, 14);
            LabelTwitchCommandType.Name = "LabelTwitchCommandType";
            LabelTwitchCommandType.Size = new Size(84, 12);
            LabelTwitchCommandType.TabIndex = 7;
            LabelTwitchCommandType.Text = "Command Type";
            LabelTwitchCommandType.TextAlign = ContentAlignment.MiddleRight;
            // LabelTwitchCommandTarget
            LabelTwitchCommandTarget.Anchor = AnchorStyles.Right;
            LabelTwitchCommandTarget.AutoSize = true;
            LabelTwitchCommandTarget.Location = new Point(51, 54);
            LabelTwitchCommandTarget.Name = "LabelTwitchCommandTarget";
            LabelTwitchCommandTarget.Size = new Size(92, 12);
            LabelTwitchCommandTarget.TabIndex = 8;
            LabelTwitchCommandTarget.Text = "Command Target";
            LabelTwitchCommandTarget.TextAlign = ContentAlignment.MiddleRight;
            // LabelTwitchCommandOptionalNumber
            LabelTwitchCommandOptionalNumber.Anchor = AnchorStyles.Right;
            LabelTwitchCommandOptionalNumber.AutoSize = true;
            LabelTwitchCommandOptionalNumber.Location = new Point(53, 94);
            LabelTwitchCommandOptionalNumber.Name = "LabelTwitchCommandOptionalNumber";
            LabelTwitchCommandOptionalNumber.Size = new Size(90, 12);
            LabelTwitchCommandOptionalNumber.TabIndex = 9;
            LabelTwitchCommandOptionalNumber.Text = "Optional Number";
            LabelTwitchCommandOptionalNumber.TextAlign = ContentAlignment.MiddleRight;
            // NumericUpDownTwitchCommandOptionalNumber
            NumericUpDownTwitchCommandOptionalNumber.Anchor = AnchorStyles.Left;
            NumericUpDownTwitchCommandOptionalNumber.Location = new Point(149, 90);
            NumericUpDownTwitchCommandOptionalNumber.Maximum = new decimal(new int[] { 1209600, 0, 0, 0 });
            NumericUpDownTwitchCommandOptionalNumber.Name = "NumericUpDownTwitchCommandOptionalNumber";
            NumericUpDownTwitchCommandOptionalNumber.Size = new Size(120, 19);
            NumericUpDownTwitchCommandOptionalNumber.TabIndex = 10;
            NumericUpDownTwitchCommandOptionalNumber.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // LabelTwitchCommandOption
            LabelTwitchCommandOption.Anchor = AnchorStyles.Right;
            LabelTwitchCommandOption.AutoSize = true;
            LabelTwitchCommandOption.Location = new Point(69, 134);
            LabelTwitchCommandOption.Name = "LabelTwitchCommandOption";
            LabelTwitchCommandOption.Size = new Size(74, 12);
            LabelTwitchCommandOption.TabIndex = 11;
            LabelTwitchCommandOption.Text = "Optional Text";
            LabelTwitchCommandOption.TextAlign = ContentAlignment.MiddleRight;
            // ComboBoxTwitchCommandType
            ComboBoxTwitchCommandType.Anchor = AnchorStyles.Left;
            ComboBoxTwitchCommandType.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxTwitchCommandType.FormattingEnabled = true;
            ComboBoxTwitchCommandType.Location = new Point(149, 10);
            ComboBoxTwitchCommandType.Name = "ComboBoxTwitchCommandType";
            ComboBoxTwitchCommandType.Size = new Size(177, 20);
            ComboBoxTwitchCommandType.TabIndex = 13;
            ComboBoxTwitchCommandType.SelectedIndexChanged += ComboBoxTwitchCommandType_SelectedIndexChanged;
            // LabelColorForAnnounce
            LabelColorForAnnounce.Anchor = AnchorStyles.Right;
            LabelColorForAnnounce.AutoSize = true;
            LabelColorForAnnounce.Location = new Point(39, 174);
            LabelColorForAnnounce.Name = "LabelColorForAnnounce";
            LabelColorForAnnounce.Size = new Size(104, 12);
            LabelColorForAnnounce.TabIndex = 14;
            LabelColorForAnnounce.Text = "Color for Announce";
            LabelColorForAnnounce.TextAlign = ContentAlignment.MiddleRight;
            // ComboBoxColorForAnnounce
            ComboBoxColorForAnnounce.Anchor = AnchorStyles.Left;
            ComboBoxColorForAnnounce.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxColorForAnnounce.FormattingEnabled = true;
            ComboBoxColorForAnnounce.Location = new Point(149, 170);
            ComboBoxColorForAnnounce.Name = "ComboBoxColorForAnnounce";
            ComboBoxColorForAnnounce.Size = new Size(177, 20);
            ComboBoxColorForAnnounce.TabIndex = 15;
            // tableLayoutPanel37
            tableLayoutPanel37.ColumnCount = 3;
            tableLayoutPanel37.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel37.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel37.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel37.Controls.Add(ButtonTwtichCommandAssingButton, 1, 0);
            tableLayoutPanel37.Controls.Add(TextBoxTwitchCommandTarget, 0, 0);
            tableLayoutPanel37.Controls.Add(ComboBoxTwitchCommandManagableCPList, 2, 0);
            tableLayoutPanel37.Dock = DockStyle.Fill;
            tableLayoutPanel37.Location = new Point(149, 43);
            tableLayoutPanel37.Name = "tableLayoutPanel37";
            tableLayoutPanel37.RowCount = 1;
            tableLayoutPanel37.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel37.Size = new Size(588, 34);
            tableLayoutPanel37.TabIndex = 16;
            // ButtonTwtichCommandAssingButton
            ButtonTwtichCommandAssingButton.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            ButtonTwtichCommandAssingButton.Location = new Point(237, 5);
            ButtonTwtichCommandAssingButton.Name = "ButtonTwtichCommandAssingButton";
            ButtonTwtichCommandAssingButton.Size = new Size(114, 23);
            ButtonTwtichCommandAssingButton.TabIndex = 14;
            ButtonTwtichCommandAssingButton.Text = "<- assign";
            ButtonTwtichCommandAssingButton.UseVisualStyleBackColor = true;
            ButtonTwtichCommandAssingButton.Click += ButtonTwtichCommandAssingButton_Click;
            // TextBoxTwitchCommandTarget
            TextBoxTwitchCommandTarget.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            TextBoxTwitchCommandTarget.Location = new Point(3, 7);
            TextBoxTwitchCommandTarget.Name = "TextBoxTwitchCommandTarget";
            TextBoxTwitchCommandTarget.Size = new Size(228, 19);
            TextBoxTwitchCommandTarget.TabIndex = 6;
            // ComboBoxTwitchCommandManagableCPList
            ComboBoxTwitchCommandManagableCPList.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            ComboBoxTwitchCommandManagableCPList.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxTwitchCommandManagableCPList.FormattingEnabled = true;
            ComboBoxTwitchCommandManagableCPList.Location = new Point(357, 7);
            ComboBoxTwitchCommandManagableCPList.Name = "ComboBoxTwitchCommandManagableCPList";
            ComboBoxTwitchCommandManagableCPList.Size = new Size(228, 20);
            ComboBoxTwitchCommandManagableCPList.TabIndex = 13;
            // TableLayoutPanelTwitchCommandCPRStatus
            TableLayoutPanelTwitchCommandCPRStatus.ColumnCount = 2;
            TableLayoutPanelTwitchCommandCPRStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.14286F));
            TableLayoutPanelTwitchCommandCPRStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 67.85714F));
            TableLayoutPanelTwitchCommandCPRStatus.Controls.Add(TextBoxTwitchCommandTargetOption, 1, 0);
            TableLayoutPanelTwitchCommandCPRStatus.Controls.Add(CheckBoxTwitchCommandCPRStatusByUserLogin, 0, 0);
            TableLayoutPanelTwitchCommandCPRStatus.Dock = DockStyle.Fill;
            TableLayoutPanelTwitchCommandCPRStatus.Location = new Point(149, 203);
            TableLayoutPanelTwitchCommandCPRStatus.Name = "TableLayoutPanelTwitchCommandCPRStatus";
            TableLayoutPanelTwitchCommandCPRStatus.RowCount = 1;
            TableLayoutPanelTwitchCommandCPRStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            TableLayoutPanelTwitchCommandCPRStatus.Size = new Size(588, 34);
            TableLayoutPanelTwitchCommandCPRStatus.TabIndex = 17;
            // TextBoxTwitchCommandTargetOption
            TextBoxTwitchCommandTargetOption.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            TextBoxTwitchCommandTargetOption.Location = new Point(192, 7);
            TextBoxTwitchCommandTargetOption.Name = "TextBoxTwitchCommandTargetOption";
            TextBoxTwitchCommandTargetOption.Size = new Size(393, 19);
            TextBoxTwitchCommandTargetOption.TabIndex = 13;
            // CheckBoxTwitchCommandCPRStatusByUserLogin
            CheckBoxTwitchCommandCPRStatusByUserLogin.Anchor = AnchorStyles.Right;
            CheckBoxTwitchCommandCPRStatusByUserLogin.AutoSize = true;
            CheckBoxTwitchCommandCPRStatusByUserLogin.Location = new Point(41, 9);
            CheckBoxTwitchCommandCPRStatusByUserLogin.Name = "CheckBoxTwitchCommandCPRStatusByUserLogin";
            CheckBoxTwitchCommandCPRStatusByUserLogin.Size = new Size(145, 16);
            CheckBoxTwitchCommandCPRStatusByUserLogin.TabIndex = 0;
            CheckBoxTwitchCommandCPRStatusByUserLogin.Text = "Search by User LoginID";
            CheckBoxTwitchCommandCPRStatusByUserLogin.UseVisualStyleBackColor = true;
            // tableLayoutPanel38
            tableLayoutPanel38.ColumnCount = 2;
            tableLayoutPanel38.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel38.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tableLayoutPanel38.Controls.Add(TextBoxTwitchCommandOptionalText, 0, 0);
            tableLayoutPanel38.Controls.Add(ButtonTwitchCommandChoiceMaker, 1, 0);
            tableLayoutPanel38.Dock = DockStyle.Fill;
            tableLayoutPanel38.Location = new Point(149, 123);
            tableLayoutPanel38.Name = "tableLayoutPanel38";
            tableLayoutPanel38.RowCount = 1;
            tableLayoutPanel38.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel38.Size = new Size(588, 34);
            tableLayoutPanel38.TabIndex = 19;
            // TextBoxTwitchCommandOptionalText
            TextBoxTwitchCommandOptionalText.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            TextBoxTwitchCommandOptionalText.Location = new Point(3, 7);
            TextBoxTwitchCommandOptionalText.Name = "TextBoxTwitchCommandOptionalText";
            TextBoxTwitchCommandOptionalText.Size = new Size(432, 19);
            TextBoxTwitchCommandOptionalText.TabIndex = 12;
            // ButtonTwitchCommandChoiceMaker
            ButtonTwitchCommandChoiceMaker.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            ButtonTwitchCommandChoiceMaker.Location = new Point(441, 5);
            ButtonTwitchCommandChoiceMaker.Name = "ButtonTwitchCommandChoiceMaker";
            ButtonTwitchCommandChoiceMaker.Size = new Size(144, 23);
            ButtonTwitchCommandChoiceMaker.TabIndex = 13;
            ButtonTwitchCommandChoiceMaker.Text = "choice maker";
            ButtonTwitchCommandChoiceMaker.UseVisualStyleBackColor = true;
            ButtonTwitchCommandChoiceMaker.Click += ButtonTwitchCommandChoiceMaker_Click;
            // TabPageTwitchVideo
            TabPageTwitchVideo.Controls.Add(tableLayoutPanel10);
            TabPageTwitchVideo.Location = new Point(4, 40);
            TabPageTwitchVideo.Name = "TabPageTwitchVideo";
            TabPageTwitchVideo.Padding = new Padding(3);
            TabPageTwitchVideo.Size = new Size(746, 324);
            TabPageTwitchVideo.TabIndex = 6;
            TabPageTwitchVideo.Text = "TwitchVideo";
            TabPageTwitchVideo.UseVisualStyleBackColor = true;
            // tableLayoutPanel10
            tableLayoutPanel10.AutoScroll = true;
            tableLayoutPanel10.ColumnCount = 2;
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 146F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel10.Controls.Add(LabelTwitchVideoType, 0, 0);
            tableLayoutPanel10.Controls.Add(LabelTwitchRawLabel, 0, 1);
            tableLayoutPanel10.Controls.Add(TextBoxTwitchRawURL, 1, 1);
            tableLayoutPanel10.Controls.Add(ComboBoxTwitchVideoType, 1, 0);
            tableLayoutPanel10.Controls.Add(LabelTwitchVideoTargetID, 0, 2);
            tableLayoutPanel10.Controls.Add(TextBoxTwitchVideoTargetID, 1, 2);
            tableLayoutPanel10.Controls.Add(LabelTwitchVideoOptionalNumber, 0, 4);
            tableLayoutPanel10.Controls.Add(NumericUpDownTwitchVideoOptionalNumber, 1, 4);
            tableLayoutPanel10.Controls.Add(LabelTwitchVideoDuration, 0, 3);
            tableLayoutPanel10.Controls.Add(NumericUpDownTwitchVideoDuration, 1, 3);
            tableLayoutPanel10.Controls.Add(LabelAdditionalBrowserSource, 0, 6);
            tableLayoutPanel10.Controls.Add(TextBoxAdditionalURL, 1, 6);
            tableLayoutPanel10.Controls.Add(LabelTwitchVideoTryToSeekbarLessClip, 0, 5);
            tableLayoutPanel10.Controls.Add(CheckBoxTwitchVideoTryRawClipURL, 1, 5);
            tableLayoutPanel10.Dock = DockStyle.Fill;
            tableLayoutPanel10.Location = new Point(3, 3);
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 8;
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel10.Size = new Size(740, 318);
            tableLayoutPanel10.TabIndex = 6;
            // LabelTwitchVideoType
            LabelTwitchVideoType.Anchor = AnchorStyles.Right;
            LabelTwitchVideoType.AutoSize = true;
            LabelTwitchVideoType.Location = new Point(80, 14);
            LabelTwitchVideoType.Name = "LabelTwitchVideoType";
            LabelTwitchVideoType.Size = new Size(63, 12);
            LabelTwitchVideoType.TabIndex = 7;
            LabelTwitchVideoType.Text = "Video Type";
            LabelTwitchVideoType.TextAlign = ContentAlignment.MiddleRight;
            // LabelTwitchRawLabel
            LabelTwitchRawLabel.Anchor = AnchorStyles.Right;
            LabelTwitchRawLabel.AutoSize = true;
            LabelTwitchRawLabel.Location = new Point(90, 54);
            LabelTwitchRawLabel.Name = "LabelTwitchRawLabel";
            LabelTwitchRawLabel.Size = new Size(53, 12);
            LabelTwitchRawLabel.TabIndex = 8;
            LabelTwitchRawLabel.Text = "Raw URL";
            LabelTwitchRawLabel.TextAlign = ContentAlignment.MiddleRight;
            // TextBoxTwitchRawURL
            TextBoxTwitchRawURL.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            TextBoxTwitchRawURL.Location = new Point(149, 50);
            TextBoxTwitchRawURL.Name = "TextBoxTwitchRawURL";
            TextBoxTwitchRawURL.Size = new Size(588, 19);
            TextBoxTwitchRawURL.TabIndex = 6;
            // ComboBoxTwitchVideoType
            ComboBoxTwitchVideoType.Anchor = AnchorStyles.Left;
            ComboBoxTwitchVideoType.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxTwitchVideoType.FormattingEnabled = true;
            ComboBoxTwitchVideoType.Location = new Point(149, 10);
            ComboBoxTwitchVideoType.Name = "ComboBoxTwitchVideoType";
            ComboBoxTwitchVideoType.Size = new Size(177, 20);
            ComboBoxTwitchVideoType.TabIndex = 13;
            ComboBoxTwitchVideoType.SelectedIndexChanged += ComboBoxTwitchVideoType_SelectedIndexChanged;
            // LabelTwitchVideoTargetID
            LabelTwitchVideoTargetID.Anchor = AnchorStyles.Right;
            LabelTwitchVideoTargetID.AutoSize = true;
            LabelTwitchVideoTargetID.Location = new Point(90, 94);
            LabelTwitchVideoTargetID.Name = "LabelTwitchVideoTargetID";
            LabelTwitchVideoTargetID.Size = new Size(53, 12);
            LabelTwitchVideoTargetID.TabIndex = 11;
            LabelTwitchVideoTargetID.Text = "Target ID";
            LabelTwitchVideoTargetID.TextAlign = ContentAlignment.MiddleRight;
            // TextBoxTwitchVideoTargetID
            TextBoxTwitchVideoTargetID.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            TextBoxTwitchVideoTargetID.Location = new Point(149, 90);
            TextBoxTwitchVideoTargetID.Name = "TextBoxTwitchVideoTargetID";
            TextBoxTwitchVideoTargetID.Size = new Size(588, 19);
            TextBoxTwitchVideoTargetID.TabIndex = 12;
            // LabelTwitchVideoOptionalNumber
            LabelTwitchVideoOptionalNumber.Anchor = AnchorStyles.Right;
            LabelTwitchVideoOptionalNumber.AutoSize = true;
            LabelTwitchVideoOptionalNumber.Location = new Point(11, 174);
            LabelTwitchVideoOptionalNumber.Name = "LabelTwitchVideoOptionalNumber";
            LabelTwitchVideoOptionalNumber.Size = new Size(132, 12);
            LabelTwitchVideoOptionalNumber.TabIndex = 14;
            LabelTwitchVideoOptionalNumber.Text = "Day(s) for searching clip";
            LabelTwitchVideoOptionalNumber.TextAlign = ContentAlignment.MiddleRight;
            // NumericUpDownTwitchVideoOptionalNumber
            NumericUpDownTwitchVideoOptionalNumber.Anchor = AnchorStyles.Left;
            NumericUpDownTwitchVideoOptionalNumber.Location = new Point(149, 170);
            NumericUpDownTwitchVideoOptionalNumber.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            NumericUpDownTwitchVideoOptionalNumber.Minimum = new decimal(new int[] { 7, 0, 0, 0 });
            NumericUpDownTwitchVideoOptionalNumber.Name = "NumericUpDownTwitchVideoOptionalNumber";
            NumericUpDownTwitchVideoOptionalNumber.Size = new Size(120, 19);
            NumericUpDownTwitchVideoOptionalNumber.TabIndex = 15;
            NumericUpDownTwitchVideoOptionalNumber.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // LabelTwitchVideoDuration
            LabelTwitchVideoDuration.Anchor = AnchorStyles.Right;
            LabelTwitchVideoDuration.AutoSize = true;
            LabelTwitchVideoDuration.Location = new Point(62, 134);
            LabelTwitchVideoDuration.Name = "LabelTwitchVideoDuration";
            LabelTwitchVideoDuration.Size = new Size(81, 12);
            LabelTwitchVideoDuration.TabIndex = 16;
            LabelTwitchVideoDuration.Text = "Video Duration";
            LabelTwitchVideoDuration.TextAlign = ContentAlignment.MiddleRight;
            // NumericUpDownTwitchVideoDuration
            NumericUpDownTwitchVideoDuration.Anchor = AnchorStyles.Left;
            NumericUpDownTwitchVideoDuration.Location = new Point(149, 130);
            NumericUpDownTwitchVideoDuration.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            NumericUpDownTwitchVideoDuration.Name = "NumericUpDownTwitchVideoDuration";
            NumericUpDownTwitchVideoDuration.Size = new Size(120, 19);
            NumericUpDownTwitchVideoDuration.TabIndex = 17;
            // LabelAdditionalBrowserSource
            LabelAdditionalBrowserSource.AutoSize = true;
            LabelAdditionalBrowserSource.ForeColor = Color.Firebrick;
            LabelAdditionalBrowserSource.Location = new Point(3, 240);
            LabelAdditionalBrowserSource.Name = "LabelAdditionalBrowserSource";
            LabelAdditionalBrowserSource.Size = new Size(136, 48);
            LabelAdditionalBrowserSource.TabIndex = 18;
            LabelAdditionalBrowserSource.Text = "* if you want to show twitch video, create additional browser source of the left url *";
            LabelAdditionalBrowserSource.TextAlign = ContentAlignment.MiddleRight;
            // TextBoxAdditionalURL
            TextBoxAdditionalURL.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            TextBoxAdditionalURL.Location = new Point(149, 254);
            TextBoxAdditionalURL.Name = "TextBoxAdditionalURL";
            TextBoxAdditionalURL.Size = new Size(588, 19);
            TextBoxAdditionalURL.TabIndex = 19;
            // LabelTwitchVideoTryToSeekbarLessClip
            LabelTwitchVideoTryToSeekbarLessClip.Anchor = AnchorStyles.Right;
            LabelTwitchVideoTryToSeekbarLessClip.AutoSize = true;
            LabelTwitchVideoTryToSeekbarLessClip.Location = new Point(14, 208);
            LabelTwitchVideoTryToSeekbarLessClip.Name = "LabelTwitchVideoTryToSeekbarLessClip";
            LabelTwitchVideoTryToSeekbarLessClip.Size = new Size(129, 24);
            LabelTwitchVideoTryToSeekbarLessClip.TabIndex = 20;
            LabelTwitchVideoTryToSeekbarLessClip.Text = "Try to use seekbar-less clip";
            LabelTwitchVideoTryToSeekbarLessClip.TextAlign = ContentAlignment.MiddleRight;
            // CheckBoxTwitchVideoTryRawClipURL
            CheckBoxTwitchVideoTryRawClipURL.Anchor = AnchorStyles.Left;
            CheckBoxTwitchVideoTryRawClipURL.AutoSize = true;
            CheckBoxTwitchVideoTryRawClipURL.Location = new Point(149, 212);
            CheckBoxTwitchVideoTryRawClipURL.Name = "CheckBoxTwitchVideoTryRawClipURL";
            CheckBoxTwitchVideoTryRawClipURL.Size = new Size(319, 16);
            CheckBoxTwitchVideoTryRawClipURL.TabIndex = 21;
            CheckBoxTwitchVideoTryRawClipURL.Text = "enable (clip will be displayed in the main browser source)";
            CheckBoxTwitchVideoTryRawClipURL.UseVisualStyleBackColor = true;
            // TabPageExecFile
            TabPageExecFile.Controls.Add(tableLayoutPanel11);
            TabPageExecFile.Location = new Point(4, 40);
            TabPageExecFile.Name = "TabPageExecFile";
            TabPageExecFile.Padding = new Padding(3);
            TabPageExecFile.Size = new Size(746, 324);
            TabPageExecFile.TabIndex = 7;
            TabPageExecFile.Text = "ExecFile";
            TabPageExecFile.UseVisualStyleBackColor = true;
            // tableLayoutPanel11
            tableLayoutPanel11.AutoScroll = true;
            tableLayoutPanel11.ColumnCount = 2;
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel11.Controls.Add(tableLayoutPanel12, 0, 0);
            tableLayoutPanel11.Controls.Add(LabelExecArgs, 0, 1);
            tableLayoutPanel11.Controls.Add(tableLayoutPanel25, 1, 1);
            tableLayoutPanel11.Controls.Add(TextBoxExecFilePath, 1, 0);
            tableLayoutPanel11.Dock = DockStyle.Fill;
            tableLayoutPanel11.Location = new Point(3, 3);
            tableLayoutPanel11.Name = "tableLayoutPanel11";
            tableLayoutPanel11.RowCount = 7;
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel11.Size = new Size(740, 318);
            tableLayoutPanel11.TabIndex = 2;
            // tableLayoutPanel12
            tableLayoutPanel12.ColumnCount = 3;
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 104F));
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 112F));
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel12.Controls.Add(ButtonExecFilePath, 1, 0);
            tableLayoutPanel12.Controls.Add(LabelExecFilePath, 0, 0);
            tableLayoutPanel12.Dock = DockStyle.Fill;
            tableLayoutPanel12.Location = new Point(3, 3);
            tableLayoutPanel12.Name = "tableLayoutPanel12";
            tableLayoutPanel12.RowCount = 1;
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel12.Size = new Size(194, 42);
            tableLayoutPanel12.TabIndex = 1;
            // ButtonExecFilePath
            ButtonExecFilePath.Anchor = AnchorStyles.Left;
            ButtonExecFilePath.Location = new Point(107, 9);
            ButtonExecFilePath.Name = "ButtonExecFilePath";
            ButtonExecFilePath.Size = new Size(80, 23);
            ButtonExecFilePath.TabIndex = 4;
            ButtonExecFilePath.Text = "Select File";
            ButtonExecFilePath.UseVisualStyleBackColor = true;
            ButtonExecFilePath.Click += ButtonExecFilePath_Click;
            // LabelExecFilePath
            LabelExecFilePath.Anchor = AnchorStyles.Right;
            LabelExecFilePath.AutoSize = true;
            LabelExecFilePath.Location = new Point(51, 15);
            LabelExecFilePath.Name = "LabelExecFilePath";
            LabelExecFilePath.Size = new Size(50, 12);
            LabelExecFilePath.TabIndex = 6;
            LabelExecFilePath.Text = "Exec file";
            LabelExecFilePath.TextAlign = ContentAlignment.MiddleRight;
            // LabelExecArgs
            LabelExecArgs.Anchor = AnchorStyles.Right;
            LabelExecArgs.AutoSize = true;
            LabelExecArgs.Location = new Point(139, 66);
            LabelExecArgs.Name = "LabelExecArgs";
            LabelExecArgs.Size = new Size(58, 12);
            LabelExecArgs.TabIndex = 7;
            LabelExecArgs.Text = "Exec Args";
            LabelExecArgs.TextAlign = ContentAlignment.MiddleRight;
            // tableLayoutPanel25
            tableLayoutPanel25.ColumnCount = 2;
            tableLayoutPanel25.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel25.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel25.Controls.Add(ButtonEditExecFileArgs, 1, 0);
            tableLayoutPanel25.Controls.Add(TextBoxExecArgs, 0, 0);
            tableLayoutPanel25.Dock = DockStyle.Fill;
            tableLayoutPanel25.Location = new Point(203, 51);
            tableLayoutPanel25.Name = "tableLayoutPanel25";
            tableLayoutPanel25.RowCount = 1;
            tableLayoutPanel25.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel25.Size = new Size(534, 42);
            tableLayoutPanel25.TabIndex = 9;
            // ButtonEditExecFileArgs
            ButtonEditExecFileArgs.Anchor = AnchorStyles.Left;
            ButtonEditExecFileArgs.Location = new Point(270, 9);
            ButtonEditExecFileArgs.Name = "ButtonEditExecFileArgs";
            ButtonEditExecFileArgs.Size = new Size(80, 23);
            ButtonEditExecFileArgs.TabIndex = 9;
            ButtonEditExecFileArgs.Text = "Edit Args";
            ButtonEditExecFileArgs.UseVisualStyleBackColor = true;
            ButtonEditExecFileArgs.Click += ButtonEditExecFileArgs_Click;
            // TextBoxExecArgs
            TextBoxExecArgs.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            TextBoxExecArgs.Location = new Point(3, 11);
            TextBoxExecArgs.Name = "TextBoxExecArgs";
            TextBoxExecArgs.ReadOnly = true;
            TextBoxExecArgs.Size = new Size(261, 19);
            TextBoxExecArgs.TabIndex = 8;
            // TextBoxExecFilePath
            TextBoxExecFilePath.AllowDrop = true;
            TextBoxExecFilePath.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            TextBoxExecFilePath.Location = new Point(203, 14);
            TextBoxExecFilePath.Name = "TextBoxExecFilePath";
            TextBoxExecFilePath.Size = new Size(534, 19);
            TextBoxExecFilePath.TabIndex = 6;
            TextBoxExecFilePath.DragDrop += TextBoxMediaPath_DragDrop;
            TextBoxExecFilePath.DragEnter += TextBoxMediaPath_DragEnter;
            // TabPageOBSOperation
            TabPageOBSOperation.Controls.Add(tableLayoutPanel13);
            TabPageOBSOperation.Location = new Point(4, 40);
            TabPageOBSOperation.Name = "TabPageOBSOperation";
            TabPageOBSOperation.Padding = new Padding(3);
            TabPageOBSOperation.Size = new Size(746, 324);
            TabPageOBSOperation.TabIndex = 8;
            TabPageOBSOperation.Text = "OBS";
            TabPageOBSOperation.UseVisualStyleBackColor = true;
            // tableLayoutPanel13
            tableLayoutPanel13.AutoScroll = true;
            tableLayoutPanel13.ColumnCount = 2;
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 176F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel13.Controls.Add(LabelOBSCommandType, 0, 0);
            tableLayoutPanel13.Controls.Add(LabelOBSCommandTarget, 0, 1);
            tableLayoutPanel13.Controls.Add(ComboBoxOBSCommandType, 1, 0);
            tableLayoutPanel13.Controls.Add(TableLayoutPanel1OBSCommandTarget, 1, 1);
            tableLayoutPanel13.Controls.Add(LabelOBSHotKey, 0, 3);
            tableLayoutPanel13.Controls.Add(TableLayoutPanel1OBSHotKey, 1, 3);
            tableLayoutPanel13.Controls.Add(LabelOBSCommandOption, 0, 2);
            tableLayoutPanel13.Controls.Add(TableLayoutPanelOBSCommandOption, 1, 2);
            tableLayoutPanel13.Controls.Add(LabelOBSScreenShotSize, 0, 4);
            tableLayoutPanel13.Controls.Add(TableLayoutPanelOBSScreenShotSize, 1, 4);
            tableLayoutPanel13.Controls.Add(LabelOBSScreenShotFile, 0, 5);
            tableLayoutPanel13.Controls.Add(TableLayoutPanelOBSScreenShotFile, 1, 5);
            tableLayoutPanel13.Controls.Add(LabelOBSSwitchBackTimer, 0, 6);
            tableLayoutPanel13.Controls.Add(NumericUpDownOBSSwitchBackTimer, 1, 6);
            tableLayoutPanel13.Dock = DockStyle.Fill;
            tableLayoutPanel13.Location = new Point(3, 3);
            tableLayoutPanel13.Name = "tableLayoutPanel13";
            tableLayoutPanel13.RowCount = 8;
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel13.Size = new Size(740, 318);
            tableLayoutPanel13.TabIndex = 6;
            // LabelOBSCommandType
            LabelOBSCommandType.Anchor = AnchorStyles.Right;
            LabelOBSCommandType.AutoSize = true;
            LabelOBSCommandType.Location = new Point(62, 14);
            LabelOBSCommandType.Name = "LabelOBSCommandType";
            LabelOBSCommandType.Size = new Size(111, 12);
            LabelOBSCommandType.TabIndex = 7;
            LabelOBSCommandType.Text = "OBS Command Type";
            LabelOBSCommandType.TextAlign = ContentAlignment.MiddleRight;
            // LabelOBSCommandTarget
            LabelOBSCommandTarget.Anchor = AnchorStyles.Right;
            LabelOBSCommandTarget.AutoSize = true;
            LabelOBSCommandTarget.Location = new Point(54, 54);
            LabelOBSCommandTarget.Name = "LabelOBSCommandTarget";
            LabelOBSCommandTarget.Size = new Size(119, 12);
            LabelOBSCommandTarget.TabIndex = 8;
            LabelOBSCommandTarget.Text = "OBS Command Target";
            LabelOBSCommandTarget.TextAlign = ContentAlignment.MiddleRight;
            // ComboBoxOBSCommandType
            ComboBoxOBSCommandType.Anchor = AnchorStyles.Left;
            ComboBoxOBSCommandType.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxOBSCommandType.FormattingEnabled = true;
            ComboBoxOBSCommandType.Location = new Point(179, 10);
            ComboBoxOBSCommandType.Name = "ComboBoxOBSCommandType";
            ComboBoxOBSCommandType.Size = new Size(177, 20);
            ComboBoxOBSCommandType.TabIndex = 13;
            ComboBoxOBSCommandType.SelectedIndexChanged += ComboBoxOBSCommandType_SelectedIndexChanged;
            // TableLayoutPanel1OBSCommandTarget
            TableLayoutPanel1OBSCommandTarget.ColumnCount = 3;
            TableLayoutPanel1OBSCommandTarget.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            TableLayoutPanel1OBSCommandTarget.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            TableLayoutPanel1OBSCommandTarget.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            TableLayoutPanel1OBSCommandTarget.Controls.Add(ComboBoxOBSAllNameList, 2, 0);
            TableLayoutPanel1OBSCommandTarget.Controls.Add(TextBoxOBSCommandTarget, 0, 0);
            TableLayoutPanel1OBSCommandTarget.Controls.Add(ButtonAssignFromOBSTargetList, 1, 0);
            TableLayoutPanel1OBSCommandTarget.Dock = DockStyle.Fill;
            TableLayoutPanel1OBSCommandTarget.Location = new Point(179, 43);
            TableLayoutPanel1OBSCommandTarget.Name = "TableLayoutPanel1OBSCommandTarget";
            TableLayoutPanel1OBSCommandTarget.RowCount = 1;
            TableLayoutPanel1OBSCommandTarget.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            TableLayoutPanel1OBSCommandTarget.Size = new Size(558, 34);
            TableLayoutPanel1OBSCommandTarget.TabIndex = 19;
            // ComboBoxOBSAllNameList
            ComboBoxOBSAllNameList.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            ComboBoxOBSAllNameList.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxOBSAllNameList.FormattingEnabled = true;
            ComboBoxOBSAllNameList.Location = new Point(327, 7);
            ComboBoxOBSAllNameList.Name = "ComboBoxOBSAllNameList";
            ComboBoxOBSAllNameList.Size = new Size(228, 20);
            ComboBoxOBSAllNameList.TabIndex = 14;
            // TextBoxOBSCommandTarget
            TextBoxOBSCommandTarget.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            TextBoxOBSCommandTarget.Location = new Point(3, 7);
            TextBoxOBSCommandTarget.Name = "TextBoxOBSCommandTarget";
            TextBoxOBSCommandTarget.Size = new Size(228, 19);
            TextBoxOBSCommandTarget.TabIndex = 6;
            // ButtonAssignFromOBSTargetList
            ButtonAssignFromOBSTargetList.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            ButtonAssignFromOBSTargetList.Location = new Point(237, 5);
            ButtonAssignFromOBSTargetList.Name = "ButtonAssignFromOBSTargetList";
            ButtonAssignFromOBSTargetList.Size = new Size(84, 23);
            ButtonAssignFromOBSTargetList.TabIndex = 7;
            ButtonAssignFromOBSTargetList.Text = "<- assign";
            ButtonAssignFromOBSTargetList.UseVisualStyleBackColor = true;
            ButtonAssignFromOBSTargetList.Click += ButtonAssignFromOBSTargetList_Click;
            // LabelOBSHotKey
            LabelOBSHotKey.Anchor = AnchorStyles.Right;
            LabelOBSHotKey.AutoSize = true;
            LabelOBSHotKey.Location = new Point(131, 134);
            LabelOBSHotKey.Name = "LabelOBSHotKey";
            LabelOBSHotKey.Size = new Size(42, 12);
            LabelOBSHotKey.TabIndex = 14;
            LabelOBSHotKey.Text = "HotKey";
            LabelOBSHotKey.TextAlign = ContentAlignment.MiddleRight;
            // TableLayoutPanel1OBSHotKey
            TableLayoutPanel1OBSHotKey.ColumnCount = 4;
            TableLayoutPanel1OBSHotKey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            TableLayoutPanel1OBSHotKey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            TableLayoutPanel1OBSHotKey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            TableLayoutPanel1OBSHotKey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            TableLayoutPanel1OBSHotKey.Controls.Add(CheckBoxOBSHotKeyModShift, 1, 0);
            TableLayoutPanel1OBSHotKey.Controls.Add(CheckBoxOBSHotKeyModAlt, 2, 0);
            TableLayoutPanel1OBSHotKey.Controls.Add(CheckBoxOBSHotKeyModCtrl, 3, 0);
            TableLayoutPanel1OBSHotKey.Controls.Add(ComboBoxOBSHotKey, 0, 0);
            TableLayoutPanel1OBSHotKey.Dock = DockStyle.Fill;
            TableLayoutPanel1OBSHotKey.Location = new Point(179, 123);
            TableLayoutPanel1OBSHotKey.Name = "TableLayoutPanel1OBSHotKey";
            TableLayoutPanel1OBSHotKey.RowCount = 1;
            TableLayoutPanel1OBSHotKey.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            TableLayoutPanel1OBSHotKey.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            TableLayoutPanel1OBSHotKey.Size = new Size(558, 34);
            TableLayoutPanel1OBSHotKey.TabIndex = 18;
            // CheckBoxOBSHotKeyModShift
            CheckBoxOBSHotKeyModShift.Anchor = AnchorStyles.Left;
            CheckBoxOBSHotKeyModShift.AutoSize = true;
            CheckBoxOBSHotKeyModShift.Location = new Point(142, 9);
            CheckBoxOBSHotKeyModShift.Name = "CheckBoxOBSHotKeyModShift";
            CheckBoxOBSHotKeyModShift.Size = new Size(48, 16);
            CheckBoxOBSHotKeyModShift.TabIndex = 0;
            CheckBoxOBSHotKeyModShift.Text = "Shift";
            CheckBoxOBSHotKeyModShift.UseVisualStyleBackColor = true;
            // CheckBoxOBSHotKeyModAlt
            CheckBoxOBSHotKeyModAlt.Anchor = AnchorStyles.Left;
            CheckBoxOBSHotKeyModAlt.AutoSize = true;
            CheckBoxOBSHotKeyModAlt.Location = new Point(281, 9);
            CheckBoxOBSHotKeyModAlt.Name = "CheckBoxOBSHotKeyModAlt";
            CheckBoxOBSHotKeyModAlt.Size = new Size(45, 16);
            CheckBoxOBSHotKeyModAlt.TabIndex = 1;
            CheckBoxOBSHotKeyModAlt.Text = "ALT";
            CheckBoxOBSHotKeyModAlt.UseVisualStyleBackColor = true;
            // CheckBoxOBSHotKeyModCtrl
            CheckBoxOBSHotKeyModCtrl.Anchor = AnchorStyles.Left;
            CheckBoxOBSHotKeyModCtrl.AutoSize = true;
            CheckBoxOBSHotKeyModCtrl.Location = new Point(420, 9);
            CheckBoxOBSHotKeyModCtrl.Name = "CheckBoxOBSHotKeyModCtrl";
            CheckBoxOBSHotKeyModCtrl.Size = new Size(43, 16);
            CheckBoxOBSHotKeyModCtrl.TabIndex = 2;
            CheckBoxOBSHotKeyModCtrl.Text = "Ctrl";
            CheckBoxOBSHotKeyModCtrl.UseVisualStyleBackColor = true;
            // ComboBoxOBSHotKey
            ComboBoxOBSHotKey.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            ComboBoxOBSHotKey.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxOBSHotKey.FormattingEnabled = true;
            ComboBoxOBSHotKey.Location = new Point(3, 7);
            ComboBoxOBSHotKey.Name = "ComboBoxOBSHotKey";
            ComboBoxOBSHotKey.Size = new Size(133, 20);
            ComboBoxOBSHotKey.TabIndex = 15;
            // LabelOBSCommandOption
            LabelOBSCommandOption.Anchor = AnchorStyles.Right;
            LabelOBSCommandOption.AutoSize = true;
            LabelOBSCommandOption.Location = new Point(22, 88);
            LabelOBSCommandOption.Name = "LabelOBSCommandOption";
            LabelOBSCommandOption.Size = new Size(151, 24);
        }
        #endregion
    }
}
