using System.Windows.Forms;

namespace PrireZo
{
    public partial class TE3OperationSettingsControl : UserControl
    {
        #region "Designer Support Code"
        /// <summary>
        /// Ends layout setup; the ResumeLayout and EndInit calls must come after every control
        /// property is set.
        /// </summary>
        private void InitializeComponentPart5()
        {
            CheckBoxReferralAllowFromNoGame.Size = new System.Drawing.Size(116, 36);
            CheckBoxReferralAllowFromNoGame.TabIndex = 15;
            CheckBoxReferralAllowFromNoGame.Text = "allow users with no game title";
            CheckBoxReferralAllowFromNoGame.UseVisualStyleBackColor = true;

            TabPageStreamInfo.Controls.Add(TableLayoutPanelStreamInfo);
            TabPageStreamInfo.Location = new System.Drawing.Point(4, 40);
            TabPageStreamInfo.Name = "TabPageStreamInfo";
            TabPageStreamInfo.Size = new System.Drawing.Size(746, 324);
            TabPageStreamInfo.TabIndex = 16;
            TabPageStreamInfo.Text = "StreamInfo";
            TabPageStreamInfo.UseVisualStyleBackColor = true;

            TableLayoutPanelStreamInfo.AutoScroll = true;
            TableLayoutPanelStreamInfo.ColumnCount = 2;
            TableLayoutPanelStreamInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            TableLayoutPanelStreamInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            TableLayoutPanelStreamInfo.Controls.Add(TableLayoutPanelTryByCategoryName, 1, 2);
            TableLayoutPanelStreamInfo.Controls.Add(CheckBoxStreamInfoChangeStreamCategory, 0, 1);
            TableLayoutPanelStreamInfo.Controls.Add(CheckBoxStreamInfoChangeTitle, 0, 0);
            TableLayoutPanelStreamInfo.Controls.Add(TextBoxStreamInfoStreamTitle, 1, 0);
            TableLayoutPanelStreamInfo.Controls.Add(TableLayoutPanelSearchCategory, 1, 1);
            TableLayoutPanelStreamInfo.Controls.Add(tableLayoutPanel33, 1, 3);
            TableLayoutPanelStreamInfo.Controls.Add(tableLayoutPanel36, 1, 4);
            TableLayoutPanelStreamInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanelStreamInfo.Location = new System.Drawing.Point(0, 0);
            TableLayoutPanelStreamInfo.Name = "TableLayoutPanelStreamInfo";
            TableLayoutPanelStreamInfo.RowCount = 6;
            TableLayoutPanelStreamInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            TableLayoutPanelStreamInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            TableLayoutPanelStreamInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            TableLayoutPanelStreamInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            TableLayoutPanelStreamInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            TableLayoutPanelStreamInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            TableLayoutPanelStreamInfo.Size = new System.Drawing.Size(746, 324);
            TableLayoutPanelStreamInfo.TabIndex = 7;

            TableLayoutPanelTryByCategoryName.ColumnCount = 2;
            TableLayoutPanelTryByCategoryName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33481F));
            TableLayoutPanelTryByCategoryName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66519F));
            TableLayoutPanelTryByCategoryName.Controls.Add(CheckBoxStreamInfoChangeStreamCategoryByName, 0, 0);
            TableLayoutPanelTryByCategoryName.Controls.Add(TextBoxStreamInfoCategoryNameRaw, 1, 0);
            TableLayoutPanelTryByCategoryName.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanelTryByCategoryName.Location = new System.Drawing.Point(149, 123);
            TableLayoutPanelTryByCategoryName.Name = "TableLayoutPanelTryByCategoryName";
            TableLayoutPanelTryByCategoryName.RowCount = 1;
            TableLayoutPanelTryByCategoryName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            TableLayoutPanelTryByCategoryName.Size = new System.Drawing.Size(594, 54);
            TableLayoutPanelTryByCategoryName.TabIndex = 5;

            // CheckBox: Try by Category
            CheckBoxStreamInfoChangeStreamCategoryByName.AutoSize = true;
            CheckBoxStreamInfoChangeStreamCategoryByName.Dock = System.Windows.Forms.DockStyle.Fill;
            CheckBoxStreamInfoChangeStreamCategoryByName.Location = new System.Drawing.Point(3, 3);
            CheckBoxStreamInfoChangeStreamCategoryByName.Name = "CheckBoxStreamInfoChangeStreamCategoryByName";
            CheckBoxStreamInfoChangeStreamCategoryByName.Size = new System.Drawing.Size(192, 48);
            CheckBoxStreamInfoChangeStreamCategoryByName.TabIndex = 4;
            CheckBoxStreamInfoChangeStreamCategoryByName.Text = "Try by Category Name";
            CheckBoxStreamInfoChangeStreamCategoryByName.UseVisualStyleBackColor = true;
            CheckBoxStreamInfoChangeStreamCategoryByName.CheckedChanged += new System.EventHandler(CheckBoxStreamInfoUpdater);

            // TextBox: Raw of the name of the category
            TextBoxStreamInfoCategoryNameRaw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            TextBoxStreamInfoCategoryNameRaw.Location = new System.Drawing.Point(201, 17);
            TextBoxStreamInfoCategoryNameRaw.Name = "TextBoxStreamInfoCategoryNameRaw";
            TextBoxStreamInfoCategoryNameRaw.Size = new System.Drawing.Size(390, 19);
            TextBoxStreamInfoCategoryNameRaw.TabIndex = 5;

            // CheckBox: StreamInfo: change category
            CheckBoxStreamInfoChangeStreamCategory.AutoSize = true;
            CheckBoxStreamInfoChangeStreamCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            CheckBoxStreamInfoChangeStreamCategory.Location = new System.Drawing.Point(3, 63);
            CheckBoxStreamInfoChangeStreamCategory.Name = "CheckBoxStreamInfoChangeStreamCategory";
            CheckBoxStreamInfoChangeStreamCategory.Size = new System.Drawing.Size(140, 54);
            CheckBoxStreamInfoChangeStreamCategory.TabIndex = 2;
            CheckBoxStreamInfoChangeStreamCategory.Text = "Change Stream Category";
            CheckBoxStreamInfoChangeStreamCategory.UseVisualStyleBackColor = true;
            CheckBoxStreamInfoChangeStreamCategory.CheckedChanged += new System.EventHandler(CheckBoxStreamInfoUpdater);

            // Checkbox: StreamInfo: change Title
            CheckBoxStreamInfoChangeTitle.AutoSize = true;
            CheckBoxStreamInfoChangeTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            CheckBoxStreamInfoChangeTitle.Location = new System.Drawing.Point(3, 3);
            CheckBoxStreamInfoChangeTitle.Name = "CheckBoxStreamInfoChangeTitle";
            CheckBoxStreamInfoChangeTitle.Size = new System.Drawing.Size(140, 54);
            CheckBoxStreamInfoChangeTitle.TabIndex = 0;
            CheckBoxStreamInfoChangeTitle.Text = "Change Stream Title";
            CheckBoxStreamInfoChangeTitle.UseVisualStyleBackColor = true;
            CheckBoxStreamInfoChangeTitle.CheckedChanged += new System.EventHandler(CheckBoxStreamInfoUpdater);

            // TextBox: StreamTitle
            TextBoxStreamInfoStreamTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            TextBoxStreamInfoStreamTitle.Location = new System.Drawing.Point(149, 20);
            TextBoxStreamInfoStreamTitle.Name = "TextBoxStreamInfoStreamTitle";
            TextBoxStreamInfoStreamTitle.Size = new System.Drawing.Size(594, 19);
            TextBoxStreamInfoStreamTitle.TabIndex = 1;

            // Search Category: TableLayout
            TableLayoutPanelSearchCategory.ColumnCount = 3;
            TableLayoutPanelSearchCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            TableLayoutPanelSearchCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            TableLayoutPanelSearchCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            TableLayoutPanelSearchCategory.Controls.Add(tableLayoutPanel35, 1, 0);
            TableLayoutPanelSearchCategory.Controls.Add(ButtonStreamInfoSearchCategory, 2, 0);
            TableLayoutPanelSearchCategory.Controls.Add(tableLayoutPanel34, 0, 0);
            TableLayoutPanelSearchCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanelSearchCategory.Location = new System.Drawing.Point(149, 63);
            TableLayoutPanelSearchCategory.Name = "TableLayoutPanelSearchCategory";
            TableLayoutPanelSearchCategory.RowCount = 1;
            TableLayoutPanelSearchCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            TableLayoutPanelSearchCategory.Size = new System.Drawing.Size(594, 54);
            TableLayoutPanelSearchCategory.TabIndex = 3;

            //TLP Category Name
            tableLayoutPanel35.ColumnCount = 1;
            tableLayoutPanel35.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel35.Controls.Add(LabelStreamInfoCategoryName, 0, 0);
            tableLayoutPanel35.Controls.Add(LabelStreamInfoCategoryLabel, 0, 1);
            tableLayoutPanel35.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel35.Location = new System.Drawing.Point(200, 3);
            tableLayoutPanel35.Name = "tableLayoutPanel35";
            tableLayoutPanel35.RowCount = 2;
            tableLayoutPanel35.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel35.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel35.Size = new System.Drawing.Size(191, 48);
            tableLayoutPanel35.TabIndex = 10;

            // Label: Category Name
            LabelStreamInfoCategoryName.AutoSize = true;
            LabelStreamInfoCategoryName.Dock = System.Windows.Forms.DockStyle.Fill;
            LabelStreamInfoCategoryName.Location = new System.Drawing.Point(3, 0);
            LabelStreamInfoCategoryName.Name = "LabelStreamInfoCategoryName";
            LabelStreamInfoCategoryName.Size = new System.Drawing.Size(185, 24);
            LabelStreamInfoCategoryName.TabIndex = 8;
            LabelStreamInfoCategoryName.Text = "Category Name";
            LabelStreamInfoCategoryName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // Label: Category Label    
            LabelStreamInfoCategoryLabel.AutoSize = true;
            LabelStreamInfoCategoryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            LabelStreamInfoCategoryLabel.Location = new System.Drawing.Point(3, 24);
            LabelStreamInfoCategoryLabel.Name = "LabelStreamInfoCategoryLabel";
            LabelStreamInfoCategoryLabel.Size = new System.Drawing.Size(185, 24);
            LabelStreamInfoCategoryLabel.TabIndex = 7;
            LabelStreamInfoCategoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // Button: Search Category
            ButtonStreamInfoSearchCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            ButtonStreamInfoSearchCategory.Location = new System.Drawing.Point(397, 3);
            ButtonStreamInfoSearchCategory.Name = "ButtonStreamInfoSearchCategory";
            ButtonStreamInfoSearchCategory.Size = new System.Drawing.Size(194, 48);
            ButtonStreamInfoSearchCategory.TabIndex = 8;
            ButtonStreamInfoSearchCategory.Text = "Search Category ID";
            ButtonStreamInfoSearchCategory.UseVisualStyleBackColor = true;
            ButtonStreamInfoSearchCategory.Click += new System.EventHandler(ButtonStreamInfoSearchCategory_Click);

            // TLP: CategoryID TLP
            tableLayoutPanel34.ColumnCount = 1;
            tableLayoutPanel34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel34.Controls.Add(LabelStreamInfoCategoryId, 0, 0);
            tableLayoutPanel34.Controls.Add(TextBoxStreamInfoCategoryID, 0, 1);
            tableLayoutPanel34.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel34.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel34.Name = "tableLayoutPanel34";
            tableLayoutPanel34.RowCount = 2;
            tableLayoutPanel34.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel34.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel34.Size = new System.Drawing.Size(191, 48);
            tableLayoutPanel34.TabIndex = 9;

            // Label: StreamInfoCategoryId
            LabelStreamInfoCategoryId.AutoSize = true;
            LabelStreamInfoCategoryId.Dock = System.Windows.Forms.DockStyle.Fill;
            LabelStreamInfoCategoryId.Location = new System.Drawing.Point(3, 0);
            LabelStreamInfoCategoryId.Name = "LabelStreamInfoCategoryId";
            LabelStreamInfoCategoryId.Size = new System.Drawing.Size(185, 24);
            LabelStreamInfoCategoryId.TabIndex = 8;
            LabelStreamInfoCategoryId.Text = "Category ID";
            LabelStreamInfoCategoryId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // Textbox: TextBoxStreamInfoCategoryID
            TextBoxStreamInfoCategoryID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            TextBoxStreamInfoCategoryID.Location = new System.Drawing.Point(3, 27);
            TextBoxStreamInfoCategoryID.Name = "TextBoxStreamInfoCategoryID";
            TextBoxStreamInfoCategoryID.ReadOnly = true;
            TextBoxStreamInfoCategoryID.Size = new System.Drawing.Size(185, 19);
            TextBoxStreamInfoCategoryID.TabIndex = 6;

            //TLP: ChatSettings
            tableLayoutPanel33.ColumnCount = 8;
            tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            tableLayoutPanel33.Controls.Add(LabelStreamInfoChatSettingsEmoteMode, 0, 0);
            tableLayoutPanel33.Controls.Add(LabelStreamInfoChatSettingsFollowerMode, 3, 0);
            tableLayoutPanel33.Controls.Add(LabelStreamInfoChatSettingsSlowMode, 6, 0);
            tableLayoutPanel33.Controls.Add(ComboBoxStreamInfoChatSettingsEmoteMode, 1, 0);
            tableLayoutPanel33.Controls.Add(ComboBoxStreamInfoChatSettingsFollowerMode, 4, 0);
            tableLayoutPanel33.Controls.Add(ComboBoxStreamInfoChatSettingsSlowMode, 7, 0);
            tableLayoutPanel33.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel33.Location = new System.Drawing.Point(149, 183);
            tableLayoutPanel33.Name = "tableLayoutPanel33";
            tableLayoutPanel33.RowCount = 1;
            tableLayoutPanel33.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel33.Size = new System.Drawing.Size(594, 34);
            tableLayoutPanel33.TabIndex = 6;

            //Label: EmoteMode
            LabelStreamInfoChatSettingsEmoteMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LabelStreamInfoChatSettingsEmoteMode.AutoSize = true;
            LabelStreamInfoChatSettingsEmoteMode.Location = new System.Drawing.Point(22, 11);
            LabelStreamInfoChatSettingsEmoteMode.Name = "LabelStreamInfoChatSettingsEmoteMode";
            LabelStreamInfoChatSettingsEmoteMode.Size = new System.Drawing.Size(67, 12);
            LabelStreamInfoChatSettingsEmoteMode.TabIndex = 0;
            LabelStreamInfoChatSettingsEmoteMode.Text = "emote mode";

            //Label: FollowerMode
            LabelStreamInfoChatSettingsFollowerMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LabelStreamInfoChatSettingsFollowerMode.AutoSize = true;
            LabelStreamInfoChatSettingsFollowerMode.Location = new System.Drawing.Point(217, 11);
            LabelStreamInfoChatSettingsFollowerMode.Name = "LabelStreamInfoChatSettingsFollowerMode";
            LabelStreamInfoChatSettingsFollowerMode.Size = new System.Drawing.Size(76, 12);
            LabelStreamInfoChatSettingsFollowerMode.TabIndex = 1;
            LabelStreamInfoChatSettingsFollowerMode.Text = "follower mode";

            //Label: SlowMode
            LabelStreamInfoChatSettingsSlowMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LabelStreamInfoChatSettingsSlowMode.AutoSize = true;
            LabelStreamInfoChatSettingsSlowMode.Location = new System.Drawing.Point(438, 11);
            LabelStreamInfoChatSettingsSlowMode.Name = "LabelStreamInfoChatSettingsSlowMode";
            LabelStreamInfoChatSettingsSlowMode.Size = new System.Drawing.Size(59, 12);
            LabelStreamInfoChatSettingsSlowMode.TabIndex = 2;
            LabelStreamInfoChatSettingsSlowMode.Text = "slow mode";

            //ComboBox: EmoteMode
            ComboBoxStreamInfoChatSettingsEmoteMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            ComboBoxStreamInfoChatSettingsEmoteMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComboBoxStreamInfoChatSettingsEmoteMode.FormattingEnabled = true;
            ComboBoxStreamInfoChatSettingsEmoteMode.Location = new System.Drawing.Point(95, 7);
            ComboBoxStreamInfoChatSettingsEmoteMode.Name = "ComboBoxStreamInfoChatSettingsEmoteMode";
            ComboBoxStreamInfoChatSettingsEmoteMode.Size = new System.Drawing.Size(86, 20);
            ComboBoxStreamInfoChatSettingsEmoteMode.TabIndex = 3;
            ComboBoxStreamInfoChatSettingsEmoteMode.SelectedIndexChanged += new System.EventHandler(ComboBoxStreamInfoChatSettingsEmoteMode_SelectedIndexChanged);

            //ComboBox: FollowerMode
            ComboBoxStreamInfoChatSettingsFollowerMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            ComboBoxStreamInfoChatSettingsFollowerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComboBoxStreamInfoChatSettingsFollowerMode.FormattingEnabled = true;
            ComboBoxStreamInfoChatSettingsFollowerMode.Location = new System.Drawing.Point(299, 7);
            ComboBoxStreamInfoChatSettingsFollowerMode.Name = "ComboBoxStreamInfoChatSettingsFollowerMode";
            ComboBoxStreamInfoChatSettingsFollowerMode.Size = new System.Drawing.Size(86, 20);
            ComboBoxStreamInfoChatSettingsFollowerMode.TabIndex = 4;
            ComboBoxStreamInfoChatSettingsFollowerMode.SelectedIndexChanged += new System.EventHandler(ComboBoxStreamInfoChatSettingsFollowerMode_SelectedIndexChanged);

            //ComboBox: SlowMode
            ComboBoxStreamInfoChatSettingsSlowMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            ComboBoxStreamInfoChatSettingsSlowMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComboBoxStreamInfoChatSettingsSlowMode.FormattingEnabled = true;
            ComboBoxStreamInfoChatSettingsSlowMode.Location = new System.Drawing.Point(503, 7);
            ComboBoxStreamInfoChatSettingsSlowMode.Name = "ComboBoxStreamInfoChatSettingsSlowMode";
            ComboBoxStreamInfoChatSettingsSlowMode.Size = new System.Drawing.Size(88, 20);
            ComboBoxStreamInfoChatSettingsSlowMode.TabIndex = 5;
            ComboBoxStreamInfoChatSettingsSlowMode.SelectedIndexChanged += new System.EventHandler(ComboBoxStreamInfoChatSettingsSlowMode_SelectedIndexChanged);

            // TLP: ChatSettings Line2
            tableLayoutPanel36.ColumnCount = 8;
            tableLayoutPanel36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            tableLayoutPanel36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            tableLayoutPanel36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            tableLayoutPanel36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            tableLayoutPanel36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            tableLayoutPanel36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            tableLayoutPanel36.Controls.Add(ComboBoxStreamInfoChatSettingsSubscriberMode, 1, 0);
            tableLayoutPanel36.Controls.Add(LabelStreamInfoChatSettingsSubscriberMode, 0, 0);
            tableLayoutPanel36.Controls.Add(LabelStreamInfoChatSettingsUniqueChatMode, 3, 0);
            tableLayoutPanel36.Controls.Add(ComboBoxStreamInfoChatSettingsUniqueChatMode, 4, 0);
            tableLayoutPanel36.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel36.Location = new System.Drawing.Point(149, 223);
            tableLayoutPanel36.Name = "tableLayoutPanel36";
            tableLayoutPanel36.RowCount = 1;
            tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel36.Size = new System.Drawing.Size(594, 34);
            tableLayoutPanel36.TabIndex = 7;

            //ComboBox: SubscriberModoe
            ComboBoxStreamInfoChatSettingsSubscriberMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            ComboBoxStreamInfoChatSettingsSubscriberMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComboBoxStreamInfoChatSettingsSubscriberMode.FormattingEnabled = true;
            ComboBoxStreamInfoChatSettingsSubscriberMode.Location = new System.Drawing.Point(95, 7);
            ComboBoxStreamInfoChatSettingsSubscriberMode.Name = "ComboBoxStreamInfoChatSettingsSubscriberMode";
            ComboBoxStreamInfoChatSettingsSubscriberMode.Size = new System.Drawing.Size(86, 20);
            ComboBoxStreamInfoChatSettingsSubscriberMode.TabIndex = 4;
            ComboBoxStreamInfoChatSettingsSubscriberMode.SelectedIndexChanged += new System.EventHandler(ComboBoxStreamInfoChatSettingsSubscriberMode_SelectedIndexChanged);

            // Lable: SubscriberMode
            LabelStreamInfoChatSettingsSubscriberMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LabelStreamInfoChatSettingsSubscriberMode.AutoSize = true;
            LabelStreamInfoChatSettingsSubscriberMode.Location = new System.Drawing.Point(27, 5);
            LabelStreamInfoChatSettingsSubscriberMode.Name = "LabelStreamInfoChatSettingsSubscriberMode";
            LabelStreamInfoChatSettingsSubscriberMode.Size = new System.Drawing.Size(62, 24);
            LabelStreamInfoChatSettingsSubscriberMode.TabIndex = 1;
            LabelStreamInfoChatSettingsSubscriberMode.Text = "subscriber mode";

            //Label: Unique Chat Mode
            LabelStreamInfoChatSettingsUniqueChatMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LabelStreamInfoChatSettingsUniqueChatMode.AutoSize = true;
            LabelStreamInfoChatSettingsUniqueChatMode.Location = new System.Drawing.Point(225, 5);
            LabelStreamInfoChatSettingsUniqueChatMode.Name = "LabelStreamInfoChatSettingsUniqueChatMode";
            LabelStreamInfoChatSettingsUniqueChatMode.Size = new System.Drawing.Size(68, 24);
            LabelStreamInfoChatSettingsUniqueChatMode.TabIndex = 2;
            LabelStreamInfoChatSettingsUniqueChatMode.Text = "unique chat mode";

            //ComboBox: UniqueChatMode
            ComboBoxStreamInfoChatSettingsUniqueChatMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            ComboBoxStreamInfoChatSettingsUniqueChatMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComboBoxStreamInfoChatSettingsUniqueChatMode.FormattingEnabled = true;
            ComboBoxStreamInfoChatSettingsUniqueChatMode.Location = new System.Drawing.Point(299, 7);
            ComboBoxStreamInfoChatSettingsUniqueChatMode.Name = "ComboBoxStreamInfoChatSettingsUniqueChatMode";
            ComboBoxStreamInfoChatSettingsUniqueChatMode.Size = new System.Drawing.Size(86, 20);
            ComboBoxStreamInfoChatSettingsUniqueChatMode.TabIndex = 5;
            ComboBoxStreamInfoChatSettingsUniqueChatMode.SelectedIndexChanged += new System.EventHandler(ComboBoxStreamInfoChatSettingsUniqueChatMode_SelectedIndexChanged);

            // TableLayoutPanelTop
            TableLayoutPanelTop.AllowDrop = true;
            TableLayoutPanelTop.AutoScroll = true;
            TableLayoutPanelTop.ColumnCount = 4;
            TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            TableLayoutPanelTop.Controls.Add(ButtonSTDOUTArgs, 2, 0);
            TableLayoutPanelTop.Controls.Add(ButtonExecFileForSTDOUT, 1, 0);
            TableLayoutPanelTop.Controls.Add(CheckBoxUsingExecFileForSTDOUT, 0, 0);
            TableLayoutPanelTop.Controls.Add(LabelExecFileForSTDOUT, 3, 0);
            TableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanelTop.Location = new System.Drawing.Point(3, 3);
            TableLayoutPanelTop.Name = "TableLayoutPanelTop";
            TableLayoutPanelTop.RowCount = 1;
            TableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            TableLayoutPanelTop.Size = new System.Drawing.Size(754, 34);
            TableLayoutPanelTop.TabIndex = 0;
            TableLayoutPanelTop.DragDrop += new System.Windows.Forms.DragEventHandler(this.TextBoxMediaPath_DragDrop);
            TableLayoutPanelTop.DragEnter += new System.Windows.Forms.DragEventHandler(this.TextBoxMediaPath_DragEnter);

            // Button: STDOUT Args
            ButtonSTDOUTArgs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            ButtonSTDOUTArgs.Enabled = false;
            ButtonSTDOUTArgs.Location = new System.Drawing.Point(339, 5);
            ButtonSTDOUTArgs.Name = "ButtonSTDOUTArgs";
            ButtonSTDOUTArgs.Size = new System.Drawing.Size(46, 23);
            ButtonSTDOUTArgs.TabIndex = 4;
            ButtonSTDOUTArgs.Text = "Args";
            ButtonSTDOUTArgs.UseVisualStyleBackColor = true;
            ButtonSTDOUTArgs.Click += new System.EventHandler(ButtonSTDOUTArgs_Click);

            // Button: ExecFile for stdout
            ButtonExecFileForSTDOUT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            ButtonExecFileForSTDOUT.Enabled = false;
            ButtonExecFileForSTDOUT.Location = new System.Drawing.Point(253, 5);
            ButtonExecFileForSTDOUT.Name = "ButtonExecFileForSTDOUT";
            ButtonExecFileForSTDOUT.Size = new System.Drawing.Size(80, 23);
            ButtonExecFileForSTDOUT.TabIndex = 3;
            ButtonExecFileForSTDOUT.Text = "Select File";
            ButtonExecFileForSTDOUT.UseVisualStyleBackColor = true;
            ButtonExecFileForSTDOUT.Click += new System.EventHandler(ButtonExecFileForSTDOUT_Click);

            // CheckBox: ExecFile for stdout
            CheckBoxUsingExecFileForSTDOUT.Anchor = System.Windows.Forms.AnchorStyles.Right;
            CheckBoxUsingExecFileForSTDOUT.AutoSize = true;
            CheckBoxUsingExecFileForSTDOUT.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxUsingExecFileForSTDOUT.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            CheckBoxUsingExecFileForSTDOUT.Location = new System.Drawing.Point(23, 9);
            CheckBoxUsingExecFileForSTDOUT.Name = "CheckBoxUsingExecFileForSTDOUT";
            CheckBoxUsingExecFileForSTDOUT.Size = new System.Drawing.Size(224, 16);
            CheckBoxUsingExecFileForSTDOUT.TabIndex = 0;
            CheckBoxUsingExecFileForSTDOUT.Text = "using exec file for %stdout% parameters";
            CheckBoxUsingExecFileForSTDOUT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxUsingExecFileForSTDOUT.UseVisualStyleBackColor = true;
            CheckBoxUsingExecFileForSTDOUT.CheckedChanged += new System.EventHandler(CheckBoxUsingExecFileForSTDOUT_CheckedChanged);

            // Label: ExecFile
            LabelExecFileForSTDOUT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            LabelExecFileForSTDOUT.AutoSize = true;
            LabelExecFileForSTDOUT.Location = new System.Drawing.Point(391, 11);
            LabelExecFileForSTDOUT.Name = "LabelExecFileForSTDOUT";
            LabelExecFileForSTDOUT.Size = new System.Drawing.Size(63, 12);
            LabelExecFileForSTDOUT.TabIndex = 1;
            LabelExecFileForSTDOUT.Text = "File Name: ";

            // TLP: user and property buttons
            tableLayoutPanel2.ColumnCount = 4;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel2.Controls.Add(ButtonDiniedUser, 3, 0);
            tableLayoutPanel2.Controls.Add(ButtonAllowUsers, 2, 0);
            tableLayoutPanel2.Controls.Add(ButtonProperty, 1, 0);
            tableLayoutPanel2.Controls.Add(ButtonCoolTime, 0, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 43);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(754, 34);
            tableLayoutPanel2.TabIndex = 5;

            // Button: DinedUserList
            ButtonDiniedUser.Dock = System.Windows.Forms.DockStyle.Fill;
            ButtonDiniedUser.Location = new System.Drawing.Point(567, 3);
            ButtonDiniedUser.Name = "ButtonDiniedUser";
            ButtonDiniedUser.Size = new System.Drawing.Size(184, 28);
            ButtonDiniedUser.TabIndex = 3;
            ButtonDiniedUser.Text = "Unavailable to users";
            ButtonDiniedUser.UseVisualStyleBackColor = true;
            ButtonDiniedUser.Click += new System.EventHandler(this.ButtonDiniedUser_Click);

            // Button: AllowUsers
            ButtonAllowUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            ButtonAllowUsers.Location = new System.Drawing.Point(379, 3);
            ButtonAllowUsers.Name = "ButtonAllowUsers";
            ButtonAllowUsers.Size = new System.Drawing.Size(182, 28);
            ButtonAllowUsers.TabIndex = 2;
            ButtonAllowUsers.Text = "Available to users";
            ButtonAllowUsers.UseVisualStyleBackColor = true;
            ButtonAllowUsers.Click += new System.EventHandler(this.ButtonAllowUsers_Click);

            // Button: Properties
            ButtonProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            ButtonProperty.Location = new System.Drawing.Point(191, 3);
            ButtonProperty.Name = "ButtonProperty";
            ButtonProperty.Size = new System.Drawing.Size(182, 28);
            ButtonProperty.TabIndex = 1;
            ButtonProperty.Text = "Position / Volume / Delay";
            ButtonProperty.UseVisualStyleBackColor = true;
            ButtonProperty.Click += new System.EventHandler(this.ButtonProperty_Click);

            // Button: Cool Time
            ButtonCoolTime.Dock = System.Windows.Forms.DockStyle.Fill;
            ButtonCoolTime.Location = new System.Drawing.Point(3, 3);
            ButtonCoolTime.Name = "ButtonCoolTime";
            ButtonCoolTime.Size = new System.Drawing.Size(182, 28);
            ButtonCoolTime.TabIndex = 0;
            ButtonCoolTime.Text = "Cool Time";
            ButtonCoolTime.UseVisualStyleBackColor = true;
            ButtonCoolTime.Click += new System.EventHandler(this.ButtonCoolTime_Click);

            // TLP save and save and preview
            tableLayoutPanel26.ColumnCount = 2;
            tableLayoutPanel26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel26.Controls.Add(ButtonSaveAndPreview, 0, 0);
            tableLayoutPanel26.Controls.Add(ButtonSave, 1, 0);
            tableLayoutPanel26.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel26.Location = new System.Drawing.Point(3, 457);
            tableLayoutPanel26.Name = "tableLayoutPanel26";
            tableLayoutPanel26.RowCount = 1;
            tableLayoutPanel26.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel26.Size = new System.Drawing.Size(754, 34);
            tableLayoutPanel26.TabIndex = 6;

            // Button: SaveAndPreview
            ButtonSaveAndPreview.Anchor = System.Windows.Forms.AnchorStyles.Top;
            ButtonSaveAndPreview.Location = new System.Drawing.Point(131, 3);
            ButtonSaveAndPreview.Name = "ButtonSaveAndPreview";
            ButtonSaveAndPreview.Size = new System.Drawing.Size(115, 23);
            ButtonSaveAndPreview.TabIndex = 8;
            ButtonSaveAndPreview.Text = "Save and Preview";
            ButtonSaveAndPreview.UseVisualStyleBackColor = true;
            ButtonSaveAndPreview.Click += new System.EventHandler(ButtonSaveAndPreview_Click);

            // Button: Save
            ButtonSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            ButtonSave.BackColor = System.Drawing.Color.Azure;
            ButtonSave.Location = new System.Drawing.Point(508, 3);
            ButtonSave.Name = "ButtonSave";
            ButtonSave.Size = new System.Drawing.Size(115, 23);
            ButtonSave.TabIndex = 7;
            ButtonSave.Text = "Save";
            ButtonSave.UseVisualStyleBackColor = false;
            ButtonSave.Click += new System.EventHandler(ButtonSave_Click);

            // Control: TE3OperationSettingControl
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(TableLayoutPanelParent);
            this.Name = "TE3OperationSettingsControl";
            this.Size = new System.Drawing.Size(760, 494);
            TableLayoutPanelParent.ResumeLayout(false);
            TabControlMain.ResumeLayout(false);
            TabPageMedia.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            PanelMediaPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AxWMP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxImagePreview)).EndInit();
            TabPageHTML.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            TabPageURL.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            TableLayoutPanelURLArgs.ResumeLayout(false);
            TableLayoutPanelURLArgs.PerformLayout();
            TabPageText.ResumeLayout(false);
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel7.PerformLayout();
            tableLayoutPanel27.ResumeLayout(false);
            tableLayoutPanel27.PerformLayout();
            TabPageTwitchChat.ResumeLayout(false);
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel8.PerformLayout();
            TabPageTwitchCommand.ResumeLayout(false);
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTwitchCommandOptionalNumber)).EndInit();
            tableLayoutPanel37.ResumeLayout(false);
            tableLayoutPanel37.PerformLayout();
            TableLayoutPanelTwitchCommandCPRStatus.ResumeLayout(false);
            TableLayoutPanelTwitchCommandCPRStatus.PerformLayout();
            tableLayoutPanel38.ResumeLayout(false);
            tableLayoutPanel38.PerformLayout();
            TabPageTwitchVideo.ResumeLayout(false);
            tableLayoutPanel10.ResumeLayout(false);
            tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTwitchVideoOptionalNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTwitchVideoDuration)).EndInit();
            TabPageExecFile.ResumeLayout(false);
            tableLayoutPanel11.ResumeLayout(false);
            tableLayoutPanel11.PerformLayout();
            tableLayoutPanel12.ResumeLayout(false);
            tableLayoutPanel12.PerformLayout();
            tableLayoutPanel25.ResumeLayout(false);
            tableLayoutPanel25.PerformLayout();
            TabPageOBSOperation.ResumeLayout(false);
            tableLayoutPanel13.ResumeLayout(false);
            tableLayoutPanel13.PerformLayout();
            TableLayoutPanel1OBSCommandTarget.ResumeLayout(false);
            TableLayoutPanel1OBSCommandTarget.PerformLayout();
            TableLayoutPanel1OBSHotKey.ResumeLayout(false);
            TableLayoutPanel1OBSHotKey.PerformLayout();
            TableLayoutPanelOBSCommandOption.ResumeLayout(false);
            TableLayoutPanelOBSCommandOption.PerformLayout();
            TableLayoutPanelOBSScreenShotSize.ResumeLayout(false);
            TableLayoutPanelOBSScreenShotSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownOBSScreenShotWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownOBSScreenShotHeight)).EndInit();
            TableLayoutPanelOBSScreenShotFile.ResumeLayout(false);
            TableLayoutPanelOBSScreenShotFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownOBSSwitchBackTimer)).EndInit();
            TabPageSLOBSOperation.ResumeLayout(false);
            tableLayoutPanel14.ResumeLayout(false);
            tableLayoutPanel14.PerformLayout();
            tableLayoutPanel16.ResumeLayout(false);
            tableLayoutPanel16.PerformLayout();
            TabPageVTS.ResumeLayout(false);
            tableLayoutPanel15.ResumeLayout(false);
            tableLayoutPanel15.PerformLayout();
            TableLayoutPanelVTSHotkeyList.ResumeLayout(false);
            TableLayoutPanelVTSHotkeyList.PerformLayout();
            TableLayoutPanelVTSModelList.ResumeLayout(false);
            TableLayoutPanelVTSModelList.PerformLayout();
            TabPageAnimaze.ResumeLayout(false);
            tableLayoutPanel17.ResumeLayout(false);
            tableLayoutPanel17.PerformLayout();
            tableLayoutPanel18.ResumeLayout(false);
            tableLayoutPanel18.PerformLayout();
            TabPageSendKey.ResumeLayout(false);
            tableLayoutPanel19.ResumeLayout(false);
            tableLayoutPanel19.PerformLayout();
            tableLayoutPanel21.ResumeLayout(false);
            tableLayoutPanel21.PerformLayout();
            tableLayoutPanel20.ResumeLayout(false);
            tableLayoutPanel20.PerformLayout();
            tableLayoutPanel22.ResumeLayout(false);
            TabPageBouyomi.ResumeLayout(false);
            tableLayoutPanel23.ResumeLayout(false);
            tableLayoutPanel23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownBouyomiTone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownBouyomiSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownBouyomiVolume)).EndInit();
            TabPagePrisaVo.ResumeLayout(false);
            tableLayoutPanel24.ResumeLayout(false);
            tableLayoutPanel24.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTE3OptionalNumber)).EndInit();
            TableLayoutPanelSaveActivities.ResumeLayout(false);
            TableLayoutPanelSaveActivities.PerformLayout();
            TableLayoutPanelTE3ChannelPoint.ResumeLayout(false);
            TableLayoutPanelTE3ChannelPoint.PerformLayout();
            TableLayoutPanelTE3TriggerManipulation.ResumeLayout(false);
            TableLayoutPanelTE3TriggerManipulation.PerformLayout();
            TableLayoutPanelTE3CostModifier.ResumeLayout(false);
            TableLayoutPanelTE3CostModifier.PerformLayout();
            TabPageReferral.ResumeLayout(false);
            TableLayoutPanelReferral.ResumeLayout(false);
            TableLayoutPanelReferral.PerformLayout();
            tableLayoutPanel28.ResumeLayout(false);
            tableLayoutPanel28.PerformLayout();
            tableLayoutPanel29.ResumeLayout(false);
            tableLayoutPanel29.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownReferralFontSize)).EndInit();
            tableLayoutPanel30.ResumeLayout(false);
            tableLayoutPanel30.PerformLayout();
            tableLayoutPanel31.ResumeLayout(false);
            tableLayoutPanel31.PerformLayout();
            tableLayoutPanel32.ResumeLayout(false);
            tableLayoutPanel32.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownReferralCreatedDayCheck)).EndInit();
            TabPageStreamInfo.ResumeLayout(false);
            TableLayoutPanelStreamInfo.ResumeLayout(false);
            TableLayoutPanelStreamInfo.PerformLayout();
            TableLayoutPanelTryByCategoryName.ResumeLayout(false);
            TableLayoutPanelTryByCategoryName.PerformLayout();
            TableLayoutPanelSearchCategory.ResumeLayout(false);
            tableLayoutPanel35.ResumeLayout(false);
            tableLayoutPanel35.PerformLayout();
            tableLayoutPanel34.ResumeLayout(false);
            tableLayoutPanel34.PerformLayout();
            tableLayoutPanel33.ResumeLayout(false);
            tableLayoutPanel33.PerformLayout();
            tableLayoutPanel36.ResumeLayout(false);
            tableLayoutPanel36.PerformLayout();
            TableLayoutPanelTop.ResumeLayout(false);
            TableLayoutPanelTop.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel26.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
