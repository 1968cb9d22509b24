using System.Windows.Forms;

namespace PrireZo
{
	public partial class TE3OperationSettingsControl : UserControl
	{
		/// <summary>
		/// Speed and volume start at -1, because the last array element sets the decimal's sign
		/// bit.
		/// </summary>
		private void InitializeComponentPart4()
		{
			this.LabelBouyomiMessage.Location = new System.Drawing.Point(93, 94);
			this.LabelBouyomiMessage.Name = "LabelBouyomiMessage";
			this.LabelBouyomiMessage.Size = new System.Drawing.Size(50, 12);
			this.LabelBouyomiMessage.TabIndex = 8;
			this.LabelBouyomiMessage.Text = "Message";
			this.LabelBouyomiMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TextBoxBouyomiMessage
			// 
			this.TextBoxBouyomiMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TextBoxBouyomiMessage.Location = new System.Drawing.Point(149, 90);
			this.TextBoxBouyomiMessage.Name = "TextBoxBouyomiMessage";
			this.TextBoxBouyomiMessage.Size = new System.Drawing.Size(588, 19);
			this.TextBoxBouyomiMessage.TabIndex = 6;
			// 
			// LabelBouyomiSpeed
			// 
			this.LabelBouyomiSpeed.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelBouyomiSpeed.AutoSize = true;
			this.LabelBouyomiSpeed.Location = new System.Drawing.Point(107, 134);
			this.LabelBouyomiSpeed.Name = "LabelBouyomiSpeed";
			this.LabelBouyomiSpeed.Size = new System.Drawing.Size(36, 12);
			this.LabelBouyomiSpeed.TabIndex = 16;
			this.LabelBouyomiSpeed.Text = "Speed";
			this.LabelBouyomiSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelBouyomiVolume
			// 
			this.LabelBouyomiVolume.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelBouyomiVolume.AutoSize = true;
			this.LabelBouyomiVolume.Location = new System.Drawing.Point(100, 214);
			this.LabelBouyomiVolume.Name = "LabelBouyomiVolume";
			this.LabelBouyomiVolume.Size = new System.Drawing.Size(43, 12);
			this.LabelBouyomiVolume.TabIndex = 17;
			this.LabelBouyomiVolume.Text = "Volume";
			this.LabelBouyomiVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NumericUpDownBouyomiSpeed
			// 
			this.NumericUpDownBouyomiSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.NumericUpDownBouyomiSpeed.Location = new System.Drawing.Point(149, 130);
			this.NumericUpDownBouyomiSpeed.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.NumericUpDownBouyomiSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.NumericUpDownBouyomiSpeed.Name = "NumericUpDownBouyomiSpeed";
			this.NumericUpDownBouyomiSpeed.Size = new System.Drawing.Size(120, 19);
			this.NumericUpDownBouyomiSpeed.TabIndex = 18;
			this.NumericUpDownBouyomiSpeed.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			// 
			// NumericUpDownBouyomiVolume
			// 
			this.NumericUpDownBouyomiVolume.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.NumericUpDownBouyomiVolume.Location = new System.Drawing.Point(149, 210);
			this.NumericUpDownBouyomiVolume.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.NumericUpDownBouyomiVolume.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.NumericUpDownBouyomiVolume.Name = "NumericUpDownBouyomiVolume";
			this.NumericUpDownBouyomiVolume.Size = new System.Drawing.Size(120, 19);
			this.NumericUpDownBouyomiVolume.TabIndex = 19;
			this.NumericUpDownBouyomiVolume.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			// 
			// TabPagePrisaVo
			// 
			this.TabPagePrisaVo.Controls.Add(this.tableLayoutPanel24);
			this.TabPagePrisaVo.Location = new System.Drawing.Point(4, 40);
			this.TabPagePrisaVo.Name = "TabPagePrisaVo";
			this.TabPagePrisaVo.Padding = new System.Windows.Forms.Padding(3);
			this.TabPagePrisaVo.Size = new System.Drawing.Size(746, 324);
			this.TabPagePrisaVo.TabIndex = 14;
			this.TabPagePrisaVo.Text = "PrisaVo";
			this.TabPagePrisaVo.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel24
			// 
			this.tableLayoutPanel24.AutoScroll = true;
			this.tableLayoutPanel24.ColumnCount = 2;
			this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
			this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel24.Controls.Add(this.CheckBoxBrowserSourceClearQueue, 1, 3);
			this.tableLayoutPanel24.Controls.Add(this.LabelTE3CommandType, 0, 0);
			this.tableLayoutPanel24.Controls.Add(this.TextBoxTE3SendSignal, 1, 7);
			this.tableLayoutPanel24.Controls.Add(this.ComboBoxTE3CommandType, 1, 0);
			this.tableLayoutPanel24.Controls.Add(this.LabelTE3OptionalNumber, 0, 1);
			this.tableLayoutPanel24.Controls.Add(this.NumericUpDownTE3OptionalNumber, 1, 1);
			this.tableLayoutPanel24.Controls.Add(this.TableLayoutPanelSaveActivities, 1, 2);
			this.tableLayoutPanel24.Controls.Add(this.TableLayoutPanelTE3ChannelPoint, 1, 4);
			this.tableLayoutPanel24.Controls.Add(this.LabelTE3ChannelPoint, 0, 4);
			this.tableLayoutPanel24.Controls.Add(this.LabelTE3TriggerManipulation, 0, 6);
			this.tableLayoutPanel24.Controls.Add(this.TableLayoutPanelTE3TriggerManipulation, 1, 6);
			this.tableLayoutPanel24.Controls.Add(this.TableLayoutPanelTE3CostModifier, 1, 5);
			this.tableLayoutPanel24.Controls.Add(this.LabelTE3SendSignal, 0, 7);
			this.tableLayoutPanel24.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel24.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel24.Name = "tableLayoutPanel24";
			this.tableLayoutPanel24.RowCount = 9;
			this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel24.Size = new System.Drawing.Size(740, 318);
			this.tableLayoutPanel24.TabIndex = 6;
			// 
			// CheckBoxBrowserSourceClearQueue
			// 
			this.CheckBoxBrowserSourceClearQueue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.CheckBoxBrowserSourceClearQueue.AutoSize = true;
			this.CheckBoxBrowserSourceClearQueue.Location = new System.Drawing.Point(149, 114);
			this.CheckBoxBrowserSourceClearQueue.Name = "CheckBoxBrowserSourceClearQueue";
			this.CheckBoxBrowserSourceClearQueue.Size = new System.Drawing.Size(197, 16);
			this.CheckBoxBrowserSourceClearQueue.TabIndex = 15;
			this.CheckBoxBrowserSourceClearQueue.Text = "clear all queue on browser source";
			this.CheckBoxBrowserSourceClearQueue.UseVisualStyleBackColor = true;
			this.CheckBoxBrowserSourceClearQueue.CheckedChanged += new System.EventHandler(this.CheckBoxTE3SaveActivitiesUsingStaticFile_CheckedChanged);
			// 
			// LabelTE3CommandType
			// 
			this.LabelTE3CommandType.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelTE3CommandType.AutoSize = true;
			this.LabelTE3CommandType.Location = new System.Drawing.Point(59, 11);
			this.LabelTE3CommandType.Name = "LabelTE3CommandType";
			this.LabelTE3CommandType.Size = new System.Drawing.Size(84, 12);
			this.LabelTE3CommandType.TabIndex = 7;
			this.LabelTE3CommandType.Text = "Command Type";
			this.LabelTE3CommandType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TextBoxTE3SendSignal
			// 
			this.TextBoxTE3SendSignal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TextBoxTE3SendSignal.Location = new System.Drawing.Point(149, 253);
			this.TextBoxTE3SendSignal.Name = "TextBoxTE3SendSignal";
			this.TextBoxTE3SendSignal.Size = new System.Drawing.Size(588, 19);
			this.TextBoxTE3SendSignal.TabIndex = 17;
			// 
			// ComboBoxTE3CommandType
			// 
			this.ComboBoxTE3CommandType.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ComboBoxTE3CommandType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxTE3CommandType.FormattingEnabled = true;
			this.ComboBoxTE3CommandType.Location = new System.Drawing.Point(149, 7);
			this.ComboBoxTE3CommandType.Name = "ComboBoxTE3CommandType";
			this.ComboBoxTE3CommandType.Size = new System.Drawing.Size(177, 20);
			this.ComboBoxTE3CommandType.TabIndex = 13;
			this.ComboBoxTE3CommandType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTE3CommandType_SelectedIndexChanged);
			// 
			// LabelTE3OptionalNumber
			// 
			this.LabelTE3OptionalNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelTE3OptionalNumber.AutoSize = true;
			this.LabelTE3OptionalNumber.Location = new System.Drawing.Point(53, 46);
			this.LabelTE3OptionalNumber.Name = "LabelTE3OptionalNumber";
			this.LabelTE3OptionalNumber.Size = new System.Drawing.Size(90, 12);
			this.LabelTE3OptionalNumber.TabIndex = 9;
			this.LabelTE3OptionalNumber.Text = "Optional Number";
			this.LabelTE3OptionalNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NumericUpDownTE3OptionalNumber
			// 
			this.NumericUpDownTE3OptionalNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.NumericUpDownTE3OptionalNumber.Location = new System.Drawing.Point(149, 43);
			this.NumericUpDownTE3OptionalNumber.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
			this.NumericUpDownTE3OptionalNumber.Name = "NumericUpDownTE3OptionalNumber";
			this.NumericUpDownTE3OptionalNumber.Size = new System.Drawing.Size(120, 19);
			this.NumericUpDownTE3OptionalNumber.TabIndex = 10;
			this.NumericUpDownTE3OptionalNumber.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
			// 
			// TableLayoutPanelSaveActivities
			// 
			this.TableLayoutPanelSaveActivities.ColumnCount = 3;
			this.TableLayoutPanelSaveActivities.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
			this.TableLayoutPanelSaveActivities.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
			this.TableLayoutPanelSaveActivities.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TableLayoutPanelSaveActivities.Controls.Add(this.CheckBoxTE3SaveActivitiesUsingStaticFile, 0, 0);
			this.TableLayoutPanelSaveActivities.Controls.Add(this.ButtonTE3SaveActivitiesStaticFile, 1, 0);
			this.TableLayoutPanelSaveActivities.Controls.Add(this.TextBoxTE3SaveActivitiesStaticFileName, 2, 0);
			this.TableLayoutPanelSaveActivities.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutPanelSaveActivities.Location = new System.Drawing.Point(149, 73);
			this.TableLayoutPanelSaveActivities.Name = "TableLayoutPanelSaveActivities";
			this.TableLayoutPanelSaveActivities.RowCount = 1;
			this.TableLayoutPanelSaveActivities.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutPanelSaveActivities.Size = new System.Drawing.Size(588, 29);
			this.TableLayoutPanelSaveActivities.TabIndex = 16;
			// 
			// CheckBoxTE3SaveActivitiesUsingStaticFile
			// 
			this.CheckBoxTE3SaveActivitiesUsingStaticFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.CheckBoxTE3SaveActivitiesUsingStaticFile.AutoSize = true;
			this.CheckBoxTE3SaveActivitiesUsingStaticFile.Location = new System.Drawing.Point(3, 6);
			this.CheckBoxTE3SaveActivitiesUsingStaticFile.Name = "CheckBoxTE3SaveActivitiesUsingStaticFile";
			this.CheckBoxTE3SaveActivitiesUsingStaticFile.Size = new System.Drawing.Size(183, 16);
			this.CheckBoxTE3SaveActivitiesUsingStaticFile.TabIndex = 15;
			this.CheckBoxTE3SaveActivitiesUsingStaticFile.Text = "Save activities to a certain file";
			this.CheckBoxTE3SaveActivitiesUsingStaticFile.UseVisualStyleBackColor = true;
			this.CheckBoxTE3SaveActivitiesUsingStaticFile.CheckedChanged += new System.EventHandler(this.CheckBoxTE3SaveActivitiesUsingStaticFile_CheckedChanged);
			// 
			// ButtonTE3SaveActivitiesStaticFile
			// 
			this.ButtonTE3SaveActivitiesStaticFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonTE3SaveActivitiesStaticFile.AutoSize = true;
			this.ButtonTE3SaveActivitiesStaticFile.Enabled = false;
			this.ButtonTE3SaveActivitiesStaticFile.Location = new System.Drawing.Point(208, 3);
			this.ButtonTE3SaveActivitiesStaticFile.Name = "ButtonTE3SaveActivitiesStaticFile";
			this.ButtonTE3SaveActivitiesStaticFile.Size = new System.Drawing.Size(82, 23);
			this.ButtonTE3SaveActivitiesStaticFile.TabIndex = 16;
			this.ButtonTE3SaveActivitiesStaticFile.Text = "Select File";
			this.ButtonTE3SaveActivitiesStaticFile.UseVisualStyleBackColor = true;
			this.ButtonTE3SaveActivitiesStaticFile.Click += new System.EventHandler(this.ButtonTE3SaveActivitiesStaticFile_Click);
			// 
			// TextBoxTE3SaveActivitiesStaticFileName
			// 
			this.TextBoxTE3SaveActivitiesStaticFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TextBoxTE3SaveActivitiesStaticFileName.Location = new System.Drawing.Point(296, 5);
			this.TextBoxTE3SaveActivitiesStaticFileName.Name = "TextBoxTE3SaveActivitiesStaticFileName";
			this.TextBoxTE3SaveActivitiesStaticFileName.ReadOnly = true;
			this.TextBoxTE3SaveActivitiesStaticFileName.Size = new System.Drawing.Size(289, 19);
			this.TextBoxTE3SaveActivitiesStaticFileName.TabIndex = 17;
			// 
			// TableLayoutPanelTE3ChannelPoint
			// 
			this.TableLayoutPanelTE3ChannelPoint.ColumnCount = 4;
			this.TableLayoutPanelTE3ChannelPoint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.50937F));
			this.TableLayoutPanelTE3ChannelPoint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.0494F));
			this.TableLayoutPanelTE3ChannelPoint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.TableLayoutPanelTE3ChannelPoint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.44123F));
			this.TableLayoutPanelTE3ChannelPoint.Controls.Add(this.ButtonTE3CPAssign, 2, 0);
			this.TableLayoutPanelTE3ChannelPoint.Controls.Add(this.ComboBoxTE3CPManupilation, 0, 0);
			this.TableLayoutPanelTE3ChannelPoint.Controls.Add(this.TextBoxTE3CPTargetName, 1, 0);
			this.TableLayoutPanelTE3ChannelPoint.Controls.Add(this.ComboBoxTE3CPList, 3, 0);
			this.TableLayoutPanelTE3ChannelPoint.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutPanelTE3ChannelPoint.Location = new System.Drawing.Point(149, 143);
			this.TableLayoutPanelTE3ChannelPoint.Name = "TableLayoutPanelTE3ChannelPoint";
			this.TableLayoutPanelTE3ChannelPoint.RowCount = 1;
			this.TableLayoutPanelTE3ChannelPoint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutPanelTE3ChannelPoint.Size = new System.Drawing.Size(588, 29);
			this.TableLayoutPanelTE3ChannelPoint.TabIndex = 17;
			// 
			// ButtonTE3CPAssign
			// 
			this.ButtonTE3CPAssign.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ButtonTE3CPAssign.Location = new System.Drawing.Point(284, 3);
			this.ButtonTE3CPAssign.Name = "ButtonTE3CPAssign";
			this.ButtonTE3CPAssign.Size = new System.Drawing.Size(84, 23);
			this.ButtonTE3CPAssign.TabIndex = 18;
			this.ButtonTE3CPAssign.Text = "<- assign";
			this.ButtonTE3CPAssign.UseVisualStyleBackColor = true;
			this.ButtonTE3CPAssign.Click += new System.EventHandler(this.ButtonTE3CPAssign_Click);
			// 
			// ComboBoxTE3CPManupilation
			// 
			this.ComboBoxTE3CPManupilation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ComboBoxTE3CPManupilation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxTE3CPManupilation.FormattingEnabled = true;
			this.ComboBoxTE3CPManupilation.Location = new System.Drawing.Point(3, 4);
			this.ComboBoxTE3CPManupilation.Name = "ComboBoxTE3CPManupilation";
			this.ComboBoxTE3CPManupilation.Size = new System.Drawing.Size(111, 20);
			this.ComboBoxTE3CPManupilation.TabIndex = 14;
			this.ComboBoxTE3CPManupilation.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTE3CPManupilation_SelectedIndexChanged);
			// 
			// TextBoxTE3CPTargetName
			// 
			this.TextBoxTE3CPTargetName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TextBoxTE3CPTargetName.Location = new System.Drawing.Point(120, 5);
			this.TextBoxTE3CPTargetName.Name = "TextBoxTE3CPTargetName";
			this.TextBoxTE3CPTargetName.Size = new System.Drawing.Size(158, 19);
			this.TextBoxTE3CPTargetName.TabIndex = 17;
			// 
			// ComboBoxTE3CPList
			// 
			this.ComboBoxTE3CPList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ComboBoxTE3CPList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxTE3CPList.FormattingEnabled = true;
			this.ComboBoxTE3CPList.Location = new System.Drawing.Point(374, 4);
			this.ComboBoxTE3CPList.Name = "ComboBoxTE3CPList";
			this.ComboBoxTE3CPList.Size = new System.Drawing.Size(211, 20);
			this.ComboBoxTE3CPList.TabIndex = 14;
			// 
			// LabelTE3ChannelPoint
			// 
			this.LabelTE3ChannelPoint.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelTE3ChannelPoint.AutoSize = true;
			this.LabelTE3ChannelPoint.Location = new System.Drawing.Point(68, 145);
			this.LabelTE3ChannelPoint.Name = "LabelTE3ChannelPoint";
			this.LabelTE3ChannelPoint.Size = new System.Drawing.Size(75, 24);
			this.LabelTE3ChannelPoint.TabIndex = 9;
			this.LabelTE3ChannelPoint.Text = "Channel point manipulation";
			this.LabelTE3ChannelPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelTE3TriggerManipulation
			// 
			this.LabelTE3TriggerManipulation.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelTE3TriggerManipulation.AutoSize = true;
			this.LabelTE3TriggerManipulation.Location = new System.Drawing.Point(34, 221);
			this.LabelTE3TriggerManipulation.Name = "LabelTE3TriggerManipulation";
			this.LabelTE3TriggerManipulation.Size = new System.Drawing.Size(109, 12);
			this.LabelTE3TriggerManipulation.TabIndex = 9;
			this.LabelTE3TriggerManipulation.Text = "Trigger manipulation";
			this.LabelTE3TriggerManipulation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TableLayoutPanelTE3TriggerManipulation
			// 
			this.TableLayoutPanelTE3TriggerManipulation.ColumnCount = 4;
			this.TableLayoutPanelTE3TriggerManipulation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.50937F));
			this.TableLayoutPanelTE3TriggerManipulation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.0494F));
			this.TableLayoutPanelTE3TriggerManipulation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.TableLayoutPanelTE3TriggerManipulation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.44123F));
			this.TableLayoutPanelTE3TriggerManipulation.Controls.Add(this.ButtonTE3TriggerTargetAssign, 2, 0);
			this.TableLayoutPanelTE3TriggerManipulation.Controls.Add(this.ComboBoxTE3TriggerManType, 0, 0);
			this.TableLayoutPanelTE3TriggerManipulation.Controls.Add(this.TextBoxTE3TriggerTarget, 1, 0);
			this.TableLayoutPanelTE3TriggerManipulation.Controls.Add(this.ComboBoxTE3TriggerTargetList, 3, 0);
			this.TableLayoutPanelTE3TriggerManipulation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutPanelTE3TriggerManipulation.Location = new System.Drawing.Point(149, 213);
			this.TableLayoutPanelTE3TriggerManipulation.Name = "TableLayoutPanelTE3TriggerManipulation";
			this.TableLayoutPanelTE3TriggerManipulation.RowCount = 1;
			this.TableLayoutPanelTE3TriggerManipulation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutPanelTE3TriggerManipulation.Size = new System.Drawing.Size(588, 29);
			this.TableLayoutPanelTE3TriggerManipulation.TabIndex = 17;
			// 
			// ButtonTE3TriggerTargetAssign
			// 
			this.ButtonTE3TriggerTargetAssign.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ButtonTE3TriggerTargetAssign.Location = new System.Drawing.Point(284, 3);
			this.ButtonTE3TriggerTargetAssign.Name = "ButtonTE3TriggerTargetAssign";
			this.ButtonTE3TriggerTargetAssign.Size = new System.Drawing.Size(84, 23);
			this.ButtonTE3TriggerTargetAssign.TabIndex = 18;
			this.ButtonTE3TriggerTargetAssign.Text = "<- assign";
			this.ButtonTE3TriggerTargetAssign.UseVisualStyleBackColor = true;
			this.ButtonTE3TriggerTargetAssign.Click += new System.EventHandler(this.ButtonTE3TriggerTargetAssign_Click);
			// 
			// ComboBoxTE3TriggerManType
			// 
			this.ComboBoxTE3TriggerManType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ComboBoxTE3TriggerManType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxTE3TriggerManType.FormattingEnabled = true;
			this.ComboBoxTE3TriggerManType.Location = new System.Drawing.Point(3, 4);
			this.ComboBoxTE3TriggerManType.Name = "ComboBoxTE3TriggerManType";
			this.ComboBoxTE3TriggerManType.Size = new System.Drawing.Size(111, 20);
			this.ComboBoxTE3TriggerManType.TabIndex = 14;
			this.ComboBoxTE3TriggerManType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTE3TriggerManType_SelectedIndexChanged);
			// 
			// TextBoxTE3TriggerTarget
			// 
			this.TextBoxTE3TriggerTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TextBoxTE3TriggerTarget.Location = new System.Drawing.Point(120, 5);
			this.TextBoxTE3TriggerTarget.Name = "TextBoxTE3TriggerTarget";
			this.TextBoxTE3TriggerTarget.Size = new System.Drawing.Size(158, 19);
			this.TextBoxTE3TriggerTarget.TabIndex = 17;
			// 
			// ComboBoxTE3TriggerTargetList
			// 
			this.ComboBoxTE3TriggerTargetList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ComboBoxTE3TriggerTargetList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxTE3TriggerTargetList.FormattingEnabled = true;
			this.ComboBoxTE3TriggerTargetList.Location = new System.Drawing.Point(374, 4);
			this.ComboBoxTE3TriggerTargetList.Name = "ComboBoxTE3TriggerTargetList";
			this.ComboBoxTE3TriggerTargetList.Size = new System.Drawing.Size(211, 20);
			this.ComboBoxTE3TriggerTargetList.TabIndex = 14;
			// 
			// TableLayoutPanelTE3CostModifier
			// 
			this.TableLayoutPanelTE3CostModifier.ColumnCount = 3;
			this.TableLayoutPanelTE3CostModifier.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 198F));
			this.TableLayoutPanelTE3CostModifier.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutPanelTE3CostModifier.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.TableLayoutPanelTE3CostModifier.Controls.Add(this.ButtonTE3CostModifierTest, 2, 0);
			this.TableLayoutPanelTE3CostModifier.Controls.Add(this.LabelTE3CostModifier, 0, 0);
			this.TableLayoutPanelTE3CostModifier.Controls.Add(this.TextBoxTE3CostModifier, 1, 0);
			this.TableLayoutPanelTE3CostModifier.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutPanelTE3CostModifier.Location = new System.Drawing.Point(149, 178);
			this.TableLayoutPanelTE3CostModifier.Name = "TableLayoutPanelTE3CostModifier";
			this.TableLayoutPanelTE3CostModifier.RowCount = 1;
			this.TableLayoutPanelTE3CostModifier.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutPanelTE3CostModifier.Size = new System.Drawing.Size(588, 29);
			this.TableLayoutPanelTE3CostModifier.TabIndex = 18;
			// 
			// ButtonTE3CostModifierTest
			// 
			this.ButtonTE3CostModifierTest.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ButtonTE3CostModifierTest.Location = new System.Drawing.Point(471, 3);
			this.ButtonTE3CostModifierTest.Name = "ButtonTE3CostModifierTest";
			this.ButtonTE3CostModifierTest.Size = new System.Drawing.Size(114, 23);
			this.ButtonTE3CostModifierTest.TabIndex = 19;
			this.ButtonTE3CostModifierTest.Text = "test formula";
			this.ButtonTE3CostModifierTest.UseVisualStyleBackColor = true;
			this.ButtonTE3CostModifierTest.Click += new System.EventHandler(this.ButtonTE3CostModifierTest_Click);
			// 
			// LabelTE3CostModifier
			// 
			this.LabelTE3CostModifier.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelTE3CostModifier.AutoSize = true;
			this.LabelTE3CostModifier.Location = new System.Drawing.Point(18, 2);
			this.LabelTE3CostModifier.Name = "LabelTE3CostModifier";
			this.LabelTE3CostModifier.Size = new System.Drawing.Size(177, 24);
			this.LabelTE3CostModifier.TabIndex = 10;
			this.LabelTE3CostModifier.Text = "Formula for cost modifying * four arithmetic operations only *";
			this.LabelTE3CostModifier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TextBoxTE3CostModifier
			// 
			this.TextBoxTE3CostModifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TextBoxTE3CostModifier.Location = new System.Drawing.Point(201, 5);
			this.TextBoxTE3CostModifier.Name = "TextBoxTE3CostModifier";
			this.TextBoxTE3CostModifier.Size = new System.Drawing.Size(264, 19);
			this.TextBoxTE3CostModifier.TabIndex = 0;
			this.TextBoxTE3CostModifier.Text = "%cost% + 10";
			// 
			// LabelTE3SendSignal
			// 
			this.LabelTE3SendSignal.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelTE3SendSignal.AutoSize = true;
			this.LabelTE3SendSignal.Location = new System.Drawing.Point(80, 256);
			this.LabelTE3SendSignal.Name = "LabelTE3SendSignal";
			this.LabelTE3SendSignal.Size = new System.Drawing.Size(63, 12);
			this.LabelTE3SendSignal.TabIndex = 9;
			this.LabelTE3SendSignal.Text = "send signal";
			this.LabelTE3SendSignal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TabPageReferral
			// 
			this.TabPageReferral.Controls.Add(this.TableLayoutPanelReferral);
			this.TabPageReferral.Location = new System.Drawing.Point(4, 40);
			this.TabPageReferral.Name = "TabPageReferral";
			this.TabPageReferral.Size = new System.Drawing.Size(746, 324);
			this.TabPageReferral.TabIndex = 15;
			this.TabPageReferral.Text = "Referral";
			this.TabPageReferral.UseVisualStyleBackColor = true;
			// 
			// TableLayoutPanelReferral
			// 
			this.TableLayoutPanelReferral.ColumnCount = 2;
			this.TableLayoutPanelReferral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
			this.TableLayoutPanelReferral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutPanelReferral.Controls.Add(this.LabelReferralTargetId, 0, 0);
			this.TableLayoutPanelReferral.Controls.Add(this.LabelReferralText, 0, 2);
			this.TableLayoutPanelReferral.Controls.Add(this.tableLayoutPanel28, 1, 2);
			this.TableLayoutPanelReferral.Controls.Add(this.LabelReferralChat, 0, 4);
			this.TableLayoutPanelReferral.Controls.Add(this.LabelReferralCardAppearance, 0, 3);
			this.TableLayoutPanelReferral.Controls.Add(this.tableLayoutPanel29, 1, 3);
			this.TableLayoutPanelReferral.Controls.Add(this.tableLayoutPanel30, 1, 4);
			this.TableLayoutPanelReferral.Controls.Add(this.LabelReferralDescription, 1, 5);
			this.TableLayoutPanelReferral.Controls.Add(this.LabelReferralType, 0, 1);
			this.TableLayoutPanelReferral.Controls.Add(this.tableLayoutPanel31, 1, 1);
			this.TableLayoutPanelReferral.Controls.Add(this.tableLayoutPanel32, 1, 0);
			this.TableLayoutPanelReferral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutPanelReferral.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanelReferral.Name = "TableLayoutPanelReferral";
			this.TableLayoutPanelReferral.RowCount = 7;
			this.TableLayoutPanelReferral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.TableLayoutPanelReferral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.TableLayoutPanelReferral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
			this.TableLayoutPanelReferral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.TableLayoutPanelReferral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.TableLayoutPanelReferral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.TableLayoutPanelReferral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutPanelReferral.Size = new System.Drawing.Size(746, 324);
			this.TableLayoutPanelReferral.TabIndex = 0;
			// 
			// LabelReferralTargetId
			// 
			this.LabelReferralTargetId.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelReferralTargetId.AutoSize = true;
			this.LabelReferralTargetId.Location = new System.Drawing.Point(34, 18);
			this.LabelReferralTargetId.Name = "LabelReferralTargetId";
			this.LabelReferralTargetId.Size = new System.Drawing.Size(93, 12);
			this.LabelReferralTargetId.TabIndex = 8;
			this.LabelReferralTargetId.Text = "Referral target id";
			this.LabelReferralTargetId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelReferralText
			// 
			this.LabelReferralText.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelReferralText.AutoSize = true;
			this.LabelReferralText.Location = new System.Drawing.Point(76, 124);
			this.LabelReferralText.Name = "LabelReferralText";
			this.LabelReferralText.Size = new System.Drawing.Size(51, 12);
			this.LabelReferralText.TabIndex = 10;
			this.LabelReferralText.Text = "card text";
			this.LabelReferralText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tableLayoutPanel28
			// 
			this.tableLayoutPanel28.ColumnCount = 7;
			this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.66667F));
			this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.tableLayoutPanel28.Controls.Add(this.ButtonReferralFontColor, 6, 0);
			this.tableLayoutPanel28.Controls.Add(this.ComboBoxReferralCardTextPosition, 1, 0);
			this.tableLayoutPanel28.Controls.Add(this.TextBoxReferralTextMessage, 3, 0);
			this.tableLayoutPanel28.Controls.Add(this.LabelReferralTextPosition, 0, 0);
			this.tableLayoutPanel28.Controls.Add(this.LabelReferralTextMessage, 2, 0);
			this.tableLayoutPanel28.Controls.Add(this.LabelReferralTextColor, 4, 0);
			this.tableLayoutPanel28.Controls.Add(this.TextBoxReferralTextColor, 5, 0);
			this.tableLayoutPanel28.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel28.Location = new System.Drawing.Point(133, 99);
			this.tableLayoutPanel28.Name = "tableLayoutPanel28";
			this.tableLayoutPanel28.RowCount = 1;
			this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel28.Size = new System.Drawing.Size(610, 62);
			this.tableLayoutPanel28.TabIndex = 15;
			// 
			// ButtonReferralFontColor
			// 
			this.ButtonReferralFontColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ButtonReferralFontColor.Image = global::PrireZo.Properties.Resources.palette32px;
			this.ButtonReferralFontColor.Location = new System.Drawing.Point(567, 13);
			this.ButtonReferralFontColor.Name = "ButtonReferralFontColor";
			this.ButtonReferralFontColor.Size = new System.Drawing.Size(40, 36);
			this.ButtonReferralFontColor.TabIndex = 15;
			this.ButtonReferralFontColor.UseVisualStyleBackColor = true;
			this.ButtonReferralFontColor.Click += new System.EventHandler(this.ButtonReferralFontColor_Click);
			// 
			// ComboBoxReferralCardTextPosition
			// 
			this.ComboBoxReferralCardTextPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ComboBoxReferralCardTextPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxReferralCardTextPosition.FormattingEnabled = true;
			this.ComboBoxReferralCardTextPosition.Location = new System.Drawing.Point(63, 21);
			this.ComboBoxReferralCardTextPosition.Name = "ComboBoxReferralCardTextPosition";
			this.ComboBoxReferralCardTextPosition.Size = new System.Drawing.Size(82, 20);
			this.ComboBoxReferralCardTextPosition.TabIndex = 14;
			this.ComboBoxReferralCardTextPosition.SelectedIndexChanged += new System.EventHandler(this.ComboBoxReferralCardTextPosition_SelectedIndexChanged);
			// 
			// TextBoxReferralTextMessage
			// 
			this.TextBoxReferralTextMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TextBoxReferralTextMessage.Location = new System.Drawing.Point(229, 3);
			this.TextBoxReferralTextMessage.Multiline = true;
			this.TextBoxReferralTextMessage.Name = "TextBoxReferralTextMessage";
			this.TextBoxReferralTextMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.TextBoxReferralTextMessage.Size = new System.Drawing.Size(154, 56);
			this.TextBoxReferralTextMessage.TabIndex = 9;
			this.TextBoxReferralTextMessage.WordWrap = false;
			// 
			// LabelReferralTextPosition
			// 
			this.LabelReferralTextPosition.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelReferralTextPosition.AutoSize = true;
			this.LabelReferralTextPosition.Location = new System.Drawing.Point(12, 19);
			this.LabelReferralTextPosition.Name = "LabelReferralTextPosition";
			this.LabelReferralTextPosition.Size = new System.Drawing.Size(45, 24);
			this.LabelReferralTextPosition.TabIndex = 10;
			this.LabelReferralTextPosition.Text = "text position";
			this.LabelReferralTextPosition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelReferralTextMessage
			// 
			this.LabelReferralTextMessage.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelReferralTextMessage.AutoSize = true;
			this.LabelReferralTextMessage.Location = new System.Drawing.Point(173, 25);
			this.LabelReferralTextMessage.Name = "LabelReferralTextMessage";
			this.LabelReferralTextMessage.Size = new System.Drawing.Size(50, 12);
			this.LabelReferralTextMessage.TabIndex = 10;
			this.LabelReferralTextMessage.Text = "message";
			this.LabelReferralTextMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelReferralTextColor
			// 
			this.LabelReferralTextColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelReferralTextColor.AutoSize = true;
			this.LabelReferralTextColor.Location = new System.Drawing.Point(403, 25);
			this.LabelReferralTextColor.Name = "LabelReferralTextColor";
			this.LabelReferralTextColor.Size = new System.Drawing.Size(30, 12);
			this.LabelReferralTextColor.TabIndex = 10;
			this.LabelReferralTextColor.Text = "color";
			this.LabelReferralTextColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TextBoxReferralTextColor
			// 
			this.TextBoxReferralTextColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TextBoxReferralTextColor.Location = new System.Drawing.Point(439, 21);
			this.TextBoxReferralTextColor.Name = "TextBoxReferralTextColor";
			this.TextBoxReferralTextColor.Size = new System.Drawing.Size(122, 19);
			this.TextBoxReferralTextColor.TabIndex = 9;
			// 
			// LabelReferralChat
			// 
			this.LabelReferralChat.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelReferralChat.AutoSize = true;
			this.LabelReferralChat.Location = new System.Drawing.Point(35, 230);
			this.LabelReferralChat.Name = "LabelReferralChat";
			this.LabelReferralChat.Size = new System.Drawing.Size(92, 12);
			this.LabelReferralChat.TabIndex = 10;
			this.LabelReferralChat.Text = "message on chat";
			this.LabelReferralChat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelReferralCardAppearance
			// 
			this.LabelReferralCardAppearance.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelReferralCardAppearance.AutoSize = true;
			this.LabelReferralCardAppearance.Location = new System.Drawing.Point(38, 182);
			this.LabelReferralCardAppearance.Name = "LabelReferralCardAppearance";
			this.LabelReferralCardAppearance.Size = new System.Drawing.Size(89, 12);
			this.LabelReferralCardAppearance.TabIndex = 10;
			this.LabelReferralCardAppearance.Text = "card appearance";
			this.LabelReferralCardAppearance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tableLayoutPanel29
			// 
			this.tableLayoutPanel29.ColumnCount = 8;
			this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
			this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.85715F));
			this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.14285F));
			this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.tableLayoutPanel29.Controls.Add(this.NumericUpDownReferralFontSize, 4, 0);
			this.tableLayoutPanel29.Controls.Add(this.ButtonReferralFontFamily, 2, 0);
			this.tableLayoutPanel29.Controls.Add(this.ButtonReferralBackgroundColor, 7, 0);
			this.tableLayoutPanel29.Controls.Add(this.LabelReferralBackgroundColor, 5, 0);
			this.tableLayoutPanel29.Controls.Add(this.TextBoxReferralBackgroundColor, 6, 0);
			this.tableLayoutPanel29.Controls.Add(this.LabelReferralFont, 0, 0);
			this.tableLayoutPanel29.Controls.Add(this.LabelReferralFontSize, 3, 0);
			this.tableLayoutPanel29.Controls.Add(this.TextBoxReferralFontFamily, 1, 0);
			this.tableLayoutPanel29.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel29.Location = new System.Drawing.Point(133, 167);
			this.tableLayoutPanel29.Name = "tableLayoutPanel29";
			this.tableLayoutPanel29.RowCount = 1;
			this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel29.Size = new System.Drawing.Size(610, 42);
			this.tableLayoutPanel29.TabIndex = 16;
			// 
			// NumericUpDownReferralFontSize
			// 
			this.NumericUpDownReferralFontSize.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.NumericUpDownReferralFontSize.Location = new System.Drawing.Point(288, 11);
			this.NumericUpDownReferralFontSize.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.NumericUpDownReferralFontSize.Name = "NumericUpDownReferralFontSize";
			this.NumericUpDownReferralFontSize.Size = new System.Drawing.Size(44, 19);
			this.NumericUpDownReferralFontSize.TabIndex = 17;
			this.NumericUpDownReferralFontSize.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
			// 
			// ButtonReferralFontFamily
			// 
			this.ButtonReferralFontFamily.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ButtonReferralFontFamily.Image = global::PrireZo.Properties.Resources.fude32px;
			this.ButtonReferralFontFamily.Location = new System.Drawing.Point(183, 3);
			this.ButtonReferralFontFamily.Name = "ButtonReferralFontFamily";
			this.ButtonReferralFontFamily.Size = new System.Drawing.Size(39, 36);
			this.ButtonReferralFontFamily.TabIndex = 16;
			this.ButtonReferralFontFamily.UseVisualStyleBackColor = true;
			this.ButtonReferralFontFamily.Click += new System.EventHandler(this.ButtonReferralFontFamily_Click);
			// 
			// ButtonReferralBackgroundColor
			// 
			this.ButtonReferralBackgroundColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ButtonReferralBackgroundColor.Image = global::PrireZo.Properties.Resources.palette32px;
			this.ButtonReferralBackgroundColor.Location = new System.Drawing.Point(567, 3);
			this.ButtonReferralBackgroundColor.Name = "ButtonReferralBackgroundColor";
			this.ButtonReferralBackgroundColor.Size = new System.Drawing.Size(40, 36);
			this.ButtonReferralBackgroundColor.TabIndex = 15;
			this.ButtonReferralBackgroundColor.UseVisualStyleBackColor = true;
			this.ButtonReferralBackgroundColor.Click += new System.EventHandler(this.ButtonReferralBackgroundColor_Click);
			// 
			// LabelReferralBackgroundColor
			// 
			this.LabelReferralBackgroundColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelReferralBackgroundColor.AutoSize = true;
			this.LabelReferralBackgroundColor.Location = new System.Drawing.Point(349, 9);
			this.LabelReferralBackgroundColor.Name = "LabelReferralBackgroundColor";
			this.LabelReferralBackgroundColor.Size = new System.Drawing.Size(63, 24);
			this.LabelReferralBackgroundColor.TabIndex = 10;
			this.LabelReferralBackgroundColor.Text = "background color";
			this.LabelReferralBackgroundColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TextBoxReferralBackgroundColor
			// 
			this.TextBoxReferralBackgroundColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TextBoxReferralBackgroundColor.Location = new System.Drawing.Point(418, 11);
			this.TextBoxReferralBackgroundColor.Name = "TextBoxReferralBackgroundColor";
			this.TextBoxReferralBackgroundColor.Size = new System.Drawing.Size(143, 19);
			this.TextBoxReferralBackgroundColor.TabIndex = 9;
			// 
			// LabelReferralFont
			// 
			this.LabelReferralFont.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelReferralFont.AutoSize = true;
			this.LabelReferralFont.Location = new System.Drawing.Point(16, 15);
			this.LabelReferralFont.Name = "LabelReferralFont";
			this.LabelReferralFont.Size = new System.Drawing.Size(49, 12);
			this.LabelReferralFont.TabIndex = 10;
			this.LabelReferralFont.Text = "typeface";
			this.LabelReferralFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelReferralFontSize
			// 
			this.LabelReferralFontSize.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelReferralFontSize.AutoSize = true;
			this.LabelReferralFontSize.Location = new System.Drawing.Point(233, 15);
			this.LabelReferralFontSize.Name = "LabelReferralFontSize";
			this.LabelReferralFontSize.Size = new System.Drawing.Size(49, 12);
			this.LabelReferralFontSize.TabIndex = 10;
			this.LabelReferralFontSize.Text = "text size";
			this.LabelReferralFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TextBoxReferralFontFamily
			// 
			this.TextBoxReferralFontFamily.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TextBoxReferralFontFamily.Location = new System.Drawing.Point(71, 11);
			this.TextBoxReferralFontFamily.Name = "TextBoxReferralFontFamily";
			this.TextBoxReferralFontFamily.Size = new System.Drawing.Size(106, 19);
			this.TextBoxReferralFontFamily.TabIndex = 9;
			// 
			// tableLayoutPanel30
			// 
			this.tableLayoutPanel30.ColumnCount = 2;
			this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel30.Controls.Add(this.TextBoxReferralChatComment, 1, 0);
			this.tableLayoutPanel30.Controls.Add(this.CheckBoxReferralUsingSubAccount, 0, 0);
			this.tableLayoutPanel30.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel30.Location = new System.Drawing.Point(133, 215);
			this.tableLayoutPanel30.Name = "tableLayoutPanel30";
			this.tableLayoutPanel30.RowCount = 1;
			this.tableLayoutPanel30.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel30.Size = new System.Drawing.Size(610, 42);
			this.tableLayoutPanel30.TabIndex = 17;
			// 
			// TextBoxReferralChatComment
			// 
			this.TextBoxReferralChatComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TextBoxReferralChatComment.Location = new System.Drawing.Point(143, 11);
			this.TextBoxReferralChatComment.Name = "TextBoxReferralChatComment";
			this.TextBoxReferralChatComment.Size = new System.Drawing.Size(464, 19);
			this.TextBoxReferralChatComment.TabIndex = 9;
			// 
			// CheckBoxReferralUsingSubAccount
			// 
			this.CheckBoxReferralUsingSubAccount.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.CheckBoxReferralUsingSubAccount.AutoSize = true;
			this.CheckBoxReferralUsingSubAccount.Location = new System.Drawing.Point(20, 13);
			this.CheckBoxReferralUsingSubAccount.Name = "CheckBoxReferralUsingSubAccount";
			this.CheckBoxReferralUsingSubAccount.Size = new System.Drawing.Size(117, 16);
			this.CheckBoxReferralUsingSubAccount.TabIndex = 10;
			this.CheckBoxReferralUsingSubAccount.Text = "using sub account";
			this.CheckBoxReferralUsingSubAccount.UseVisualStyleBackColor = true;
			// 
			// LabelReferralDescription
			// 
			this.LabelReferralDescription.AutoSize = true;
			this.LabelReferralDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LabelReferralDescription.Location = new System.Drawing.Point(133, 260);
			this.LabelReferralDescription.Name = "LabelReferralDescription";
			this.LabelReferralDescription.Size = new System.Drawing.Size(610, 48);
			this.LabelReferralDescription.TabIndex = 10;
			this.LabelReferralDescription.Text = "description";
			// 
			// LabelReferralType
			// 
			this.LabelReferralType.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelReferralType.AutoSize = true;
			this.LabelReferralType.Location = new System.Drawing.Point(21, 66);
			this.LabelReferralType.Name = "LabelReferralType";
			this.LabelReferralType.Size = new System.Drawing.Size(106, 12);
			this.LabelReferralType.TabIndex = 10;
			this.LabelReferralType.Text = "using card and chat";
			this.LabelReferralType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tableLayoutPanel31
			// 
			this.tableLayoutPanel31.ColumnCount = 4;
			this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.56522F));
			this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.08696F));
			this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.34783F));
			this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.tableLayoutPanel31.Controls.Add(this.ButtonReferralCardDecorationMagic, 3, 0);
			this.tableLayoutPanel31.Controls.Add(this.TextBoxReferralCardDecorationMagic, 2, 0);
			this.tableLayoutPanel31.Controls.Add(this.ComboBoxReferralCardViewingOption, 0, 0);
			this.tableLayoutPanel31.Controls.Add(this.LabelReferralCardDecoration, 1, 0);
			this.tableLayoutPanel31.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel31.Location = new System.Drawing.Point(133, 51);
			this.tableLayoutPanel31.Name = "tableLayoutPanel31";
			this.tableLayoutPanel31.RowCount = 1;
			this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel31.Size = new System.Drawing.Size(610, 42);
			this.tableLayoutPanel31.TabIndex = 18;
			// 
			// ButtonReferralCardDecorationMagic
			// 
			this.ButtonReferralCardDecorationMagic.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ButtonReferralCardDecorationMagic.Image = global::PrireZo.Properties.Resources.mixericon32;
			this.ButtonReferralCardDecorationMagic.Location = new System.Drawing.Point(567, 3);
			this.ButtonReferralCardDecorationMagic.Name = "ButtonReferralCardDecorationMagic";
			this.ButtonReferralCardDecorationMagic.Size = new System.Drawing.Size(40, 36);
			this.ButtonReferralCardDecorationMagic.TabIndex = 15;
			this.ButtonReferralCardDecorationMagic.UseVisualStyleBackColor = true;
			this.ButtonReferralCardDecorationMagic.Click += new System.EventHandler(this.ButtonReferralCardDecorationMagic_Click);
			// 
			// TextBoxReferralCardDecorationMagic
			// 
			this.TextBoxReferralCardDecorationMagic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TextBoxReferralCardDecorationMagic.Location = new System.Drawing.Point(260, 11);
			this.TextBoxReferralCardDecorationMagic.Name = "TextBoxReferralCardDecorationMagic";
			this.TextBoxReferralCardDecorationMagic.Size = new System.Drawing.Size(301, 19);
			this.TextBoxReferralCardDecorationMagic.TabIndex = 9;
			// 
			// ComboBoxReferralCardViewingOption
			// 
			this.ComboBoxReferralCardViewingOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ComboBoxReferralCardViewingOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxReferralCardViewingOption.FormattingEnabled = true;
			this.ComboBoxReferralCardViewingOption.Location = new System.Drawing.Point(3, 11);
			this.ComboBoxReferralCardViewingOption.Name = "ComboBoxReferralCardViewingOption";
			this.ComboBoxReferralCardViewingOption.Size = new System.Drawing.Size(104, 20);
			this.ComboBoxReferralCardViewingOption.TabIndex = 14;
			this.ComboBoxReferralCardViewingOption.SelectedIndexChanged += new System.EventHandler(this.ComboBoxReferralCardViewingOption_SelectedIndexChanged);
			// 
			// LabelReferralCardDecoration
			// 
			this.LabelReferralCardDecoration.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelReferralCardDecoration.AutoSize = true;
			this.LabelReferralCardDecoration.Location = new System.Drawing.Point(170, 15);
			this.LabelReferralCardDecoration.Name = "LabelReferralCardDecoration";
			this.LabelReferralCardDecoration.Size = new System.Drawing.Size(84, 12);
			this.LabelReferralCardDecoration.TabIndex = 10;
			this.LabelReferralCardDecoration.Text = "card decoration";
			this.LabelReferralCardDecoration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tableLayoutPanel32
			// 
			this.tableLayoutPanel32.ColumnCount = 6;
			this.tableLayoutPanel32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
			this.tableLayoutPanel32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
			this.tableLayoutPanel32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
			this.tableLayoutPanel32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
			this.tableLayoutPanel32.Controls.Add(this.NumericUpDownReferralCreatedDayCheck, 5, 0);
			this.tableLayoutPanel32.Controls.Add(this.TextBoxReferralTargetId, 0, 0);
			this.tableLayoutPanel32.Controls.Add(this.LabelReferralProtection, 1, 0);
			this.tableLayoutPanel32.Controls.Add(this.LabelReferralCreateDayCheck, 4, 0);
			this.tableLayoutPanel32.Controls.Add(this.CheckBoxReferralAllowFromNoStreamTitle, 3, 0);
			this.tableLayoutPanel32.Controls.Add(this.CheckBoxReferralAllowFromNoGame, 2, 0);
			this.tableLayoutPanel32.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel32.Location = new System.Drawing.Point(133, 3);
			this.tableLayoutPanel32.Name = "tableLayoutPanel32";
			this.tableLayoutPanel32.RowCount = 1;
			this.tableLayoutPanel32.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel32.Size = new System.Drawing.Size(610, 42);
			this.tableLayoutPanel32.TabIndex = 19;
			// 
			// NumericUpDownReferralCreatedDayCheck
			// 
			this.NumericUpDownReferralCreatedDayCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.NumericUpDownReferralCreatedDayCheck.Location = new System.Drawing.Point(563, 11);
			this.NumericUpDownReferralCreatedDayCheck.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.NumericUpDownReferralCreatedDayCheck.Name = "NumericUpDownReferralCreatedDayCheck";
			this.NumericUpDownReferralCreatedDayCheck.Size = new System.Drawing.Size(44, 19);
			this.NumericUpDownReferralCreatedDayCheck.TabIndex = 18;
			this.NumericUpDownReferralCreatedDayCheck.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
			// 
			// TextBoxReferralTargetId
			// 
			this.TextBoxReferralTargetId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TextBoxReferralTargetId.Location = new System.Drawing.Point(3, 11);
			this.TextBoxReferralTargetId.Name = "TextBoxReferralTargetId";
			this.TextBoxReferralTargetId.Size = new System.Drawing.Size(97, 19);
			this.TextBoxReferralTargetId.TabIndex = 9;
			// 
			// LabelReferralProtection
			// 
			this.LabelReferralProtection.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelReferralProtection.AutoSize = true;
			this.LabelReferralProtection.Location = new System.Drawing.Point(122, 15);
			this.LabelReferralProtection.Name = "LabelReferralProtection";
			this.LabelReferralProtection.Size = new System.Drawing.Size(57, 12);
			this.LabelReferralProtection.TabIndex = 10;
			this.LabelReferralProtection.Text = "Protection";
			this.LabelReferralProtection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelReferralCreateDayCheck
			// 
			this.LabelReferralCreateDayCheck.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.LabelReferralCreateDayCheck.AutoSize = true;
			this.LabelReferralCreateDayCheck.Location = new System.Drawing.Point(435, 9);
			this.LabelReferralCreateDayCheck.Name = "LabelReferralCreateDayCheck";
			this.LabelReferralCreateDayCheck.Size = new System.Drawing.Size(122, 24);
			this.LabelReferralCreateDayCheck.TabIndex = 17;
			this.LabelReferralCreateDayCheck.Text = "allow users after some days from registration";
			this.LabelReferralCreateDayCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CheckBoxReferralAllowFromNoStreamTitle
			// 
			this.CheckBoxReferralAllowFromNoStreamTitle.AutoSize = true;
			this.CheckBoxReferralAllowFromNoStreamTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CheckBoxReferralAllowFromNoStreamTitle.Location = new System.Drawing.Point(307, 3);
			this.CheckBoxReferralAllowFromNoStreamTitle.Name = "CheckBoxReferralAllowFromNoStreamTitle";
			this.CheckBoxReferralAllowFromNoStreamTitle.Size = new System.Drawing.Size(116, 36);
			this.CheckBoxReferralAllowFromNoStreamTitle.TabIndex = 16;
			this.CheckBoxReferralAllowFromNoStreamTitle.Text = "allow users with no stream title";
			this.CheckBoxReferralAllowFromNoStreamTitle.UseVisualStyleBackColor = true;
			// 
			// CheckBoxReferralAllowFromNoGame
			// 
			this.CheckBoxReferralAllowFromNoGame.AutoSize = true;
			this.CheckBoxReferralAllowFromNoGame.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CheckBoxReferralAllowFromNoGame.Location = new System.Drawing.Point(185, 3);
			this.CheckBoxReferralAllowFromNoGame.Name = "CheckBoxReferralAllowFromNoGame";
		}
	}
}
