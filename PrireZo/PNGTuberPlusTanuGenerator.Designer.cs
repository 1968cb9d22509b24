#nullable enable

namespace PrireZo {
    partial class PNGTuberPlusTanuGenerator {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナー生成のコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PNGTuberPlusTanuGenerator));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelCommandType = new System.Windows.Forms.Label();
            this.ComboBoxCommandType = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanelRotate = new System.Windows.Forms.TableLayoutPanel();
            this.LabelAngle = new System.Windows.Forms.Label();
            this.LabelDuration2 = new System.Windows.Forms.Label();
            this.LabelRotationMode = new System.Windows.Forms.Label();
            this.NumericUpDownRotateAngle = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDownRotateDuration = new System.Windows.Forms.NumericUpDown();
            this.ComboBoxRotateMode = new System.Windows.Forms.ComboBox();
            this.LabelRotate = new System.Windows.Forms.Label();
            this.LabelMove = new System.Windows.Forms.Label();
            this.LabelZoom = new System.Windows.Forms.Label();
            this.LabelModel = new System.Windows.Forms.Label();
            this.LabelCostume = new System.Windows.Forms.Label();
            this.ComboBoxCostume = new System.Windows.Forms.ComboBox();
            this.NumericUpDownZoom = new System.Windows.Forms.NumericUpDown();
            this.TableLayoutPanelModel = new System.Windows.Forms.TableLayoutPanel();
            this.TextBoxModelFile = new System.Windows.Forms.TextBox();
            this.ButtonModelFile = new System.Windows.Forms.Button();
            this.TableLayoutPanelMove = new System.Windows.Forms.TableLayoutPanel();
            this.LabelXPos = new System.Windows.Forms.Label();
            this.LabelYpos = new System.Windows.Forms.Label();
            this.LabelDuration = new System.Windows.Forms.Label();
            this.LabelMovingMode = new System.Windows.Forms.Label();
            this.NumericUpDownMoveXPos = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDownMoveDuration = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDownMoveYPos = new System.Windows.Forms.NumericUpDown();
            this.ComboBoxMoveMode = new System.Windows.Forms.ComboBox();
            this.ButtonGenerate = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.TableLayoutPanelRotate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownRotateAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownRotateDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownZoom)).BeginInit();
            this.TableLayoutPanelModel.SuspendLayout();
            this.TableLayoutPanelMove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownMoveXPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownMoveDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownMoveYPos)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ButtonGenerate, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.76471F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 77.57353F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.02941F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(532, 376);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.LabelCommandType, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ComboBoxCommandType, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(526, 38);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // LabelCommandType
            // 
            this.LabelCommandType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelCommandType.AutoSize = true;
            this.LabelCommandType.Location = new System.Drawing.Point(10, 13);
            this.LabelCommandType.Name = "LabelCommandType";
            this.LabelCommandType.Size = new System.Drawing.Size(79, 12);
            this.LabelCommandType.TabIndex = 0;
            this.LabelCommandType.Text = "command type";
            // 
            // ComboBoxCommandType
            // 
            this.ComboBoxCommandType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboBoxCommandType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCommandType.FormattingEnabled = true;
            this.ComboBoxCommandType.Location = new System.Drawing.Point(95, 9);
            this.ComboBoxCommandType.Name = "ComboBoxCommandType";
            this.ComboBoxCommandType.Size = new System.Drawing.Size(121, 20);
            this.ComboBoxCommandType.TabIndex = 1;
            this.ComboBoxCommandType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCommandType_SelectedIndexChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.TableLayoutPanelRotate, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.LabelRotate, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.LabelMove, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.LabelZoom, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.LabelModel, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.LabelCostume, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.ComboBoxCostume, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.NumericUpDownZoom, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.TableLayoutPanelModel, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.TableLayoutPanelMove, 1, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 47);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.57143F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.57143F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(526, 284);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // TableLayoutPanelRotate
            // 
            this.TableLayoutPanelRotate.ColumnCount = 4;
            this.TableLayoutPanelRotate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TableLayoutPanelRotate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TableLayoutPanelRotate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TableLayoutPanelRotate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TableLayoutPanelRotate.Controls.Add(this.LabelAngle, 0, 0);
            this.TableLayoutPanelRotate.Controls.Add(this.LabelDuration2, 0, 1);
            this.TableLayoutPanelRotate.Controls.Add(this.LabelRotationMode, 2, 1);
            this.TableLayoutPanelRotate.Controls.Add(this.NumericUpDownRotateAngle, 1, 0);
            this.TableLayoutPanelRotate.Controls.Add(this.NumericUpDownRotateDuration, 1, 1);
            this.TableLayoutPanelRotate.Controls.Add(this.ComboBoxRotateMode, 3, 1);
            this.TableLayoutPanelRotate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelRotate.Location = new System.Drawing.Point(95, 204);
            this.TableLayoutPanelRotate.Name = "TableLayoutPanelRotate";
            this.TableLayoutPanelRotate.RowCount = 2;
            this.TableLayoutPanelRotate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelRotate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelRotate.Size = new System.Drawing.Size(428, 77);
            this.TableLayoutPanelRotate.TabIndex = 10;
            // 
            // LabelAngle
            // 
            this.LabelAngle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelAngle.AutoSize = true;
            this.LabelAngle.Location = new System.Drawing.Point(26, 13);
            this.LabelAngle.Name = "LabelAngle";
            this.LabelAngle.Size = new System.Drawing.Size(78, 12);
            this.LabelAngle.TabIndex = 1;
            this.LabelAngle.Text = "angle (degree)";
            // 
            // LabelDuration2
            // 
            this.LabelDuration2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelDuration2.AutoSize = true;
            this.LabelDuration2.Location = new System.Drawing.Point(28, 51);
            this.LabelDuration2.Name = "LabelDuration2";
            this.LabelDuration2.Size = new System.Drawing.Size(76, 12);
            this.LabelDuration2.TabIndex = 3;
            this.LabelDuration2.Text = "duration (sec)";
            // 
            // LabelRotationMode
            // 
            this.LabelRotationMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelRotationMode.AutoSize = true;
            this.LabelRotationMode.Location = new System.Drawing.Point(243, 51);
            this.LabelRotationMode.Name = "LabelRotationMode";
            this.LabelRotationMode.Size = new System.Drawing.Size(75, 12);
            this.LabelRotationMode.TabIndex = 4;
            this.LabelRotationMode.Text = "rotation mode";
            // 
            // NumericUpDownRotateAngle
            // 
            this.NumericUpDownRotateAngle.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.NumericUpDownRotateAngle.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.NumericUpDownRotateAngle.Location = new System.Drawing.Point(110, 9);
            this.NumericUpDownRotateAngle.Maximum = new decimal(new int[] {
            36000,
            0,
            0,
            0});
            this.NumericUpDownRotateAngle.Minimum = new decimal(new int[] {
            36000,
            0,
            0,
            -2147483648});
            this.NumericUpDownRotateAngle.Name = "NumericUpDownRotateAngle";
            this.NumericUpDownRotateAngle.Size = new System.Drawing.Size(101, 19);
            this.NumericUpDownRotateAngle.TabIndex = 4;
            this.NumericUpDownRotateAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownRotateAngle.ThousandsSeparator = true;
            this.NumericUpDownRotateAngle.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
            // 
            // NumericUpDownRotateDuration
            // 
            this.NumericUpDownRotateDuration.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.NumericUpDownRotateDuration.DecimalPlaces = 1;
            this.NumericUpDownRotateDuration.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumericUpDownRotateDuration.Location = new System.Drawing.Point(110, 48);
            this.NumericUpDownRotateDuration.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDownRotateDuration.Name = "NumericUpDownRotateDuration";
            this.NumericUpDownRotateDuration.Size = new System.Drawing.Size(101, 19);
            this.NumericUpDownRotateDuration.TabIndex = 4;
            this.NumericUpDownRotateDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownRotateDuration.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // ComboBoxRotateMode
            // 
            this.ComboBoxRotateMode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ComboBoxRotateMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxRotateMode.FormattingEnabled = true;
            this.ComboBoxRotateMode.Location = new System.Drawing.Point(324, 47);
            this.ComboBoxRotateMode.Name = "ComboBoxRotateMode";
            this.ComboBoxRotateMode.Size = new System.Drawing.Size(101, 20);
            this.ComboBoxRotateMode.TabIndex = 5;
            this.ComboBoxRotateMode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxRotateMode_SelectedIndexChanged);
            // 
            // LabelRotate
            // 
            this.LabelRotate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelRotate.AutoSize = true;
            this.LabelRotate.Location = new System.Drawing.Point(54, 236);
            this.LabelRotate.Name = "LabelRotate";
            this.LabelRotate.Size = new System.Drawing.Size(35, 12);
            this.LabelRotate.TabIndex = 9;
            this.LabelRotate.Text = "rotate";
            // 
            // LabelMove
            // 
            this.LabelMove.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelMove.AutoSize = true;
            this.LabelMove.Location = new System.Drawing.Point(57, 154);
            this.LabelMove.Name = "LabelMove";
            this.LabelMove.Size = new System.Drawing.Size(32, 12);
            this.LabelMove.TabIndex = 7;
            this.LabelMove.Text = "move";
            // 
            // LabelZoom
            // 
            this.LabelZoom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelZoom.AutoSize = true;
            this.LabelZoom.Location = new System.Drawing.Point(58, 14);
            this.LabelZoom.Name = "LabelZoom";
            this.LabelZoom.Size = new System.Drawing.Size(31, 12);
            this.LabelZoom.TabIndex = 1;
            this.LabelZoom.Text = "zoom";
            // 
            // LabelModel
            // 
            this.LabelModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelModel.AutoSize = true;
            this.LabelModel.Location = new System.Drawing.Point(54, 54);
            this.LabelModel.Name = "LabelModel";
            this.LabelModel.Size = new System.Drawing.Size(35, 12);
            this.LabelModel.TabIndex = 2;
            this.LabelModel.Text = "model";
            // 
            // LabelCostume
            // 
            this.LabelCostume.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelCostume.AutoSize = true;
            this.LabelCostume.Location = new System.Drawing.Point(41, 94);
            this.LabelCostume.Name = "LabelCostume";
            this.LabelCostume.Size = new System.Drawing.Size(48, 12);
            this.LabelCostume.TabIndex = 3;
            this.LabelCostume.Text = "costume";
            // 
            // ComboBoxCostume
            // 
            this.ComboBoxCostume.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboBoxCostume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCostume.FormattingEnabled = true;
            this.ComboBoxCostume.Location = new System.Drawing.Point(95, 90);
            this.ComboBoxCostume.Name = "ComboBoxCostume";
            this.ComboBoxCostume.Size = new System.Drawing.Size(121, 20);
            this.ComboBoxCostume.TabIndex = 4;
            // 
            // NumericUpDownZoom
            // 
            this.NumericUpDownZoom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.NumericUpDownZoom.DecimalPlaces = 2;
            this.NumericUpDownZoom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumericUpDownZoom.Location = new System.Drawing.Point(95, 10);
            this.NumericUpDownZoom.Name = "NumericUpDownZoom";
            this.NumericUpDownZoom.Size = new System.Drawing.Size(120, 19);
            this.NumericUpDownZoom.TabIndex = 5;
            this.NumericUpDownZoom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownZoom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // TableLayoutPanelModel
            // 
            this.TableLayoutPanelModel.ColumnCount = 2;
            this.TableLayoutPanelModel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74.60317F));
            this.TableLayoutPanelModel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.39683F));
            this.TableLayoutPanelModel.Controls.Add(this.TextBoxModelFile, 0, 0);
            this.TableLayoutPanelModel.Controls.Add(this.ButtonModelFile, 1, 0);
            this.TableLayoutPanelModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelModel.Location = new System.Drawing.Point(95, 43);
            this.TableLayoutPanelModel.Name = "TableLayoutPanelModel";
            this.TableLayoutPanelModel.RowCount = 1;
            this.TableLayoutPanelModel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelModel.Size = new System.Drawing.Size(428, 34);
            this.TableLayoutPanelModel.TabIndex = 6;
            // 
            // TextBoxModelFile
            // 
            this.TextBoxModelFile.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TextBoxModelFile.Location = new System.Drawing.Point(3, 7);
            this.TextBoxModelFile.Name = "TextBoxModelFile";
            this.TextBoxModelFile.ReadOnly = true;
            this.TextBoxModelFile.Size = new System.Drawing.Size(313, 19);
            this.TextBoxModelFile.TabIndex = 0;
            // 
            // ButtonModelFile
            // 
            this.ButtonModelFile.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonModelFile.Location = new System.Drawing.Point(322, 5);
            this.ButtonModelFile.Name = "ButtonModelFile";
            this.ButtonModelFile.Size = new System.Drawing.Size(103, 23);
            this.ButtonModelFile.TabIndex = 1;
            this.ButtonModelFile.Text = "file";
            this.ButtonModelFile.UseVisualStyleBackColor = true;
            this.ButtonModelFile.Click += new System.EventHandler(this.ButtonModelFile_Click);
            // 
            // TableLayoutPanelMove
            // 
            this.TableLayoutPanelMove.ColumnCount = 4;
            this.TableLayoutPanelMove.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TableLayoutPanelMove.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TableLayoutPanelMove.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TableLayoutPanelMove.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TableLayoutPanelMove.Controls.Add(this.LabelXPos, 0, 0);
            this.TableLayoutPanelMove.Controls.Add(this.LabelYpos, 2, 0);
            this.TableLayoutPanelMove.Controls.Add(this.LabelDuration, 0, 1);
            this.TableLayoutPanelMove.Controls.Add(this.LabelMovingMode, 2, 1);
            this.TableLayoutPanelMove.Controls.Add(this.NumericUpDownMoveXPos, 1, 0);
            this.TableLayoutPanelMove.Controls.Add(this.NumericUpDownMoveDuration, 1, 1);
            this.TableLayoutPanelMove.Controls.Add(this.NumericUpDownMoveYPos, 3, 0);
            this.TableLayoutPanelMove.Controls.Add(this.ComboBoxMoveMode, 3, 1);
            this.TableLayoutPanelMove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelMove.Location = new System.Drawing.Point(95, 123);
            this.TableLayoutPanelMove.Name = "TableLayoutPanelMove";
            this.TableLayoutPanelMove.RowCount = 2;
            this.TableLayoutPanelMove.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelMove.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelMove.Size = new System.Drawing.Size(428, 75);
            this.TableLayoutPanelMove.TabIndex = 8;
            // 
            // LabelXPos
            // 
            this.LabelXPos.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelXPos.AutoSize = true;
            this.LabelXPos.Location = new System.Drawing.Point(71, 12);
            this.LabelXPos.Name = "LabelXPos";
            this.LabelXPos.Size = new System.Drawing.Size(33, 12);
            this.LabelXPos.TabIndex = 0;
            this.LabelXPos.Text = "x pos";
            // 
            // LabelYpos
            // 
            this.LabelYpos.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelYpos.AutoSize = true;
            this.LabelYpos.Location = new System.Drawing.Point(285, 12);
            this.LabelYpos.Name = "LabelYpos";
            this.LabelYpos.Size = new System.Drawing.Size(33, 12);
            this.LabelYpos.TabIndex = 1;
            this.LabelYpos.Text = "y pos";
            // 
            // LabelDuration
            // 
            this.LabelDuration.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelDuration.AutoSize = true;
            this.LabelDuration.Location = new System.Drawing.Point(28, 50);
            this.LabelDuration.Name = "LabelDuration";
            this.LabelDuration.Size = new System.Drawing.Size(76, 12);
            this.LabelDuration.TabIndex = 2;
            this.LabelDuration.Text = "duration (sec)";
            // 
            // LabelMovingMode
            // 
            this.LabelMovingMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelMovingMode.AutoSize = true;
            this.LabelMovingMode.Location = new System.Drawing.Point(246, 50);
            this.LabelMovingMode.Name = "LabelMovingMode";
            this.LabelMovingMode.Size = new System.Drawing.Size(72, 12);
            this.LabelMovingMode.TabIndex = 3;
            this.LabelMovingMode.Text = "moving mode";
            // 
            // NumericUpDownMoveXPos
            // 
            this.NumericUpDownMoveXPos.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.NumericUpDownMoveXPos.Location = new System.Drawing.Point(110, 9);
            this.NumericUpDownMoveXPos.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDownMoveXPos.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.NumericUpDownMoveXPos.Name = "NumericUpDownMoveXPos";
            this.NumericUpDownMoveXPos.Size = new System.Drawing.Size(101, 19);
            this.NumericUpDownMoveXPos.TabIndex = 4;
            this.NumericUpDownMoveXPos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownMoveXPos.ThousandsSeparator = true;
            // 
            // NumericUpDownMoveDuration
            // 
            this.NumericUpDownMoveDuration.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.NumericUpDownMoveDuration.DecimalPlaces = 1;
            this.NumericUpDownMoveDuration.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumericUpDownMoveDuration.Location = new System.Drawing.Point(110, 46);
            this.NumericUpDownMoveDuration.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDownMoveDuration.Name = "NumericUpDownMoveDuration";
            this.NumericUpDownMoveDuration.Size = new System.Drawing.Size(101, 19);
            this.NumericUpDownMoveDuration.TabIndex = 4;
            this.NumericUpDownMoveDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownMoveDuration.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // NumericUpDownMoveYPos
            // 
            this.NumericUpDownMoveYPos.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.NumericUpDownMoveYPos.Location = new System.Drawing.Point(324, 9);
            this.NumericUpDownMoveYPos.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDownMoveYPos.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.NumericUpDownMoveYPos.Name = "NumericUpDownMoveYPos";
            this.NumericUpDownMoveYPos.Size = new System.Drawing.Size(101, 19);
            this.NumericUpDownMoveYPos.TabIndex = 4;
            this.NumericUpDownMoveYPos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownMoveYPos.ThousandsSeparator = true;
            // 
            // ComboBoxMoveMode
            // 
            this.ComboBoxMoveMode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ComboBoxMoveMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxMoveMode.FormattingEnabled = true;
            this.ComboBoxMoveMode.Location = new System.Drawing.Point(324, 46);
            this.ComboBoxMoveMode.Name = "ComboBoxMoveMode";
            this.ComboBoxMoveMode.Size = new System.Drawing.Size(101, 20);
            this.ComboBoxMoveMode.TabIndex = 5;
            this.ComboBoxMoveMode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMoveMode_SelectedIndexChanged);
            // 
            // ButtonGenerate
            // 
            this.ButtonGenerate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ButtonGenerate.Location = new System.Drawing.Point(228, 343);
            this.ButtonGenerate.Name = "ButtonGenerate";
            this.ButtonGenerate.Size = new System.Drawing.Size(75, 23);
            this.ButtonGenerate.TabIndex = 2;
            this.ButtonGenerate.Text = "generate";
            this.ButtonGenerate.UseVisualStyleBackColor = true;
            this.ButtonGenerate.Click += new System.EventHandler(this.ButtonGenerate_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatusLabelInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 376);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(532, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ToolStripStatusLabelInfo
            // 
            this.ToolStripStatusLabelInfo.ForeColor = System.Drawing.Color.Red;
            this.ToolStripStatusLabelInfo.Name = "ToolStripStatusLabelInfo";
            this.ToolStripStatusLabelInfo.Size = new System.Drawing.Size(0, 17);
            // 
            // PNGTuberPlusTanuGenerator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 398);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(548, 437);
            this.Name = "PNGTuberPlusTanuGenerator";
            this.Text = "PNGTuberPlusTanuGenerator";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.TableLayoutPanelRotate.ResumeLayout(false);
            this.TableLayoutPanelRotate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownRotateAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownRotateDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownZoom)).EndInit();
            this.TableLayoutPanelModel.ResumeLayout(false);
            this.TableLayoutPanelModel.PerformLayout();
            this.TableLayoutPanelMove.ResumeLayout(false);
            this.TableLayoutPanelMove.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownMoveXPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownMoveDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownMoveYPos)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1 = null!;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2 = null!;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3 = null!;
        private System.Windows.Forms.Button ButtonGenerate = null!;
        private System.Windows.Forms.Label LabelCommandType = null!;
        private System.Windows.Forms.ComboBox ComboBoxCommandType = null!;
        private System.Windows.Forms.Label LabelZoom = null!;
        private System.Windows.Forms.Label LabelModel = null!;
        private System.Windows.Forms.Label LabelCostume = null!;
        private System.Windows.Forms.ComboBox ComboBoxCostume = null!;
        private System.Windows.Forms.NumericUpDown NumericUpDownZoom = null!;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelModel = null!;
        private System.Windows.Forms.TextBox TextBoxModelFile = null!;
        private System.Windows.Forms.Button ButtonModelFile = null!;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelRotate = null!;
        private System.Windows.Forms.Label LabelRotate = null!;
        private System.Windows.Forms.Label LabelMove = null!;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelMove = null!;
        private System.Windows.Forms.Label LabelXPos = null!;
        private System.Windows.Forms.Label LabelYpos = null!;
        private System.Windows.Forms.Label LabelAngle = null!;
        private System.Windows.Forms.Label LabelDuration2 = null!;
        private System.Windows.Forms.Label LabelRotationMode = null!;
        private System.Windows.Forms.Label LabelDuration = null!;
        private System.Windows.Forms.Label LabelMovingMode = null!;
        private System.Windows.Forms.NumericUpDown NumericUpDownRotateAngle = null!;
        private System.Windows.Forms.NumericUpDown NumericUpDownRotateDuration = null!;
        private System.Windows.Forms.NumericUpDown NumericUpDownMoveXPos = null!;
        private System.Windows.Forms.NumericUpDown NumericUpDownMoveDuration = null!;
        private System.Windows.Forms.NumericUpDown NumericUpDownMoveYPos = null!;
        private System.Windows.Forms.ComboBox ComboBoxMoveMode = null!;
        private System.Windows.Forms.ComboBox ComboBoxRotateMode = null!;
        private System.Windows.Forms.StatusStrip statusStrip1 = null!;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabelInfo = null!;
    }
}
