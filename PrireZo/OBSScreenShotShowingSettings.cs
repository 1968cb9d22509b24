/*
 * Builds one label-and-editor row per screenshot option and remembers each editor by its option
 * key. AddNumber and AddText read the stored value, fall back to a default, and append the row.
 * The button, added last, writes every editor back to the operation through the two dictionaries.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TE3BaseLibraries;

namespace PrireZo
{
    /// <summary>
    /// How an OBS screenshot is shown: trimming, border, shadow, lean and sepia of the operation.
    /// Empty fields start at the values the Butler uses when none is set. saved is true after
    /// "Set and Close".
    /// </summary>
    public class OBSScreenShotShowingSettings : Form
    {
        public bool saved = false;
        readonly TE3Operation ope;
        /// <summary>
        /// Key-to-editor maps that the save handler walks; adding the same key twice would throw in
        /// Dictionary.Add.
        /// </summary>
        readonly Dictionary<Ope.Decimals, NumericUpDown> nums = new Dictionary<Ope.Decimals, NumericUpDown>();
        readonly Dictionary<Ope.Strings, TextBox> texts = new Dictionary<Ope.Strings, TextBox>();
        readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };

        public OBSScreenShotShowingSettings(TE3RootSettings root, TE3Operation _ope)
        {
            ope = _ope;
            Text = L13n.Tp("OBS Screenshot Showing Settings", "Screenshot");
            ClientSize = new System.Drawing.Size(340, 480);
            // Rows appear in the order of these calls, since each call appends at table.RowCount.
            AddNumber(Ope.Decimals.OBSScreenShotTrimmingStartX, L13n.Tp("OBS Screenshot Showing Settings", "Trimming X"), 0);
            AddNumber(Ope.Decimals.OBSScreenShotTrimmingStartY, L13n.Tp("OBS Screenshot Showing Settings", "Trimming Y"), 0);
            AddNumber(Ope.Decimals.OBSScreenShotTrimmingWidth, L13n.Tp("OBS Screenshot Showing Settings", "Trimming width"), 0);
            AddNumber(Ope.Decimals.OBSScreenShotTrimmingHeight, L13n.Tp("OBS Screenshot Showing Settings", "Trimming height"), 0);
            AddNumber(Ope.Decimals.OBSScreenShotBorderTop, L13n.Tp("OBS Screenshot Showing Settings", "Border top"), 10);
            AddNumber(Ope.Decimals.OBSScreenShotBorderRight, L13n.Tp("OBS Screenshot Showing Settings", "Border right"), 10);
            AddNumber(Ope.Decimals.OBSScreenShotBorderBottom, L13n.Tp("OBS Screenshot Showing Settings", "Border bottom"), 40);
            AddNumber(Ope.Decimals.OBSScreenShotBorderLeft, L13n.Tp("OBS Screenshot Showing Settings", "Border left"), 10);
            AddText(Ope.Strings.OBSScreenShotBorderColor, L13n.Tp("OBS Screenshot Showing Settings", "Border color"), "#EEEEEE");
            AddNumber(Ope.Decimals.OBSScreenShotShadowGap, L13n.Tp("OBS Screenshot Showing Settings", "Shadow gap"), 5);
            AddText(Ope.Strings.OBSScreenShotShadowColor, L13n.Tp("OBS Screenshot Showing Settings", "Shadow color"), "#777777");
            // A negative default fits because AddNumber sets Minimum to -10000.
            AddNumber(Ope.Decimals.OBSScreenShotLean, L13n.Tp("OBS Screenshot Showing Settings", "Lean (deg)"), -5);
            AddNumber(Ope.Decimals.OBSScreenShotSepiaIntensity, L13n.Tp("OBS Screenshot Showing Settings", "Sepia (%)"), 60);
            var button = new Button { Text = L13n.Tp("OBS Screenshot Showing Settings", "Set and Close"), Dock = DockStyle.Top };
            // Takes the row after the last option, then advances RowCount.
            table.Controls.Add(button, 1, table.RowCount++);
            Controls.Add(table);
            button.Click += (s, e) =>
            {
                // Every number is written, including untouched defaults, so after one save the
                // defaults become stored values.
                foreach (var n in nums) ope.SetOption(n.Key, n.Value.Value);
                foreach (var t in texts) ope.SetOptionForce(t.Key, t.Value.Text);
                saved = true;
                Close();
            };
        }

        void AddNumber(Ope.Decimals key, string label, decimal def)
        {
            // A stored value outside -10000 to 10000 would throw ArgumentOutOfRangeException when
            // assigned below.
            var n = new NumericUpDown { Minimum = -10000, Maximum = 10000, Dock = DockStyle.Fill };
            // An unset option, which is null here, shows the default; for example, an unset border
            // bottom shows 40.
            n.Value = ope.GetOption(key) ?? def;
            nums.Add(key, n);
            // The label goes in column 0 and the editor in column 1 of the same row. The first
            // call fills row 0 and leaves RowCount at 1.
            table.Controls.Add(new Label { Text = label, AutoSize = true }, 0, table.RowCount);
            table.Controls.Add(n, 1, table.RowCount++);
        }

        void AddText(Ope.Strings key, string label, string def)
        {
            var t = new TextBox { Dock = DockStyle.Fill };
            var v = ope.GetOption(key);
            // Empty and missing values both show the default, so a color that is cleared and saved
            // shows the default the next time the form opens.
            t.Text = string.IsNullOrEmpty(v) ? def : v;
            texts.Add(key, t);
            table.Controls.Add(new Label { Text = label, AutoSize = true }, 0, table.RowCount);
            table.Controls.Add(t, 1, table.RowCount++);
        }
    }
}
