namespace PrireZo
{
    partial class UserStriction
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserStriction));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TabControlMain = new System.Windows.Forms.TabControl();
            this.TabPageUserAttribute = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxBroadcaster = new System.Windows.Forms.CheckBox();
            this.CheckBoxAllRole = new System.Windows.Forms.CheckBox();
            this.CheckBoxModerator = new System.Windows.Forms.CheckBox();
            this.CheckBoxSubscriber = new System.Windows.Forms.CheckBox();
            this.CheckBoxFounder = new System.Windows.Forms.CheckBox();
            this.CheckBoxVIP = new System.Windows.Forms.CheckBox();
            this.TabPageUserName = new System.Windows.Forms.TabPage();
            this.TabPageCustomUserGroup = new System.Windows.Forms.TabPage();
            this.ButtonSaveStriction = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckedListBoxUserName = new System.Windows.Forms.CheckedListBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonAddUserName = new System.Windows.Forms.Button();
            this.TextBoxAddUserName = new System.Windows.Forms.TextBox();
            this.CheckedListBoxCustomUserGroup = new System.Windows.Forms.CheckedListBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.TabControlMain.SuspendLayout();
            this.TabPageUserAttribute.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.TabPageUserName.SuspendLayout();
            this.TabPageCustomUserGroup.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.TabControlMain, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ButtonSaveStriction, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(382, 278);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // TabControlMain
            // 
            this.TabControlMain.Controls.Add(this.TabPageUserAttribute);
            this.TabControlMain.Controls.Add(this.TabPageUserName);
            this.TabControlMain.Controls.Add(this.TabPageCustomUserGroup);
            this.TabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlMain.Location = new System.Drawing.Point(3, 33);
            this.TabControlMain.Name = "TabControlMain";
            this.TabControlMain.SelectedIndex = 0;
            this.TabControlMain.Size = new System.Drawing.Size(376, 242);
            this.TabControlMain.TabIndex = 0;
            this.TabControlMain.SelectedIndexChanged += new System.EventHandler(this.TabControlMain_SelectedIndexChanged);
            // 
            // TabPageUserAttribute
            // 
            this.TabPageUserAttribute.Controls.Add(this.panel1);
            this.TabPageUserAttribute.Location = new System.Drawing.Point(4, 22);
            this.TabPageUserAttribute.Name = "TabPageUserAttribute";
            this.TabPageUserAttribute.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageUserAttribute.Size = new System.Drawing.Size(368, 216);
            this.TabPageUserAttribute.TabIndex = 0;
            this.TabPageUserAttribute.Text = "user attribute";
            this.TabPageUserAttribute.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(362, 210);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoScroll = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.CheckBoxBroadcaster, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.CheckBoxAllRole, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.CheckBoxModerator, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.CheckBoxSubscriber, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.CheckBoxFounder, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.CheckBoxVIP, 0, 5);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(362, 210);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // CheckBoxBroadcaster
            // 
            this.CheckBoxBroadcaster.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CheckBoxBroadcaster.AutoSize = true;
            this.CheckBoxBroadcaster.Location = new System.Drawing.Point(138, 41);
            this.CheckBoxBroadcaster.Name = "CheckBoxBroadcaster";
            this.CheckBoxBroadcaster.Size = new System.Drawing.Size(86, 16);
            this.CheckBoxBroadcaster.TabIndex = 1;
            this.CheckBoxBroadcaster.Text = "Broadcaster";
            this.CheckBoxBroadcaster.UseVisualStyleBackColor = true;
            // 
            // CheckBoxAllRole
            // 
            this.CheckBoxAllRole.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CheckBoxAllRole.AutoSize = true;
            this.CheckBoxAllRole.Location = new System.Drawing.Point(137, 11);
            this.CheckBoxAllRole.Name = "CheckBoxAllRole";
            this.CheckBoxAllRole.Size = new System.Drawing.Size(88, 16);
            this.CheckBoxAllRole.TabIndex = 0;
            this.CheckBoxAllRole.Text = "ALL Member";
            this.CheckBoxAllRole.UseVisualStyleBackColor = true;
            // 
            // CheckBoxModerator
            // 
            this.CheckBoxModerator.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CheckBoxModerator.AutoSize = true;
            this.CheckBoxModerator.Location = new System.Drawing.Point(143, 71);
            this.CheckBoxModerator.Name = "CheckBoxModerator";
            this.CheckBoxModerator.Size = new System.Drawing.Size(75, 16);
            this.CheckBoxModerator.TabIndex = 2;
            this.CheckBoxModerator.Text = "Moderator";
            this.CheckBoxModerator.UseVisualStyleBackColor = true;
            // 
            // CheckBoxSubscriber
            // 
            this.CheckBoxSubscriber.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CheckBoxSubscriber.AutoSize = true;
            this.CheckBoxSubscriber.Location = new System.Drawing.Point(142, 101);
            this.CheckBoxSubscriber.Name = "CheckBoxSubscriber";
            this.CheckBoxSubscriber.Size = new System.Drawing.Size(78, 16);
            this.CheckBoxSubscriber.TabIndex = 3;
            this.CheckBoxSubscriber.Text = "Subscriber";
            this.CheckBoxSubscriber.UseVisualStyleBackColor = true;
            // 
            // CheckBoxFounder
            // 
            this.CheckBoxFounder.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CheckBoxFounder.AutoSize = true;
            this.CheckBoxFounder.Location = new System.Drawing.Point(148, 131);
            this.CheckBoxFounder.Name = "CheckBoxFounder";
            this.CheckBoxFounder.Size = new System.Drawing.Size(65, 16);
            this.CheckBoxFounder.TabIndex = 4;
            this.CheckBoxFounder.Text = "Founder";
            this.CheckBoxFounder.UseVisualStyleBackColor = true;
            // 
            // CheckBoxVIP
            // 
            this.CheckBoxVIP.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CheckBoxVIP.AutoSize = true;
            this.CheckBoxVIP.Location = new System.Drawing.Point(160, 161);
            this.CheckBoxVIP.Name = "CheckBoxVIP";
            this.CheckBoxVIP.Size = new System.Drawing.Size(42, 16);
            this.CheckBoxVIP.TabIndex = 5;
            this.CheckBoxVIP.Text = "VIP";
            this.CheckBoxVIP.UseVisualStyleBackColor = true;
            // 
            // TabPageUserName
            // 
            this.TabPageUserName.Controls.Add(this.tableLayoutPanel3);
            this.TabPageUserName.Location = new System.Drawing.Point(4, 22);
            this.TabPageUserName.Name = "TabPageUserName";
            this.TabPageUserName.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageUserName.Size = new System.Drawing.Size(368, 216);
            this.TabPageUserName.TabIndex = 1;
            this.TabPageUserName.Text = "user name";
            this.TabPageUserName.UseVisualStyleBackColor = true;
            // 
            // TabPageCustomUserGroup
            // 
            this.TabPageCustomUserGroup.Controls.Add(this.CheckedListBoxCustomUserGroup);
            this.TabPageCustomUserGroup.Location = new System.Drawing.Point(4, 22);
            this.TabPageCustomUserGroup.Name = "TabPageCustomUserGroup";
            this.TabPageCustomUserGroup.Size = new System.Drawing.Size(368, 216);
            this.TabPageCustomUserGroup.TabIndex = 2;
            this.TabPageCustomUserGroup.Text = "Custom User Group";
            this.TabPageCustomUserGroup.UseVisualStyleBackColor = true;
            // 
            // ButtonSaveStriction
            // 
            this.ButtonSaveStriction.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ButtonSaveStriction.Location = new System.Drawing.Point(139, 4);
            this.ButtonSaveStriction.Name = "ButtonSaveStriction";
            this.ButtonSaveStriction.Size = new System.Drawing.Size(103, 23);
            this.ButtonSaveStriction.TabIndex = 1;
            this.ButtonSaveStriction.Text = "Save and Close";
            this.ButtonSaveStriction.UseVisualStyleBackColor = true;
            this.ButtonSaveStriction.Click += new System.EventHandler(this.ButtonSaveStriction_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.CheckedListBoxUserName, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(362, 210);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // CheckedListBoxUserName
            // 
            this.CheckedListBoxUserName.CheckOnClick = true;
            this.CheckedListBoxUserName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckedListBoxUserName.FormattingEnabled = true;
            this.CheckedListBoxUserName.Location = new System.Drawing.Point(3, 43);
            this.CheckedListBoxUserName.Name = "CheckedListBoxUserName";
            this.CheckedListBoxUserName.ScrollAlwaysVisible = true;
            this.CheckedListBoxUserName.Size = new System.Drawing.Size(356, 164);
            this.CheckedListBoxUserName.Sorted = true;
            this.CheckedListBoxUserName.TabIndex = 2;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel4.Controls.Add(this.ButtonAddUserName, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.TextBoxAddUserName, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(356, 34);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // ButtonAddUserName
            // 
            this.ButtonAddUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonAddUserName.Location = new System.Drawing.Point(259, 5);
            this.ButtonAddUserName.Name = "ButtonAddUserName";
            this.ButtonAddUserName.Size = new System.Drawing.Size(94, 23);
            this.ButtonAddUserName.TabIndex = 0;
            this.ButtonAddUserName.Text = "add";
            this.ButtonAddUserName.UseVisualStyleBackColor = true;
            this.ButtonAddUserName.Click += new System.EventHandler(this.ButtonAddUserName_Click);
            // 
            // TextBoxAddUserName
            // 
            this.TextBoxAddUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxAddUserName.Location = new System.Drawing.Point(3, 7);
            this.TextBoxAddUserName.Name = "TextBoxAddUserName";
            this.TextBoxAddUserName.Size = new System.Drawing.Size(250, 19);
            this.TextBoxAddUserName.TabIndex = 1;
            // 
            // CheckedListBoxCustomUserGroup
            // 
            this.CheckedListBoxCustomUserGroup.CheckOnClick = true;
            this.CheckedListBoxCustomUserGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckedListBoxCustomUserGroup.FormattingEnabled = true;
            this.CheckedListBoxCustomUserGroup.Location = new System.Drawing.Point(0, 0);
            this.CheckedListBoxCustomUserGroup.Name = "CheckedListBoxCustomUserGroup";
            this.CheckedListBoxCustomUserGroup.ScrollAlwaysVisible = true;
            this.CheckedListBoxCustomUserGroup.Size = new System.Drawing.Size(368, 216);
            this.CheckedListBoxCustomUserGroup.Sorted = true;
            this.CheckedListBoxCustomUserGroup.TabIndex = 3;
            // 
            // UserStriction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 278);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserStriction";
            this.Text = "UserStriction";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.TabControlMain.ResumeLayout(false);
            this.TabPageUserAttribute.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.TabPageUserName.ResumeLayout(false);
            this.TabPageCustomUserGroup.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabControl TabControlMain;
        private System.Windows.Forms.TabPage TabPageUserAttribute;
        private System.Windows.Forms.TabPage TabPageUserName;
        private System.Windows.Forms.Button ButtonSaveStriction;
        private System.Windows.Forms.TabPage TabPageCustomUserGroup;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox CheckBoxAllRole;
        private System.Windows.Forms.CheckBox CheckBoxBroadcaster;
        private System.Windows.Forms.CheckBox CheckBoxModerator;
        private System.Windows.Forms.CheckBox CheckBoxSubscriber;
        private System.Windows.Forms.CheckBox CheckBoxFounder;
        private System.Windows.Forms.CheckBox CheckBoxVIP;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckedListBox CheckedListBoxUserName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button ButtonAddUserName;
        private System.Windows.Forms.TextBox TextBoxAddUserName;
        private System.Windows.Forms.CheckedListBox CheckedListBoxCustomUserGroup;
    }
}
