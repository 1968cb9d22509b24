using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SettingsPrisaVo2to3
{
    public class PrisaVo2to3 : Form
    {
        TwitchRewardsSettings.TwitchExecSettingsInfo tesi;
        TE3BaseLibraries.TE3TriggerLineSettings Triggers;
        TE3BaseLibraries.TE3RootSettings root;

        System.ComponentModel.IContainer components = null;
        TableLayoutPanel tableLayoutPanel1;
        Button ButtonSelectTE2;
        Button ButtonMove2TE3;
        TableLayoutPanel TableLayoutPanelTriggerList;
        Label LabelMovingDescription;

        #region original things
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        System.Text.RegularExpressions.Regex rex = new System.Text.RegularExpressions.Regex(@"^(?<style>\([^\)]+\))", System.Text.RegularExpressions.RegexOptions.Compiled);

        public PrisaVo2to3()
        {
            InitializeComponent();
            root = new TE3BaseLibraries.TE3RootSettings();
            root.LoadAllSettings();
            string lang;

            lang = root.Settings.GetSettings(TE3BaseLibraries.Enums.Root.Strings.Language);
            if (lang == "System") lang = "";
            if (lang != "") TE3BaseLibraries.L13n.SetCulture(lang);

            HonnyakuKonnyaku();
        }
        #endregion

        public void HonnyakuKonnyaku()
        {
            ButtonSelectTE2.Text = TE3BaseLibraries.L13n.Tp("TE2to3", "Select PrisaVo2 File");
            ButtonMove2TE3.Text = TE3BaseLibraries.L13n.Tp("TE2to3", "Move slected triggers to PrisaVo3 ");
            LabelMovingDescription.Text = TE3BaseLibraries.L13n.Tp("TE2to3", "this works only for media files, exec files, text, and chat");
        }

        #region Moving
        private void ButtonMove2TE3_Click(object sender, EventArgs e)
        {
            if (tesi == null)
            {
                ShowError(TE3BaseLibraries.L13n.Tp("TE2to3", "PrisaVo2 setting is missing."));
                return;
            }
            using (var fp = new OpenFileDialog())
            {
                fp.FileName = "PrisaVo3.exe";
                fp.CheckFileExists = true;
                fp.Filter = "PrisaVo3" + "|" + "PrisaVo3.exe";
                fp.Multiselect = false;
                fp.RestoreDirectory = true;
                if (fp.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                try
                {
                    var exeFile = new System.IO.FileInfo(fp.FileName);
                    if (exeFile.Name != "PrisaVo3.exe")
                    {
                        ShowError(TE3BaseLibraries.L13n.Tp("TE2to3", "Selected file is not PrisaVo3.exe ."));
                        return;
                    }

                    // open third
                    var fn = System.IO.Path.Combine(exeFile.DirectoryName, "./settings/triggers.xml");
                    Triggers = new TE3BaseLibraries.TE3TriggerLineSettings();
                    if (System.IO.File.Exists(fn))
                    {
                        try
                        { Triggers.LoadFrom(fn); }
                        catch (Exception ex)
                        {
                            ShowError(ex.Message + "\r\n" + ex.StackTrace);
                            Triggers = null;
                            return;
                        }
                    }

                    var lstRewards = GetCheckedTriggers(TriggerType.Reward);
                    var trgs = Triggers.GetTriggersByType(TE3BaseLibraries.Enums.Trigger.Type.Reward);
                    foreach (var rt in lstRewards)
                    {
                        var stl = new TE3BaseLibraries.TE3SingleTriggerLine() { Trigger = new TE3BaseLibraries.TE3TwitchTrigger() { IsEnabled = true, TType = TE3BaseLibraries.Enums.Trigger.Type.Reward } };
                        var tk = new TE3BaseLibraries.TE3TwitchTriggerKeyword();
                        tk.Keywords[0] = rt.triggerName;
                        tk.MatchingPatterns[0] = TE3BaseLibraries.Enums.Trigger.MatchingPatterns.ExactMatch;
                        if (!string.IsNullOrEmpty(rt.triggerText))
                        {
                            tk.Keywords.Add(rt.triggerText);
                            tk.MatchingPatterns.Add(TE3BaseLibraries.Enums.Trigger.MatchingPatterns.ExactMatch);
                        }
                        stl.Trigger.KeywordsIncludings[0] = tk;
                        foreach (TwitchRewardsSettings.TwitchRewardLine line in tesi.GetTwitchRewardLinesFromKey(rt))
                        {
                            var ope = new TE3BaseLibraries.TE3Operation();
                            ope.Te3Gacha.GachaBoxName = line.Box;
                            ope.Te3Gacha.GachaTagName = line.Tag;
                            ope.Te3Gacha.GachaWeight = decimal.ToInt32(line.Weight);
                            ope.Te3CoolTimer.GlobalCoolTimeSpan = decimal.ToInt32(line.GlobalCoolTime);
                            ope.Te3CoolTimer.UserCoolTimeSpan = decimal.ToInt32(line.UserCoolTime);

                            ope.Prop.Volume = line.MediaVolume;
                            ope.Prop.IsAutoEnd = line.AutoStop;
                            ope.Prop.Delay = line.Delay;
                            ope.Prop.Poss[0].SetSettings(TE3BaseLibraries.Enums.Pos.Decimals.WidthPercent, line.MediaSize);
                            ope.Prop.Poss[0].SetSettings(TE3BaseLibraries.Enums.Pos.Decimals.HeightPercent, line.MediaSize);
                            ope.Prop.Poss[0].SetSettings(TE3BaseLibraries.Enums.Pos.Decimals.PositionX, line.pos.X);
                            ope.Prop.Poss[0].SetSettings(TE3BaseLibraries.Enums.Pos.Decimals.PositionY, line.pos.Y);
                            ope.Prop.Poss[0].SetSettings(TE3BaseLibraries.Enums.Pos.Bools.IsRandomPosX, line.pos.PosType == TwitchRewardsSettings.TRPosType.Random);
                            ope.Prop.Poss[0].SetSettings(TE3BaseLibraries.Enums.Pos.Bools.IsRandomPosY, line.pos.PosType == TwitchRewardsSettings.TRPosType.Random);
                            ope.Prop.Poss[1].SetSettings(TE3BaseLibraries.Enums.Pos.Decimals.Duration, line.Duration);

                            switch (line.type)
                            {
                                case TwitchRewardsSettings.TELType.Image:
                                case TwitchRewardsSettings.TELType.Sound:
                                case TwitchRewardsSettings.TELType.Movie:
                                    ope.TType = TE3BaseLibraries.Enums.TargetType.MediaFile;
                                    ope.SetOption(TE3BaseLibraries.Enums.Ope.Strings.MediaFilePath, line.TargetFile);
                                    break;
                                case TwitchRewardsSettings.TELType.Chat:
                                    ope.TType = TE3BaseLibraries.Enums.TargetType.TwitchChat;
                                    ope.SetOption(TE3BaseLibraries.Enums.Ope.Strings.ChatMessage, line.TargetFile.Replace("%id%", "%loginid%"));
                                    break;
                                case TwitchRewardsSettings.TELType.Text:
                                    ope.TType = TE3BaseLibraries.Enums.TargetType.Text;
                                    var text = line.TargetFile.Replace("%id%", "%loginid%");
                                    var style = "";
                                    while (true)
                                    {
                                        var m = rex.Match(text);
                                        if (!m.Success) break;
                                        style += m.Value;
                                        text = rex.Replace(text, "");
                                    }
                                    ope.SetOption(TE3BaseLibraries.Enums.Ope.Strings.TextValue, text);
                                    ope.SetOption(TE3BaseLibraries.Enums.Ope.Strings.TextStyle, style);
                                    break;
                                case TwitchRewardsSettings.TELType.Exec:
                                    ope.TType = TE3BaseLibraries.Enums.TargetType.ExecFile;
                                    ope.SetOption(TE3BaseLibraries.Enums.Ope.Strings.ExecFilePath, line.TargetFile.Replace("%id%", "%loginid%"));
                                    break;
                            }

                            stl.TOps.Add(ope);
                        }
                        trgs.Add(stl);
                    }

                    var lstCommands = GetCheckedTriggers(TriggerType.Command);
                    {
                        var trgs2 = Triggers.GetTriggersByType(TE3BaseLibraries.Enums.Trigger.Type.Command);
                        foreach (var rt in lstCommands)
                        {
                            var stl = new TE3BaseLibraries.TE3SingleTriggerLine() { Trigger = new TE3BaseLibraries.TE3TwitchTrigger() { IsEnabled = true, TType = TE3BaseLibraries.Enums.Trigger.Type.Command } };
                            var tk = new TE3BaseLibraries.TE3TwitchTriggerKeyword();
                            tk.Keywords[0] = rt.triggerName.TrimStart('!');
                            tk.MatchingPatterns[0] = TE3BaseLibraries.Enums.Trigger.MatchingPatterns.ExactMatch;
                            if (!string.IsNullOrEmpty(rt.triggerText))
                            {
                                tk.Keywords.Add(rt.triggerText);
                                tk.MatchingPatterns.Add(TE3BaseLibraries.Enums.Trigger.MatchingPatterns.ExactMatch);
                            }
                            stl.Trigger.KeywordsIncludings[0] = tk;
                            foreach (TwitchRewardsSettings.TwitchCommandLine line in tesi.GetTwitchCommandLinesFromKey(rt))
                            {
                                var ope = new TE3BaseLibraries.TE3Operation();
                                ope.Te3Gacha.GachaBoxName = line.Box;
                                ope.Te3Gacha.GachaTagName = line.Tag;
                                ope.Te3Gacha.GachaWeight = decimal.ToInt32(line.Weight);
                                ope.Te3CoolTimer.GlobalCoolTimeSpan = decimal.ToInt32(line.GlobalCoolTime);
                                ope.Te3CoolTimer.UserCoolTimeSpan = decimal.ToInt32(line.UserCoolTime);

                                ope.Prop.Volume = line.MediaVolume;
                                ope.Prop.IsAutoEnd = line.AutoStop;
                                ope.Prop.Delay = line.Delay;
                                ope.Prop.Poss[0].SetSettings(TE3BaseLibraries.Enums.Pos.Decimals.WidthPercent, line.MediaSize);
                                ope.Prop.Poss[0].SetSettings(TE3BaseLibraries.Enums.Pos.Decimals.HeightPercent, line.MediaSize);
                                ope.Prop.Poss[0].SetSettings(TE3BaseLibraries.Enums.Pos.Decimals.PositionX, line.pos.X);
                                ope.Prop.Poss[0].SetSettings(TE3BaseLibraries.Enums.Pos.Decimals.PositionY, line.pos.Y);
                                ope.Prop.Poss[0].SetSettings(TE3BaseLibraries.Enums.Pos.Bools.IsRandomPosX, line.pos.PosType == TwitchRewardsSettings.TRPosType.Random);
                                ope.Prop.Poss[0].SetSettings(TE3BaseLibraries.Enums.Pos.Bools.IsRandomPosY, line.pos.PosType == TwitchRewardsSettings.TRPosType.Random);
                                ope.Prop.Poss[1].SetSettings(TE3BaseLibraries.Enums.Pos.Decimals.Duration, line.Duration);

                                switch (line.type)
                                {
                                    case TwitchRewardsSettings.TELType.Image:
                                    case TwitchRewardsSettings.TELType.Sound:
                                    case TwitchRewardsSettings.TELType.Movie:
                                        ope.TType = TE3BaseLibraries.Enums.TargetType.MediaFile;
                                        ope.SetOption(TE3BaseLibraries.Enums.Ope.Strings.MediaFilePath, line.TargetFile);
                                        break;
                                    case TwitchRewardsSettings.TELType.Chat:
                                        ope.TType = TE3BaseLibraries.Enums.TargetType.TwitchChat;
                                        ope.SetOption(TE3BaseLibraries.Enums.Ope.Strings.ChatMessage, line.TargetFile.Replace("%id%", "%loginid%"));
                                        break;
                                    case TwitchRewardsSettings.TELType.Text:
                                        ope.TType = TE3BaseLibraries.Enums.TargetType.Text;
                                        var text = line.TargetFile.Replace("%id%", "%loginid%");
                                        var style = "";
                                        while (true)
                                        {
                                            var m = rex.Match(text);
                                            if (!m.Success) break;
                                            style += m.Value;
                                            text = rex.Replace(text, "");
                                        }
                                        ope.SetOption(TE3BaseLibraries.Enums.Ope.Strings.TextValue, text);
                                        ope.SetOption(TE3BaseLibraries.Enums.Ope.Strings.TextStyle, style);
                                        break;
                                    case TwitchRewardsSettings.TELType.Exec:
                                        ope.TType = TE3BaseLibraries.Enums.TargetType.ExecFile;
                                        ope.SetOption(TE3BaseLibraries.Enums.Ope.Strings.ExecFilePath, line.TargetFile.Replace("%id%", "%loginid%"));
                                        break;
                                }

                                stl.TOps.Add(ope);
                            }
                            trgs2.Add(stl);
                        }

                    }
                    Triggers.SaveAs(fn);
                    System.Windows.Forms.MessageBox.Show(TE3BaseLibraries.L13n.Tp("TE2to3", "Moving is done successfully."), TE3BaseLibraries.L13n.Tp("TE2to3", "Success"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message + "\r\n" + ex.StackTrace);
                }
            }
        }
        List<TwitchRewardsSettings.TRTrigger> GetCheckedTriggers(TriggerType _type)
        {
            var lst = new List<TwitchRewardsSettings.TRTrigger>();
            foreach (var ctrl in TableLayoutPanelTriggerList.Controls)
            {
                var cb = ctrl as CheckBoxWithTRTrigger;
                if (cb != null && cb.TriggerType == _type && cb.Checked)
                {
                    lst.Add(cb.Trigger);
                }
            }

            return lst;
        }
        #endregion Moving

        #region load
        private void ButtonSelectTE2_Click(object sender, EventArgs e)
        {
            using (var fp = new OpenFileDialog())
            {
                fp.FileName = "PrisaVo2.exe";
                fp.CheckFileExists = true;
                fp.Filter = "PrisaVo2" + "|" + "PrisaVo2.exe";
                fp.Multiselect = false;
                fp.RestoreDirectory = true;
                if (fp.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

                var exeFile = new System.IO.FileInfo(fp.FileName);

                if (exeFile.Name != "PrisaVo2.exe")
                {
                    ShowError(TE3BaseLibraries.L13n.Tp("TE2to3", "Selected file is not PrisaVo2.exe ."));
                    return;
                }

                var fn = System.IO.Path.Combine(exeFile.DirectoryName, "./settings/twitchrewards.xml");
                if (!System.IO.File.Exists(fn))
                {
                    ShowError(TE3BaseLibraries.L13n.Tp("TE2to3", "There is no PrisaVo2 settings file."));
                    return;
                }
                tesi = new TwitchRewardsSettings.TwitchExecSettingsInfo();
                try
                { tesi.LoadFrom(fn); }
                catch (Exception ex)
                {
                    ShowError(ex.Message + "\r\n" + ex.StackTrace);
                    tesi = null;
                    return;
                }

                var reward = tesi.RewardKeys();
                var command = tesi.CommandKeys();

                var num = 0;
                TableLayoutPanelTriggerList.SuspendLayout();
                ClearTable();
                foreach (var trg in reward)
                {
                    num += AddNewTableLine(TriggerType.Reward, trg) ? 1 : 0;
                }
                foreach (var trg in command)
                {
                    num += AddNewTableLine(TriggerType.Command, trg) ? 1 : 0;
                }
                TableLayoutPanelTriggerList.ResumeLayout(true);

                ButtonMove2TE3.Enabled = num > 0;
            }
        }
        void ClearTable()
        {
            var table = this.TableLayoutPanelTriggerList;
            table.Controls.Clear();
            table.RowCount = 0;
            table.RowStyles.Clear();
        }

        bool AddNewTableLine(TriggerType _type, TwitchRewardsSettings.TRTrigger trigger)
        {
            var table = this.TableLayoutPanelTriggerList;

            table.RowCount++;
            table.RowStyles.Add(new RowStyle() { Height = 40F, SizeType = SizeType.Absolute });
            int num = 0;
            if (_type == TriggerType.Reward)
            {
                num = tesi.GetTwitchRewardLinesFromKey(trigger).Count;
            }
            else if (_type == TriggerType.Command)
            {
                num = tesi.GetTwitchCommandLinesFromKey(trigger).Count;
            }
            sb.Clear();
            sb.Append(_type == TriggerType.Reward ? TE3BaseLibraries.L13n.Tp("TE2to3", "Reward: ") : TE3BaseLibraries.L13n.Tp("TE2to3", "Command: "));
            sb.Append(trigger.triggerName);
            sb.Append(" / ");
            sb.Append(trigger.triggerText);
            sb.Append(" (");
            sb.Append(num);
            sb.Append(")");

            var cb = new CheckBoxWithTRTrigger()
            {
                Trigger = trigger,
                Text = sb.ToString(),
                Checked = num > 0,
                AutoSize = true,
                Dock = DockStyle.Fill,
                CheckAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Parent = table,
                TriggerType = _type
            };

            cb.CheckedChanged += (s, e) => { CheckNumCheck(); };

            table.Controls.Add(cb, 0, table.RowCount - 1);

            return num > 0;
        }

        void CheckNumCheck()
        {
            var checkedCount = 0;
            foreach (var ctrl in TableLayoutPanelTriggerList.Controls)
            {
                var cb = ctrl as CheckBoxWithTRTrigger;
                if (cb != null)
                {
                    if (cb.Checked) checkedCount++;
                }

            }
            ButtonMove2TE3.Enabled = checkedCount > 0;
        }

        void ShowError(string msg)
        {
            MessageBox.Show(msg, TE3BaseLibraries.L13n.Tp("TE2to3", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion load

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrisaVo2to3));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonSelectTE2 = new System.Windows.Forms.Button();
            this.ButtonMove2TE3 = new System.Windows.Forms.Button();
            this.TableLayoutPanelTriggerList = new System.Windows.Forms.TableLayoutPanel();
            this.LabelMovingDescription = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ButtonSelectTE2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ButtonMove2TE3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.TableLayoutPanelTriggerList, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.LabelMovingDescription, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(338, 210);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ButtonSelectTE2
            // 
            this.ButtonSelectTE2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonSelectTE2.Location = new System.Drawing.Point(3, 3);
            this.ButtonSelectTE2.Name = "ButtonSelectTE2";
            this.ButtonSelectTE2.Size = new System.Drawing.Size(332, 24);
            this.ButtonSelectTE2.TabIndex = 0;
            this.ButtonSelectTE2.Text = "Select PrisaVo2 Exe File";
            this.ButtonSelectTE2.UseVisualStyleBackColor = true;
            this.ButtonSelectTE2.Click += new System.EventHandler(this.ButtonSelectTE2_Click);
            // 
            // ButtonMove2TE3
            // 
            this.ButtonMove2TE3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonMove2TE3.Enabled = false;
            this.ButtonMove2TE3.Location = new System.Drawing.Point(3, 183);
            this.ButtonMove2TE3.Name = "ButtonMove2TE3";
            this.ButtonMove2TE3.Size = new System.Drawing.Size(332, 24);
            this.ButtonMove2TE3.TabIndex = 1;
            this.ButtonMove2TE3.Text = "Move to PrisaVo3";
            this.ButtonMove2TE3.UseVisualStyleBackColor = true;
            this.ButtonMove2TE3.Click += new System.EventHandler(this.ButtonMove2TE3_Click);
            // 
            // TableLayoutPanelTriggerList
            // 
            this.TableLayoutPanelTriggerList.AutoScroll = true;
            this.TableLayoutPanelTriggerList.AutoSize = true;
            this.TableLayoutPanelTriggerList.ColumnCount = 1;
            this.TableLayoutPanelTriggerList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.8642F));
            this.TableLayoutPanelTriggerList.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableLayoutPanelTriggerList.Location = new System.Drawing.Point(3, 63);
            this.TableLayoutPanelTriggerList.Name = "TableLayoutPanelTriggerList";
            this.TableLayoutPanelTriggerList.RowCount = 1;
            this.TableLayoutPanelTriggerList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.TableLayoutPanelTriggerList.Size = new System.Drawing.Size(332, 100);
            this.TableLayoutPanelTriggerList.TabIndex = 2;
            // 
            // LabelMovingDescription
            // 
            this.LabelMovingDescription.AutoSize = true;
            this.LabelMovingDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelMovingDescription.Location = new System.Drawing.Point(3, 30);
            this.LabelMovingDescription.Name = "LabelMovingDescription";
            this.LabelMovingDescription.Size = new System.Drawing.Size(332, 30);
            this.LabelMovingDescription.TabIndex = 3;
            this.LabelMovingDescription.Text = "only works for media files, text, and chat";
            this.LabelMovingDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PrisaVo2to3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 210);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PrisaVo2to3";
            this.Text = "Tanu2To3";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
