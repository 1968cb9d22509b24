/*
 * A window for searching categories and picking one. Search reads the text box, and a background
 * task asks butler.tanuki for matching categories. It then uses Invoke to run each UI step on the
 * form's thread: clear the old results, add one clickable picture box per result, then resume
 * layout. Clicking a box sets Category and enables Assign. Assign sets IsSelected, clears the
 * results and closes the form. SetButler must be called before any search, because the search goes
 * through butler.
 */
using ZennoFen.TwitchAPIs.SearchCategory;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using TE3BaseLibraries;
using TE3BaseLibraries.Butler;

namespace PrireZo {
    public class SearchCategoryForm : Form {
        Butler butler;
        ToolTip tt;
        /// <summary>
        /// These delegates wrap the UI steps so that the background search task can hand them to
        /// Control.Invoke.
        /// </summary>
        private delegate void ResetFlow();
        private delegate void AppendCategory(CategoryData category);
        private delegate void MSGBOX(string message);
        private delegate void FinishFlow();

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel FlowLayoutPanelCategoryList;
        private Label LabelCategoryTitleLabel;
        private Label LabelCategoryName;
        private Button ButtonAssign;
        private TableLayoutPanel tableLayoutPanel3;
        private Button ButtonSearch;
        private TextBox TextBoxSearchWord;

        CategoryData category;
        public CategoryData Category {
            get {
                return category;
            }
            set {
                category = value;
                // Each selection shows the chosen name in the label under the list.
                LabelCategoryName.Text = category.Name;
            }
        }

        /// <summary>
        /// The boxes for the current results are kept here so ClearFlow can dispose their images
        /// before the next search or on close.
        /// </summary>
        List<PictureBoxWithCategoryData> pboxs = new List<PictureBoxWithCategoryData>();

        /// <summary>
        /// カテゴリが選ばれたら
        /// </summary>
        public bool IsSelected = false;

        public SearchCategoryForm() {
            InitializeComponent();
            // The delays are in milliseconds. Each result box gets a tooltip with its category
            // name.
            tt = new ToolTip {
                InitialDelay = 200,
                ReshowDelay = 500,
                AutoPopDelay = 10000,
                ShowAlways = true
            };

            HonnyakuKonnnyaku();
        }

        private void HonnyakuKonnnyaku() {
            this.Text = L13n.Tp("Search Category Form", "Search Category Form");
            ButtonSearch.Text = L13n.Tp("Search Category Form", "Search");
            LabelCategoryTitleLabel.Text = L13n.Tp("Search Category Form", "Category name");
            ButtonAssign.Text = L13n.Tp("Search Category Form", "Assign");
        }

        public void SetButler(Butler _butler) {
            butler = _butler;
        }

        /// <summary>
        /// A blank query returns without touching the current results.
        /// </summary>
        private void ButtonSearch_Click(object sender, EventArgs e) {
            Task.Run(async () => {
                string query = TextBoxSearchWord.Text;
                if (string.IsNullOrEmpty(query)) {
                    return;
                }
                await SearchCategories(query).ConfigureAwait(false);
            });
        }

        /// <summary>
        /// カテゴリを検索します
        /// </summary>
        private async Task SearchCategories(string query) {
            // At most 20 categories are requested.
            var list = (await butler.tanuki.GetCategoryList(query, 20).ConfigureAwait(false)).Data;
            try {
                ResetFlow rf = new ResetFlow(ClearFlow);
                FinishFlow ef = new FinishFlow(EndFlow);
                // The list is cleared before the results are checked, so a search that finds
                // nothing also removes the previous results.
                this.Invoke(rf);

                if (list == null || list.Count == 0) {
                    // EndFlow runs on the empty path too, so the layout suspended in ClearFlow is
                    // resumed before the message appears.
                    this.Invoke(ef);
                    this.Invoke(new MSGBOX(MsgBoxAlert), L13n.Tp("Search Category Form", "The category is not found."));
                    return;
                }
                AppendCategory ac = new AppendCategory(AddFlow);
                foreach (var category in list) {
                    this.Invoke(ac, category);
                }

                this.Invoke(ef);
            } catch (Exception e) {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// レイアウトを刷新します
        /// </summary>
        private void ClearFlow() {
            // Layout stays suspended while the boxes are added one by one; EndFlow resumes it once
            // at the end.
            FlowLayoutPanelCategoryList.SuspendLayout();
            FlowLayoutPanelCategoryList.Controls.Clear();
            // The tooltips belonged to the boxes being discarded, so they are removed with them.
            tt.RemoveAll();
            foreach (var pbox in pboxs) {
                try {
                    if (pbox.Image != null) {
                        pbox.Image.Dispose();
                    }
                    pbox.Image = null;
                } catch (Exception es) {
                    Console.WriteLine(es.Message);
                }
            }
            pboxs.Clear();
        }

        private void MsgBoxAlert(string msg) {
            try {
                MessageBox.Show(msg,
                 L13n.Tp("Search Category Form", "Information"),
                 MessageBoxButtons.OK, MessageBoxIcon.Information,
                 MessageBoxDefaultButton.Button1);
            } catch ( Exception ) {

            }
        }

        private void AddFlow(CategoryData category) {
            // Setting CategoryData starts loading the box art; AutoSize then makes the box match
            // the image size.
            PictureBoxWithCategoryData pbc = new PictureBoxWithCategoryData() {
                CategoryData = category,
                Parent = FlowLayoutPanelCategoryList,
                Cursor = Cursors.Hand,
                SizeMode = PictureBoxSizeMode.AutoSize
            };
            // The handler captures this pbc, so each click selects the category of the box that
            // was clicked.
            pbc.Click += (object s,EventArgs e) => {
                Category = pbc.CategoryData;
                ButtonAssign.Enabled = true;
            };
            tt.SetToolTip(pbc, category.Name);
            pboxs.Add(pbc);
            FlowLayoutPanelCategoryList.Controls.Add(pbc);
        }

        private void EndFlow() {
            FlowLayoutPanelCategoryList.ResumeLayout(true);
        }

        /// <summary>
        /// ClearFlow runs here and again in FormClosing; the second time pboxs is already empty.
        /// </summary>
        private void ButtonAssign_Click(object sender, EventArgs e) {
            this.IsSelected = true;
            ClearFlow();
            Close();
        }

        /// <summary>
        /// Results are cleared on every close path, and any error while clearing is ignored.
        /// </summary>
        private void SearchCategoryForm_FormClosing(object sender, FormClosingEventArgs e) {
            try{ 
                ClearFlow();
            } catch ( Exception ) {

            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout has four rows: the result list takes the remaining height, then a 40 px
        /// search row, a 30 px name row and a 30 px Assign row.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchCategoryForm));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.LabelCategoryTitleLabel = new Label();
            this.LabelCategoryName = new Label();
            this.FlowLayoutPanelCategoryList = new FlowLayoutPanel();
            this.ButtonAssign = new Button();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.ButtonSearch = new Button();
            this.TextBoxSearchWord = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.FlowLayoutPanelCategoryList, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ButtonAssign, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new Size(576, 442);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28.59649F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 71.40351F));
            this.tableLayoutPanel2.Controls.Add(this.LabelCategoryTitleLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.LabelCategoryName, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 385);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(570, 24);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // LabelCategoryTitleLabel
            // 
            this.LabelCategoryTitleLabel.AutoSize = true;
            this.LabelCategoryTitleLabel.Dock = DockStyle.Fill;
            this.LabelCategoryTitleLabel.Location = new Point(3, 0);
            this.LabelCategoryTitleLabel.Name = "LabelCategoryTitleLabel";
            this.LabelCategoryTitleLabel.Size = new Size(157, 24);
            this.LabelCategoryTitleLabel.TabIndex = 0;
            this.LabelCategoryTitleLabel.Text = "Category Name";
            this.LabelCategoryTitleLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // LabelCategoryName
            // 
            this.LabelCategoryName.AutoSize = true;
            this.LabelCategoryName.Dock = DockStyle.Fill;
            this.LabelCategoryName.Location = new Point(166, 0);
            this.LabelCategoryName.Name = "LabelCategoryName";
            this.LabelCategoryName.Size = new Size(401, 24);
            this.LabelCategoryName.TabIndex = 1;
            this.LabelCategoryName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FlowLayoutPanelCategoryList
            // 
            this.FlowLayoutPanelCategoryList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.FlowLayoutPanelCategoryList.AutoScroll = true;
            this.FlowLayoutPanelCategoryList.AutoSize = true;
            this.FlowLayoutPanelCategoryList.Location = new Point(3, 3);
            this.FlowLayoutPanelCategoryList.Name = "FlowLayoutPanelCategoryList";
            this.FlowLayoutPanelCategoryList.Size = new Size(570, 0);
            this.FlowLayoutPanelCategoryList.TabIndex = 1;
            // 
            // ButtonAssign
            // 
            this.ButtonAssign.Anchor = AnchorStyles.None;
            this.ButtonAssign.Enabled = false;
            this.ButtonAssign.Location = new Point(250, 415);
            this.ButtonAssign.Name = "ButtonAssign";
            this.ButtonAssign.Size = new Size(75, 23);
            this.ButtonAssign.TabIndex = 2;
            this.ButtonAssign.Text = "Assign";
            this.ButtonAssign.UseVisualStyleBackColor = true;
            this.ButtonAssign.Click += new EventHandler(this.ButtonAssign_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel3.Controls.Add(this.ButtonSearch, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.TextBoxSearchWord, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 345);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new Size(570, 34);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // ButtonSearch
            // 
            this.ButtonSearch.Anchor = AnchorStyles.None;
            this.ButtonSearch.Location = new Point(482, 5);
            this.ButtonSearch.Name = "ButtonSearch";
            this.ButtonSearch.Size = new Size(75, 23);
            this.ButtonSearch.TabIndex = 3;
            this.ButtonSearch.Text = "Search";
            this.ButtonSearch.UseVisualStyleBackColor = true;
            this.ButtonSearch.Click += new EventHandler(this.ButtonSearch_Click);
            // 
            // TextBoxSearchWord
            // 
            this.TextBoxSearchWord.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TextBoxSearchWord.Location = new Point(3, 7);
            this.TextBoxSearchWord.Name = "TextBoxSearchWord";
            this.TextBoxSearchWord.Size = new Size(464, 19);
            this.TextBoxSearchWord.TabIndex = 0;
            // 
            // SearchCategoryForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(576, 442);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SearchCategoryForm";
            this.Text = "SearchCategoryForm";
            this.FormClosing += new FormClosingEventHandler(this.SearchCategoryForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
