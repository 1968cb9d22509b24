namespace PrireZo
{
    partial class TE3OperationSettingsControl
    {
        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.LabelOBSCommandOption.TabIndex = 20;
            this.LabelOBSCommandOption.Text = "OBS Command Option (filter name)";
            this.LabelOBSCommandOption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // TableLayoutPanelOBSCommandOption
            // 
            this.TableLayoutPanelOBSCommandOption.ColumnCount = 3;
            this.TableLayoutPanelOBSCommandOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelOBSCommandOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.TableLayoutPanelOBSCommandOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelOBSCommandOption.Controls.Add(this.ComboBoxOBSFilterList, 2, 0);
            this.TableLayoutPanelOBSCommandOption.Controls.Add(this.ButtonAssignFromOBSFilterList, 1, 0);
            this.TableLayoutPanelOBSCommandOption.Controls.Add(this.TextBoxOBSCommandOption, 0, 0);
            this.TableLayoutPanelOBSCommandOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelOBSCommandOption.Location = new System.Drawing.Point(179, 83);
            this.TableLayoutPanelOBSCommandOption.Name = "TableLayoutPanelOBSCommandOption";
            this.TableLayoutPanelOBSCommandOption.RowCount = 1;
            this.TableLayoutPanelOBSCommandOption.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelOBSCommandOption.Size = new System.Drawing.Size(558, 34);
            this.TableLayoutPanelOBSCommandOption.TabIndex = 21;
            // 
            // ComboBoxOBSFilterList
            // 
            this.ComboBoxOBSFilterList.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ComboBoxOBSFilterList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxOBSFilterList.FormattingEnabled = true;
            this.ComboBoxOBSFilterList.Location = new System.Drawing.Point(327, 7);
            this.ComboBoxOBSFilterList.Name = "ComboBoxOBSFilterList";
            this.ComboBoxOBSFilterList.Size = new System.Drawing.Size(228, 20);
            this.ComboBoxOBSFilterList.TabIndex = 14;
            // 
            // ButtonAssignFromOBSFilterList
            // 
            this.ButtonAssignFromOBSFilterList.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonAssignFromOBSFilterList.Location = new System.Drawing.Point(237, 5);
            this.ButtonAssignFromOBSFilterList.Name = "ButtonAssignFromOBSFilterList";
            this.ButtonAssignFromOBSFilterList.Size = new System.Drawing.Size(84, 23);
            this.ButtonAssignFromOBSFilterList.TabIndex = 7;
            this.ButtonAssignFromOBSFilterList.Text = "<- assign";
            this.ButtonAssignFromOBSFilterList.UseVisualStyleBackColor = true;
            this.ButtonAssignFromOBSFilterList.Click += new System.EventHandler(this.ButtonAssignFromFilterList_Click);
            // 
            // TextBoxOBSCommandOption
            // 
            this.TextBoxOBSCommandOption.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TextBoxOBSCommandOption.Location = new System.Drawing.Point(3, 7);
            this.TextBoxOBSCommandOption.Name = "TextBoxOBSCommandOption";
            this.TextBoxOBSCommandOption.Size = new System.Drawing.Size(228, 19);
            this.TextBoxOBSCommandOption.TabIndex = 6;

            // 
            // LabelOBSScreenShotSize
            // 
            this.LabelOBSScreenShotSize.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelOBSScreenShotSize.AutoSize = true;
            this.LabelOBSScreenShotSize.Location = new System.Drawing.Point(85, 174);
            this.LabelOBSScreenShotSize.Name = "LabelOBSScreenShotSize";
            this.LabelOBSScreenShotSize.Size = new System.Drawing.Size(88, 12);
            this.LabelOBSScreenShotSize.TabIndex = 14;
            this.LabelOBSScreenShotSize.Text = "ScreenShot Size";
            this.LabelOBSScreenShotSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TableLayoutPanelOBSScreenShotSize
            // 
            this.TableLayoutPanelOBSScreenShotSize.ColumnCount = 6;
            this.TableLayoutPanelOBSScreenShotSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.TableLayoutPanelOBSScreenShotSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.TableLayoutPanelOBSScreenShotSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.TableLayoutPanelOBSScreenShotSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.TableLayoutPanelOBSScreenShotSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.TableLayoutPanelOBSScreenShotSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.TableLayoutPanelOBSScreenShotSize.Controls.Add(this.LabelOBSScreenShotWidth, 0, 0);
            this.TableLayoutPanelOBSScreenShotSize.Controls.Add(this.LabelOBSScreenShotHeight, 3, 0);
            this.TableLayoutPanelOBSScreenShotSize.Controls.Add(this.NumericUpDownOBSScreenShotWidth, 1, 0);
            this.TableLayoutPanelOBSScreenShotSize.Controls.Add(this.NumericUpDownOBSScreenShotHeight, 4, 0);
            this.TableLayoutPanelOBSScreenShotSize.Controls.Add(this.ButtonOBSScreenShotShowSettings, 5, 0);
            this.TableLayoutPanelOBSScreenShotSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelOBSScreenShotSize.Location = new System.Drawing.Point(179, 163);
            this.TableLayoutPanelOBSScreenShotSize.Name = "TableLayoutPanelOBSScreenShotSize";
            this.TableLayoutPanelOBSScreenShotSize.RowCount = 1;
            this.TableLayoutPanelOBSScreenShotSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelOBSScreenShotSize.Size = new System.Drawing.Size(558, 34);
            this.TableLayoutPanelOBSScreenShotSize.TabIndex = 22;
            // 
            // LabelOBSScreenShotWidth
            // 
            this.LabelOBSScreenShotWidth.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelOBSScreenShotWidth.AutoSize = true;
            this.LabelOBSScreenShotWidth.Location = new System.Drawing.Point(30, 11);
            this.LabelOBSScreenShotWidth.Name = "LabelOBSScreenShotWidth";
            this.LabelOBSScreenShotWidth.Size = new System.Drawing.Size(33, 12);
            this.LabelOBSScreenShotWidth.TabIndex = 14;
            this.LabelOBSScreenShotWidth.Text = "Width";
            this.LabelOBSScreenShotWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelOBSScreenShotHeight
            // 
            this.LabelOBSScreenShotHeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelOBSScreenShotHeight.AutoSize = true;
            this.LabelOBSScreenShotHeight.Location = new System.Drawing.Point(257, 11);
            this.LabelOBSScreenShotHeight.Name = "LabelOBSScreenShotHeight";
            this.LabelOBSScreenShotHeight.Size = new System.Drawing.Size(38, 12);
            this.LabelOBSScreenShotHeight.TabIndex = 14;
            this.LabelOBSScreenShotHeight.Text = "Height";
            this.LabelOBSScreenShotHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumericUpDownOBSScreenShotWidth
            // 
            this.NumericUpDownOBSScreenShotWidth.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.NumericUpDownOBSScreenShotWidth.Location = new System.Drawing.Point(69, 7);
            this.NumericUpDownOBSScreenShotWidth.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.NumericUpDownOBSScreenShotWidth.Name = "NumericUpDownOBSScreenShotWidth";
            this.NumericUpDownOBSScreenShotWidth.Size = new System.Drawing.Size(116, 19);
            this.NumericUpDownOBSScreenShotWidth.TabIndex = 15;
            this.NumericUpDownOBSScreenShotWidth.Value = new decimal(new int[] { 100, 0, 0, 0 });

            // 
            // NumericUpDownOBSScreenShotHeight
            // 
            this.NumericUpDownOBSScreenShotHeight.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.NumericUpDownOBSScreenShotHeight.Location = new System.Drawing.Point(301, 7);
            this.NumericUpDownOBSScreenShotHeight.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.NumericUpDownOBSScreenShotHeight.Name = "NumericUpDownOBSScreenShotHeight";
            this.NumericUpDownOBSScreenShotHeight.Size = new System.Drawing.Size(116, 19);
            this.NumericUpDownOBSScreenShotHeight.TabIndex = 16;
            this.NumericUpDownOBSScreenShotHeight.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // ButtonOBSScreenShotShowSettings
            // 
            this.ButtonOBSScreenShotShowSettings.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonOBSScreenShotShowSettings.AutoSize = true;
            this.ButtonOBSScreenShotShowSettings.Enabled = false;
            this.ButtonOBSScreenShotShowSettings.Location = new System.Drawing.Point(423, 6);
            this.ButtonOBSScreenShotShowSettings.Name = "ButtonOBSScreenShotShowSettings";
            this.ButtonOBSScreenShotShowSettings.Size = new System.Drawing.Size(132, 22);
            this.ButtonOBSScreenShotShowSettings.TabIndex = 16;
            this.ButtonOBSScreenShotShowSettings.Text = "Showing Settings";
            this.ButtonOBSScreenShotShowSettings.UseVisualStyleBackColor = true;
            this.ButtonOBSScreenShotShowSettings.Click += new System.EventHandler(this.ButtonOBSScreenShotShowSettings_Click);

            // 
            // LabelOBSScreenShotFile
            // 
            this.LabelOBSScreenShotFile.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelOBSScreenShotFile.AutoSize = true;
            this.LabelOBSScreenShotFile.Location = new System.Drawing.Point(87, 214);
            this.LabelOBSScreenShotFile.Name = "LabelOBSScreenShotFile";
            this.LabelOBSScreenShotFile.Size = new System.Drawing.Size(86, 12);
            this.LabelOBSScreenShotFile.TabIndex = 14;
            this.LabelOBSScreenShotFile.Text = "ScreenShot File";
            this.LabelOBSScreenShotFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TableLayoutPanelOBSScreenShotFile
            // 
            this.TableLayoutPanelOBSScreenShotFile.ColumnCount = 3;
            this.TableLayoutPanelOBSScreenShotFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.TableLayoutPanelOBSScreenShotFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.TableLayoutPanelOBSScreenShotFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelOBSScreenShotFile.Controls.Add(this.CheckBoxSaveScreenShotStaticFile, 0, 0);
            this.TableLayoutPanelOBSScreenShotFile.Controls.Add(this.ButtonOBSScreenShotFile, 1, 0);
            this.TableLayoutPanelOBSScreenShotFile.Controls.Add(this.TextBoxOBSScreenShotFile, 2, 0);
            this.TableLayoutPanelOBSScreenShotFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelOBSScreenShotFile.Location = new System.Drawing.Point(179, 203);
            this.TableLayoutPanelOBSScreenShotFile.Name = "TableLayoutPanelOBSScreenShotFile";
            this.TableLayoutPanelOBSScreenShotFile.RowCount = 1;
            this.TableLayoutPanelOBSScreenShotFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelOBSScreenShotFile.Size = new System.Drawing.Size(558, 34);
            this.TableLayoutPanelOBSScreenShotFile.TabIndex = 23;
            // 
            // CheckBoxSaveScreenShotStaticFile
            // 
            this.CheckBoxSaveScreenShotStaticFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CheckBoxSaveScreenShotStaticFile.AutoSize = true;
            this.CheckBoxSaveScreenShotStaticFile.Location = new System.Drawing.Point(3, 9);
            this.CheckBoxSaveScreenShotStaticFile.Name = "CheckBoxSaveScreenShotStaticFile";
            this.CheckBoxSaveScreenShotStaticFile.Size = new System.Drawing.Size(158, 16);
            this.CheckBoxSaveScreenShotStaticFile.TabIndex = 24;
            this.CheckBoxSaveScreenShotStaticFile.Text = "Save shot to a certain file";
            this.CheckBoxSaveScreenShotStaticFile.UseVisualStyleBackColor = true;
            this.CheckBoxSaveScreenShotStaticFile.CheckedChanged += new System.EventHandler(this.CheckBoxSaveScreenShotStaticFile_CheckedChanged);
            // 
            // ButtonOBSScreenShotFile
            // 
            this.ButtonOBSScreenShotFile.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonOBSScreenShotFile.AutoSize = true;
            this.ButtonOBSScreenShotFile.Enabled = false;
            this.ButtonOBSScreenShotFile.Location = new System.Drawing.Point(198, 6);
            this.ButtonOBSScreenShotFile.Name = "ButtonOBSScreenShotFile";
            this.ButtonOBSScreenShotFile.Size = new System.Drawing.Size(77, 22);
            this.ButtonOBSScreenShotFile.TabIndex = 16;
            this.ButtonOBSScreenShotFile.Text = "Select File";
            this.ButtonOBSScreenShotFile.UseVisualStyleBackColor = true;
            this.ButtonOBSScreenShotFile.Click += new System.EventHandler(this.ButtonOBSScreenShotFile_Click);
            // 
            // TextBoxOBSScreenShotFile
            // 
            this.TextBoxOBSScreenShotFile.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TextBoxOBSScreenShotFile.Location = new System.Drawing.Point(281, 7);
            this.TextBoxOBSScreenShotFile.Name = "TextBoxOBSScreenShotFile";
            this.TextBoxOBSScreenShotFile.ReadOnly = true;
            this.TextBoxOBSScreenShotFile.Size = new System.Drawing.Size(274, 19);
            this.TextBoxOBSScreenShotFile.TabIndex = 17;

            // 
            // LabelOBSSwitchBackTimer
            // 
            this.LabelOBSSwitchBackTimer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelOBSSwitchBackTimer.AutoSize = true;
            this.LabelOBSSwitchBackTimer.Location = new System.Drawing.Point(34, 254);
            this.LabelOBSSwitchBackTimer.Name = "LabelOBSSwitchBackTimer";
            this.LabelOBSSwitchBackTimer.Size = new System.Drawing.Size(139, 12);
            this.LabelOBSSwitchBackTimer.TabIndex = 14;
            this.LabelOBSSwitchBackTimer.Text = "Switch back Timer (msec)";
            this.LabelOBSSwitchBackTimer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumericUpDownOBSSwitchBackTimer
            // 
            this.NumericUpDownOBSSwitchBackTimer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.NumericUpDownOBSSwitchBackTimer.Location = new System.Drawing.Point(179, 250);
            this.NumericUpDownOBSSwitchBackTimer.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.NumericUpDownOBSSwitchBackTimer.Name = "NumericUpDownOBSSwitchBackTimer";
            this.NumericUpDownOBSSwitchBackTimer.Size = new System.Drawing.Size(120, 19);
            this.NumericUpDownOBSSwitchBackTimer.TabIndex = 24;
            this.NumericUpDownOBSSwitchBackTimer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownOBSSwitchBackTimer.ThousandsSeparator = true;
            this.NumericUpDownOBSSwitchBackTimer.Value = new decimal(new int[] { 60000, 0, 0, 0 });


            this.TabPageSLOBSOperation.Controls.Add(this.tableLayoutPanel14);
            this.TabPageSLOBSOperation.Location = new System.Drawing.Point(4, 40);
            this.TabPageSLOBSOperation.Name = "TabPageSLOBSOperation";
            this.TabPageSLOBSOperation.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageSLOBSOperation.Size = new System.Drawing.Size(746, 324);
            this.TabPageSLOBSOperation.TabIndex = 9;
            this.TabPageSLOBSOperation.Text = "StreamLabsDeskTop";
            this.TabPageSLOBSOperation.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.AutoScroll = true;
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Controls.Add(this.LabelSLOBSCommandType, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.LabelSLOBSCommandTarget, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.ComboBoxSLOBSCommandType, 1, 0);
            this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel16, 1, 1);

            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 7;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(740, 318);
            this.tableLayoutPanel14.TabIndex = 7;
            // 
            // LabelSLOBSCommandType
            // 
            this.LabelSLOBSCommandType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelSLOBSCommandType.AutoSize = true;
            this.LabelSLOBSCommandType.Location = new System.Drawing.Point(12, 12);
            this.LabelSLOBSCommandType.Name = "LabelSLOBSCommandType";
            this.LabelSLOBSCommandType.Size = new System.Drawing.Size(161, 24);
            this.LabelSLOBSCommandType.TabIndex = 7;
            this.LabelSLOBSCommandType.Text = "StreamLabsDesktop Command Type";
            this.LabelSLOBSCommandType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelSLOBSCommandTarget
            // 
            this.LabelSLOBSCommandTarget.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelSLOBSCommandTarget.AutoSize = true;
            this.LabelSLOBSCommandTarget.Location = new System.Drawing.Point(12, 60);
            this.LabelSLOBSCommandTarget.Name = "LabelSLOBSCommandTarget";
            this.LabelSLOBSCommandTarget.Size = new System.Drawing.Size(161, 24);
            this.LabelSLOBSCommandTarget.TabIndex = 8;
            this.LabelSLOBSCommandTarget.Text = "StreamLabsDesktop Command Target";
            this.LabelSLOBSCommandTarget.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ComboBoxSLOBSCommandType
            // 
            this.ComboBoxSLOBSCommandType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboBoxSLOBSCommandType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSLOBSCommandType.FormattingEnabled = true;
            this.ComboBoxSLOBSCommandType.Location = new System.Drawing.Point(179, 14);
            this.ComboBoxSLOBSCommandType.Name = "ComboBoxSLOBSCommandType";
            this.ComboBoxSLOBSCommandType.Size = new System.Drawing.Size(177, 20);
            this.ComboBoxSLOBSCommandType.TabIndex = 13;
            this.ComboBoxSLOBSCommandType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSLOBSCommandType_SelectedIndexChanged);
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.ColumnCount = 3;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel16.Controls.Add(this.ComboBoxSLOBSTargetList, 2, 0);
            this.tableLayoutPanel16.Controls.Add(this.TextBoxSLOBSCommandTarget, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.ButtonSLOBSTargetAssign, 1, 0);
            this.tableLayoutPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel16.Location = new System.Drawing.Point(179, 51);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 1;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel16.Size = new System.Drawing.Size(558, 42);
            this.tableLayoutPanel16.TabIndex = 19;
            // 
            // ComboBoxSLOBSTargetList
            // 
            this.ComboBoxSLOBSTargetList.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ComboBoxSLOBSTargetList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSLOBSTargetList.FormattingEnabled = true;
            this.ComboBoxSLOBSTargetList.Location = new System.Drawing.Point(327, 11);
            this.ComboBoxSLOBSTargetList.Name = "ComboBoxSLOBSTargetList";
            this.ComboBoxSLOBSTargetList.Size = new System.Drawing.Size(228, 20);
            this.ComboBoxSLOBSTargetList.TabIndex = 14;
            // 
            // TextBoxSLOBSCommandTarget
            // 
            this.TextBoxSLOBSCommandTarget.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TextBoxSLOBSCommandTarget.Location = new System.Drawing.Point(3, 11);
            this.TextBoxSLOBSCommandTarget.Name = "TextBoxSLOBSCommandTarget";
            this.TextBoxSLOBSCommandTarget.Size = new System.Drawing.Size(228, 19);
            this.TextBoxSLOBSCommandTarget.TabIndex = 6;
            // 
            // ButtonSLOBSTargetAssign
            // 
            this.ButtonSLOBSTargetAssign.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonSLOBSTargetAssign.Location = new System.Drawing.Point(237, 9);
            this.ButtonSLOBSTargetAssign.Name = "ButtonSLOBSTargetAssign";
            this.ButtonSLOBSTargetAssign.Size = new System.Drawing.Size(84, 23);
            this.ButtonSLOBSTargetAssign.TabIndex = 7;
            this.ButtonSLOBSTargetAssign.Text = "<- assign";
            this.ButtonSLOBSTargetAssign.UseVisualStyleBackColor = true;
            this.ButtonSLOBSTargetAssign.Click += new System.EventHandler(this.ButtonSLOBSTargetAssign_Click);


            this.TabPageVTS.Controls.Add(this.tableLayoutPanel15);
            this.TabPageVTS.Location = new System.Drawing.Point(4, 40);
            this.TabPageVTS.Name = "TabPageVTS";
            this.TabPageVTS.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageVTS.Size = new System.Drawing.Size(746, 324);
            this.TabPageVTS.TabIndex = 10;
            this.TabPageVTS.Text = "VTS";
            this.TabPageVTS.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.AutoScroll = true;
            this.tableLayoutPanel15.ColumnCount = 2;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.Controls.Add(this.TableLayoutPanelVTSHotkeyList, 1, 2);
            this.tableLayoutPanel15.Controls.Add(this.LabelVTSCommandType, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.LabelVTSModelTarget, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.ComboBoxVTSCommandType, 1, 0);
            this.tableLayoutPanel15.Controls.Add(this.TableLayoutPanelVTSModelList, 1, 1);
            this.tableLayoutPanel15.Controls.Add(this.LabelVTSHotkey, 0, 2);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 7;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.Size = new System.Drawing.Size(740, 318);
            this.tableLayoutPanel15.TabIndex = 8;
            // 
            // TableLayoutPanelVTSHotkeyList
            // 
            this.TableLayoutPanelVTSHotkeyList.ColumnCount = 3;
            this.TableLayoutPanelVTSHotkeyList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelVTSHotkeyList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.TableLayoutPanelVTSHotkeyList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelVTSHotkeyList.Controls.Add(this.ComboBoxVTSHotKeyList, 2, 0);
            this.TableLayoutPanelVTSHotkeyList.Controls.Add(this.TextBoxVTSHotKey, 0, 0);
            this.TableLayoutPanelVTSHotkeyList.Controls.Add(this.ButtonVTSHotKeyAssign, 1, 0);
            this.TableLayoutPanelVTSHotkeyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelVTSHotkeyList.Location = new System.Drawing.Point(179, 99);
            this.TableLayoutPanelVTSHotkeyList.Name = "TableLayoutPanelVTSHotkeyList";
            this.TableLayoutPanelVTSHotkeyList.RowCount = 1;
            this.TableLayoutPanelVTSHotkeyList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelVTSHotkeyList.Size = new System.Drawing.Size(558, 42);
            this.TableLayoutPanelVTSHotkeyList.TabIndex = 21;
            // 
            // ComboBoxVTSHotKeyList
            // 
            this.ComboBoxVTSHotKeyList.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ComboBoxVTSHotKeyList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxVTSHotKeyList.FormattingEnabled = true;
            this.ComboBoxVTSHotKeyList.Location = new System.Drawing.Point(327, 11);
            this.ComboBoxVTSHotKeyList.Name = "ComboBoxVTSHotKeyList";
            this.ComboBoxVTSHotKeyList.Size = new System.Drawing.Size(228, 20);
            this.ComboBoxVTSHotKeyList.TabIndex = 14;
            // 
            // TextBoxVTSHotKey
            // 
            this.TextBoxVTSHotKey.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TextBoxVTSHotKey.Location = new System.Drawing.Point(3, 11);
            this.TextBoxVTSHotKey.Name = "TextBoxVTSHotKey";
            this.TextBoxVTSHotKey.Size = new System.Drawing.Size(228, 19);
            this.TextBoxVTSHotKey.TabIndex = 6;
            // 
            // ButtonVTSHotKeyAssign
            // 
            this.ButtonVTSHotKeyAssign.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonVTSHotKeyAssign.Location = new System.Drawing.Point(237, 9);
            this.ButtonVTSHotKeyAssign.Name = "ButtonVTSHotKeyAssign";
            this.ButtonVTSHotKeyAssign.Size = new System.Drawing.Size(84, 23);
            this.ButtonVTSHotKeyAssign.TabIndex = 7;
            this.ButtonVTSHotKeyAssign.Text = "<- assign";
            this.ButtonVTSHotKeyAssign.UseVisualStyleBackColor = true;
            this.ButtonVTSHotKeyAssign.Click += new System.EventHandler(this.ButtonVTSHotKeyAssign_Click);
            // 
            // LabelVTSCommandType
            // 
            this.LabelVTSCommandType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelVTSCommandType.AutoSize = true;
            this.LabelVTSCommandType.Location = new System.Drawing.Point(63, 18);
            this.LabelVTSCommandType.Name = "LabelVTSCommandType";
            this.LabelVTSCommandType.Size = new System.Drawing.Size(110, 12);
            this.LabelVTSCommandType.TabIndex = 7;
            this.LabelVTSCommandType.Text = "VTS Command Type";
            this.LabelVTSCommandType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelVTSModelTarget
            // 
            this.LabelVTSModelTarget.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelVTSModelTarget.AutoSize = true;
            this.LabelVTSModelTarget.Location = new System.Drawing.Point(75, 66);
            this.LabelVTSModelTarget.Name = "LabelVTSModelTarget";
            this.LabelVTSModelTarget.Size = new System.Drawing.Size(98, 12);
            this.LabelVTSModelTarget.TabIndex = 8;
            this.LabelVTSModelTarget.Text = "VTS Model Target";
            this.LabelVTSModelTarget.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ComboBoxVTSCommandType
            // 
            this.ComboBoxVTSCommandType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboBoxVTSCommandType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxVTSCommandType.FormattingEnabled = true;
            this.ComboBoxVTSCommandType.Location = new System.Drawing.Point(179, 14);
            this.ComboBoxVTSCommandType.Name = "ComboBoxVTSCommandType";
            this.ComboBoxVTSCommandType.Size = new System.Drawing.Size(177, 20);
            this.ComboBoxVTSCommandType.TabIndex = 13;
            this.ComboBoxVTSCommandType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxVTSCommandType_SelectedIndexChanged);

            // 
            // TableLayoutPanelVTSModelList
            // 
            this.TableLayoutPanelVTSModelList.ColumnCount = 3;
            this.TableLayoutPanelVTSModelList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelVTSModelList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.TableLayoutPanelVTSModelList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelVTSModelList.Controls.Add(this.ComboBoxVTSCommandTargetList, 2, 0);
            this.TableLayoutPanelVTSModelList.Controls.Add(this.TextBoxVTSCommandTarget, 0, 0);
            this.TableLayoutPanelVTSModelList.Controls.Add(this.ButtonAssingVTSCommandTarget, 1, 0);
            this.TableLayoutPanelVTSModelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelVTSModelList.Location = new System.Drawing.Point(179, 51);
            this.TableLayoutPanelVTSModelList.Name = "TableLayoutPanelVTSModelList";
            this.TableLayoutPanelVTSModelList.RowCount = 1;
            this.TableLayoutPanelVTSModelList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelVTSModelList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelVTSModelList.Size = new System.Drawing.Size(558, 42);
            this.TableLayoutPanelVTSModelList.TabIndex = 19;
            // 
            // ComboBoxVTSCommandTargetList
            // 
            this.ComboBoxVTSCommandTargetList.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ComboBoxVTSCommandTargetList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxVTSCommandTargetList.FormattingEnabled = true;
            this.ComboBoxVTSCommandTargetList.Location = new System.Drawing.Point(327, 11);
            this.ComboBoxVTSCommandTargetList.Name = "ComboBoxVTSCommandTargetList";
            this.ComboBoxVTSCommandTargetList.Size = new System.Drawing.Size(228, 20);
            this.ComboBoxVTSCommandTargetList.TabIndex = 14;
            // 
            // TextBoxVTSCommandTarget
            // 
            this.TextBoxVTSCommandTarget.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TextBoxVTSCommandTarget.Location = new System.Drawing.Point(3, 11);
            this.TextBoxVTSCommandTarget.Name = "TextBoxVTSCommandTarget";
            this.TextBoxVTSCommandTarget.Size = new System.Drawing.Size(228, 19);
            this.TextBoxVTSCommandTarget.TabIndex = 6;
            // 
            // ButtonAssingVTSCommandTarget
            // 
            this.ButtonAssingVTSCommandTarget.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonAssingVTSCommandTarget.Location = new System.Drawing.Point(237, 9);
            this.ButtonAssingVTSCommandTarget.Name = "ButtonAssingVTSCommandTarget";
            this.ButtonAssingVTSCommandTarget.Size = new System.Drawing.Size(84, 23);
            this.ButtonAssingVTSCommandTarget.TabIndex = 7;
            this.ButtonAssingVTSCommandTarget.Text = "<- assign";
            this.ButtonAssingVTSCommandTarget.UseVisualStyleBackColor = true;
            this.ButtonAssingVTSCommandTarget.Click += new System.EventHandler(this.ButtonAssingVTSCommandTarget_Click);

            // 
            // LabelVTSHotkey
            // 
            this.LabelVTSHotkey.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelVTSHotkey.AutoSize = true;
            this.LabelVTSHotkey.Location = new System.Drawing.Point(105, 114);
            this.LabelVTSHotkey.Name = "LabelVTSHotkey";
            this.LabelVTSHotkey.Size = new System.Drawing.Size(68, 12);
            this.LabelVTSHotkey.TabIndex = 20;
            this.LabelVTSHotkey.Text = "VTS HotKey";
            this.LabelVTSHotkey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;


            this.TabPageAnimaze.Controls.Add(this.tableLayoutPanel17);
            this.TabPageAnimaze.Location = new System.Drawing.Point(4, 40);
            this.TabPageAnimaze.Name = "TabPageAnimaze";
            this.TabPageAnimaze.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageAnimaze.Size = new System.Drawing.Size(746, 324);
            this.TabPageAnimaze.TabIndex = 11;
            this.TabPageAnimaze.Text = "Animaze";
            this.TabPageAnimaze.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.AutoScroll = true;
            this.tableLayoutPanel17.ColumnCount = 2;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel17.Controls.Add(this.tableLayoutPanel18, 1, 0);
            this.tableLayoutPanel17.Controls.Add(this.LabelAnimazeHotKey, 0, 0);
            this.tableLayoutPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel17.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.RowCount = 7;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel17.Size = new System.Drawing.Size(740, 318);
            this.tableLayoutPanel17.TabIndex = 7;
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.ColumnCount = 4;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel18.Controls.Add(this.CheckBoxAnimazeHotKeyShift, 1, 0);
            this.tableLayoutPanel18.Controls.Add(this.CheckBoxAnimazeHotKeyAlt, 2, 0);
            this.tableLayoutPanel18.Controls.Add(this.CheckBoxAnimazeHotKeyCtrl, 3, 0);
            this.tableLayoutPanel18.Controls.Add(this.ComboBoxAnimazeHotKey, 0, 0);
            this.tableLayoutPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel18.Location = new System.Drawing.Point(179, 3);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.RowCount = 1;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel18.Size = new System.Drawing.Size(558, 42);
            this.tableLayoutPanel18.TabIndex = 19;
            // 
            // CheckBoxAnimazeHotKeyShift
            // 
            this.CheckBoxAnimazeHotKeyShift.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CheckBoxAnimazeHotKeyShift.AutoSize = true;
            this.CheckBoxAnimazeHotKeyShift.Location = new System.Drawing.Point(142, 13);
            this.CheckBoxAnimazeHotKeyShift.Name = "CheckBoxAnimazeHotKeyShift";
            this.CheckBoxAnimazeHotKeyShift.Size = new System.Drawing.Size(48, 16);
            this.CheckBoxAnimazeHotKeyShift.TabIndex = 0;
            this.CheckBoxAnimazeHotKeyShift.Text = "Shift";
            this.CheckBoxAnimazeHotKeyShift.UseVisualStyleBackColor = true;
            // 
            // CheckBoxAnimazeHotKeyAlt
            // 
            this.CheckBoxAnimazeHotKeyAlt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CheckBoxAnimazeHotKeyAlt.AutoSize = true;
            this.CheckBoxAnimazeHotKeyAlt.Location = new System.Drawing.Point(281, 13);
            this.CheckBoxAnimazeHotKeyAlt.Name = "CheckBoxAnimazeHotKeyAlt";
            this.CheckBoxAnimazeHotKeyAlt.Size = new System.Drawing.Size(45, 16);
            this.CheckBoxAnimazeHotKeyAlt.TabIndex = 1;
            this.CheckBoxAnimazeHotKeyAlt.Text = "ALT";
            this.CheckBoxAnimazeHotKeyAlt.UseVisualStyleBackColor = true;
            // 
            // CheckBoxAnimazeHotKeyCtrl
            // 
            this.CheckBoxAnimazeHotKeyCtrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CheckBoxAnimazeHotKeyCtrl.AutoSize = true;
            this.CheckBoxAnimazeHotKeyCtrl.Location = new System.Drawing.Point(420, 13);
            this.CheckBoxAnimazeHotKeyCtrl.Name = "CheckBoxAnimazeHotKeyCtrl";
            this.CheckBoxAnimazeHotKeyCtrl.Size = new System.Drawing.Size(43, 16);
            this.CheckBoxAnimazeHotKeyCtrl.TabIndex = 2;
            this.CheckBoxAnimazeHotKeyCtrl.Text = "Ctrl";
            this.CheckBoxAnimazeHotKeyCtrl.UseVisualStyleBackColor = true;
            // 
            // ComboBoxAnimazeHotKey
            // 
            this.ComboBoxAnimazeHotKey.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ComboBoxAnimazeHotKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxAnimazeHotKey.FormattingEnabled = true;
            this.ComboBoxAnimazeHotKey.Location = new System.Drawing.Point(3, 11);
            this.ComboBoxAnimazeHotKey.Name = "ComboBoxAnimazeHotKey";
            this.ComboBoxAnimazeHotKey.Size = new System.Drawing.Size(133, 20);
            this.ComboBoxAnimazeHotKey.TabIndex = 15;
            // 
            // LabelAnimazeHotKey
            // 
            this.LabelAnimazeHotKey.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelAnimazeHotKey.AutoSize = true;
            this.LabelAnimazeHotKey.Location = new System.Drawing.Point(131, 18);
            this.LabelAnimazeHotKey.Name = "LabelAnimazeHotKey";
            this.LabelAnimazeHotKey.Size = new System.Drawing.Size(42, 12);
            this.LabelAnimazeHotKey.TabIndex = 14;
            this.LabelAnimazeHotKey.Text = "HotKey";
            this.LabelAnimazeHotKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;


            this.TabPageSendKey.Controls.Add(this.tableLayoutPanel19);
            this.TabPageSendKey.Location = new System.Drawing.Point(4, 40);
            this.TabPageSendKey.Name = "TabPageSendKey";
            this.TabPageSendKey.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageSendKey.Size = new System.Drawing.Size(746, 324);
            this.TabPageSendKey.TabIndex = 12;
            this.TabPageSendKey.Text = "SendKey";
            this.TabPageSendKey.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.AutoScroll = true;
            this.tableLayoutPanel19.ColumnCount = 2;
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel19.Controls.Add(this.LabelSendKeyKeyStroke, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.tableLayoutPanel21, 1, 0);
            this.tableLayoutPanel19.Controls.Add(this.LabelSendKeyModifier, 0, 2);
            this.tableLayoutPanel19.Controls.Add(this.tableLayoutPanel20, 1, 2);
            this.tableLayoutPanel19.Controls.Add(this.tableLayoutPanel22, 1, 1);

            this.tableLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel19.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.RowCount = 7;
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel19.Size = new System.Drawing.Size(740, 318);
            this.tableLayoutPanel19.TabIndex = 7;
            // 
            // LabelSendKeyKeyStroke
            // 
            this.LabelSendKeyKeyStroke.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelSendKeyKeyStroke.AutoSize = true;
            this.LabelSendKeyKeyStroke.Location = new System.Drawing.Point(112, 18);
            this.LabelSendKeyKeyStroke.Name = "LabelSendKeyKeyStroke";
            this.LabelSendKeyKeyStroke.Size = new System.Drawing.Size(61, 12);
            this.LabelSendKeyKeyStroke.TabIndex = 8;
            this.LabelSendKeyKeyStroke.Text = "Key Stroke";
            this.LabelSendKeyKeyStroke.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.ColumnCount = 3;
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel21.Controls.Add(this.ComboBoxSendKeyKeyList, 2, 0);
            this.tableLayoutPanel21.Controls.Add(this.TextBoxSendKeyMainKey, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.ButtonAddKeyStroke, 1, 0);
            this.tableLayoutPanel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel21.Location = new System.Drawing.Point(179, 3);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            this.tableLayoutPanel21.RowCount = 1;
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel21.Size = new System.Drawing.Size(558, 42);
            this.tableLayoutPanel21.TabIndex = 19;
            // 
            // ComboBoxSendKeyKeyList
            // 
            this.ComboBoxSendKeyKeyList.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ComboBoxSendKeyKeyList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSendKeyKeyList.FormattingEnabled = true;
            this.ComboBoxSendKeyKeyList.Location = new System.Drawing.Point(327, 11);
            this.ComboBoxSendKeyKeyList.Name = "ComboBoxSendKeyKeyList";
            this.ComboBoxSendKeyKeyList.Size = new System.Drawing.Size(228, 20);
            this.ComboBoxSendKeyKeyList.TabIndex = 14;
            // 
            // TextBoxSendKeyMainKey
            // 
            this.TextBoxSendKeyMainKey.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TextBoxSendKeyMainKey.Location = new System.Drawing.Point(3, 11);
            this.TextBoxSendKeyMainKey.Name = "TextBoxSendKeyMainKey";
            this.TextBoxSendKeyMainKey.ReadOnly = true;
            this.TextBoxSendKeyMainKey.Size = new System.Drawing.Size(228, 19);
            this.TextBoxSendKeyMainKey.TabIndex = 6;
            // 
            // ButtonAddKeyStroke
            // 
            this.ButtonAddKeyStroke.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonAddKeyStroke.Location = new System.Drawing.Point(237, 9);
            this.ButtonAddKeyStroke.Name = "ButtonAddKeyStroke";
            this.ButtonAddKeyStroke.Size = new System.Drawing.Size(84, 23);
            this.ButtonAddKeyStroke.TabIndex = 7;
            this.ButtonAddKeyStroke.Text = "<- add";
            this.ButtonAddKeyStroke.UseVisualStyleBackColor = true;
            this.ButtonAddKeyStroke.Click += new System.EventHandler(this.ButtonAddKeyStroke_Click);
            // 
            // LabelSendKeyModifier
            // 
            this.LabelSendKeyModifier.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelSendKeyModifier.AutoSize = true;
            this.LabelSendKeyModifier.Location = new System.Drawing.Point(104, 114);
            this.LabelSendKeyModifier.Name = "LabelSendKeyModifier";
            this.LabelSendKeyModifier.Size = new System.Drawing.Size(69, 12);
            this.LabelSendKeyModifier.TabIndex = 14;
            this.LabelSendKeyModifier.Text = "Key Modifier";
            this.LabelSendKeyModifier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // tableLayoutPanel20
            // 
            this.tableLayoutPanel20.ColumnCount = 3;
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel20.Controls.Add(this.CheckBoxSendKeyShift, 0, 0);
            this.tableLayoutPanel20.Controls.Add(this.CheckBoxSendKeyAlt, 1, 0);
            this.tableLayoutPanel20.Controls.Add(this.CheckBoxSendKeyCtrl, 2, 0);
            this.tableLayoutPanel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel20.Location = new System.Drawing.Point(179, 99);
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            this.tableLayoutPanel20.RowCount = 1;
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel20.Size = new System.Drawing.Size(558, 42);
            this.tableLayoutPanel20.TabIndex = 18;
            // 
            // CheckBoxSendKeyShift
            // 
            this.CheckBoxSendKeyShift.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CheckBoxSendKeyShift.AutoSize = true;
            this.CheckBoxSendKeyShift.Location = new System.Drawing.Point(3, 13);
            this.CheckBoxSendKeyShift.Name = "CheckBoxSendKeyShift";
            this.CheckBoxSendKeyShift.Size = new System.Drawing.Size(48, 16);
            this.CheckBoxSendKeyShift.TabIndex = 0;
            this.CheckBoxSendKeyShift.Text = "Shift";
            this.CheckBoxSendKeyShift.UseVisualStyleBackColor = true;
            // 
            // CheckBoxSendKeyAlt
            // 
            this.CheckBoxSendKeyAlt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CheckBoxSendKeyAlt.AutoSize = true;
            this.CheckBoxSendKeyAlt.Location = new System.Drawing.Point(189, 13);
            this.CheckBoxSendKeyAlt.Name = "CheckBoxSendKeyAlt";
            this.CheckBoxSendKeyAlt.Size = new System.Drawing.Size(45, 16);
            this.CheckBoxSendKeyAlt.TabIndex = 1;
            this.CheckBoxSendKeyAlt.Text = "ALT";
            this.CheckBoxSendKeyAlt.UseVisualStyleBackColor = true;
            // 
            // CheckBoxSendKeyCtrl
            // 
            this.CheckBoxSendKeyCtrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CheckBoxSendKeyCtrl.AutoSize = true;
            this.CheckBoxSendKeyCtrl.Location = new System.Drawing.Point(375, 13);
            this.CheckBoxSendKeyCtrl.Name = "CheckBoxSendKeyCtrl";
            this.CheckBoxSendKeyCtrl.Size = new System.Drawing.Size(43, 16);
            this.CheckBoxSendKeyCtrl.TabIndex = 2;
            this.CheckBoxSendKeyCtrl.Text = "Ctrl";
            this.CheckBoxSendKeyCtrl.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel22
            // 
            this.tableLayoutPanel22.ColumnCount = 2;
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel22.Controls.Add(this.ButtonRemoveLastKey, 0, 0);
            this.tableLayoutPanel22.Controls.Add(this.ButtonResetMainKey, 0, 0);
            this.tableLayoutPanel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel22.Location = new System.Drawing.Point(179, 51);
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            this.tableLayoutPanel22.RowCount = 1;
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel22.Size = new System.Drawing.Size(558, 42);
            this.tableLayoutPanel22.TabIndex = 20;
            // 
            // ButtonRemoveLastKey
            // 
            this.ButtonRemoveLastKey.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonRemoveLastKey.Location = new System.Drawing.Point(282, 3);
            this.ButtonRemoveLastKey.Name = "ButtonRemoveLastKey";
            this.ButtonRemoveLastKey.Size = new System.Drawing.Size(273, 23);
            this.ButtonRemoveLastKey.TabIndex = 9;
            this.ButtonRemoveLastKey.Text = "Remove Last Key";
            this.ButtonRemoveLastKey.UseVisualStyleBackColor = true;
            this.ButtonRemoveLastKey.Click += new System.EventHandler(this.ButtonRemoveLastKey_Click);
            // 
            // ButtonResetMainKey
            // 
            this.ButtonResetMainKey.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonResetMainKey.Location = new System.Drawing.Point(3, 3);
            this.ButtonResetMainKey.Name = "ButtonResetMainKey";
            this.ButtonResetMainKey.Size = new System.Drawing.Size(273, 23);
            this.ButtonResetMainKey.TabIndex = 8;
            this.ButtonResetMainKey.Text = "Reset Key Stroke";
            this.ButtonResetMainKey.UseVisualStyleBackColor = true;
            this.ButtonResetMainKey.Click += new System.EventHandler(this.ButtonResetMainKey_Click);


            this.TabPageBouyomi.Controls.Add(this.tableLayoutPanel23);
            this.TabPageBouyomi.Location = new System.Drawing.Point(4, 40);
            this.TabPageBouyomi.Name = "TabPageBouyomi";
            this.TabPageBouyomi.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageBouyomi.Size = new System.Drawing.Size(746, 324);
            this.TabPageBouyomi.TabIndex = 13;
            this.TabPageBouyomi.Text = "Bouyomi";
            this.TabPageBouyomi.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel23
            // 
            this.tableLayoutPanel23.AutoScroll = true;
            this.tableLayoutPanel23.ColumnCount = 2;
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel23.Controls.Add(this.LabelBouyomiCommandType, 0, 0);
            this.tableLayoutPanel23.Controls.Add(this.ComboBoxBouyomiCommandType, 1, 0);
            this.tableLayoutPanel23.Controls.Add(this.LabelBouyomiVoiceType, 0, 1);
            this.tableLayoutPanel23.Controls.Add(this.ComboBoxBouyomiVoiceType, 1, 1);
            this.tableLayoutPanel23.Controls.Add(this.LabelBouyomiTone, 0, 4);
            this.tableLayoutPanel23.Controls.Add(this.NumericUpDownBouyomiTone, 1, 4);
            this.tableLayoutPanel23.Controls.Add(this.LabelBouyomiMessage, 0, 2);
            this.tableLayoutPanel23.Controls.Add(this.TextBoxBouyomiMessage, 1, 2);
            this.tableLayoutPanel23.Controls.Add(this.LabelBouyomiSpeed, 0, 3);
            this.tableLayoutPanel23.Controls.Add(this.LabelBouyomiVolume, 0, 5);
            this.tableLayoutPanel23.Controls.Add(this.NumericUpDownBouyomiSpeed, 1, 3);
            this.tableLayoutPanel23.Controls.Add(this.NumericUpDownBouyomiVolume, 1, 5);
            this.tableLayoutPanel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel23.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel23.Name = "tableLayoutPanel23";
            this.tableLayoutPanel23.RowCount = 8;
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel23.Size = new System.Drawing.Size(740, 318);
            this.tableLayoutPanel23.TabIndex = 6;
            // 
            // LabelBouyomiCommandType
            // 
            this.LabelBouyomiCommandType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelBouyomiCommandType.AutoSize = true;
            this.LabelBouyomiCommandType.Location = new System.Drawing.Point(11, 14);
            this.LabelBouyomiCommandType.Name = "LabelBouyomiCommandType";
            this.LabelBouyomiCommandType.Size = new System.Drawing.Size(132, 12);
            this.LabelBouyomiCommandType.TabIndex = 7;
            this.LabelBouyomiCommandType.Text = "Bouyomi Command Type";
            this.LabelBouyomiCommandType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ComboBoxBouyomiCommandType
            // 
            this.ComboBoxBouyomiCommandType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboBoxBouyomiCommandType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxBouyomiCommandType.FormattingEnabled = true;
            this.ComboBoxBouyomiCommandType.Location = new System.Drawing.Point(149, 10);
            this.ComboBoxBouyomiCommandType.Name = "ComboBoxBouyomiCommandType";
            this.ComboBoxBouyomiCommandType.Size = new System.Drawing.Size(177, 20);
            this.ComboBoxBouyomiCommandType.TabIndex = 13;
            this.ComboBoxBouyomiCommandType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxBouyomiCommandType_SelectedIndexChanged);

            // 
            // LabelBouyomiVoiceType
            // 
            this.LabelBouyomiVoiceType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelBouyomiVoiceType.AutoSize = true;
            this.LabelBouyomiVoiceType.Location = new System.Drawing.Point(80, 54);
            this.LabelBouyomiVoiceType.Name = "LabelBouyomiVoiceType";
            this.LabelBouyomiVoiceType.Size = new System.Drawing.Size(63, 12);
            this.LabelBouyomiVoiceType.TabIndex = 14;
            this.LabelBouyomiVoiceType.Text = "Voice Type";
            this.LabelBouyomiVoiceType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ComboBoxBouyomiVoiceType
            // 
            this.ComboBoxBouyomiVoiceType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboBoxBouyomiVoiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxBouyomiVoiceType.FormattingEnabled = true;
            this.ComboBoxBouyomiVoiceType.Location = new System.Drawing.Point(149, 50);
            this.ComboBoxBouyomiVoiceType.Name = "ComboBoxBouyomiVoiceType";
            this.ComboBoxBouyomiVoiceType.Size = new System.Drawing.Size(177, 20);
            this.ComboBoxBouyomiVoiceType.TabIndex = 15;
            // 
            // LabelBouyomiTone
            // 
            this.LabelBouyomiTone.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelBouyomiTone.AutoSize = true;
            this.LabelBouyomiTone.Location = new System.Drawing.Point(113, 174);
            this.LabelBouyomiTone.Name = "LabelBouyomiTone";
            this.LabelBouyomiTone.Size = new System.Drawing.Size(30, 12);
            this.LabelBouyomiTone.TabIndex = 9;
            this.LabelBouyomiTone.Text = "Tone";
            this.LabelBouyomiTone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumericUpDownBouyomiTone
            // 
            this.NumericUpDownBouyomiTone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.NumericUpDownBouyomiTone.Location = new System.Drawing.Point(149, 170);
            this.NumericUpDownBouyomiTone.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.NumericUpDownBouyomiTone.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.NumericUpDownBouyomiTone.Name = "NumericUpDownBouyomiTone";
            this.NumericUpDownBouyomiTone.Size = new System.Drawing.Size(120, 19);
            this.NumericUpDownBouyomiTone.TabIndex = 10;
            this.NumericUpDownBouyomiTone.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });

            // 
            // LabelBouyomiMessage
            // 
            this.LabelBouyomiMessage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelBouyomiMessage.AutoSize = true;

        }

        #endregion
    }
}
