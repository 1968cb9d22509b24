/*
 * Copies the operation's Delay and Volume into two fields and writes them back only on Set and
 * Close. The Positions button opens PositionViewer modally for the same operation and butler.
 */
using System.Windows.Forms;
using TE3BaseLibraries;
using TE3BaseLibraries.Butler;

namespace PrireZo
{
    /// <summary>
    /// The "Position / Volume / Delay" dialog: edits the operation's Prop in place. Delay (ms) and
    /// Volume are set here; the position steps open in PositionViewer.
    /// </summary>
    public class PosAndDelaySettingsForm : Form
    {
        readonly TE3Operation ope;
        readonly Butler butler;
        readonly NumericUpDown NumericUpDownDelay = new NumericUpDown { Maximum = int.MaxValue, Dock = DockStyle.Fill };
        /// <summary>
        /// Volume is limited to 0 to 100 and Delay to 0 to int.MaxValue, both whole numbers by
        /// default.
        /// </summary>
        readonly NumericUpDown NumericUpDownVolume = new NumericUpDown { Maximum = 100, Dock = DockStyle.Fill };
        readonly Button ButtonPositions = new Button { Dock = DockStyle.Fill };
        readonly Button ButtonSetAndClose = new Button { Dock = DockStyle.Fill };

        public PosAndDelaySettingsForm(Butler _butler, TE3Operation _ope)
        {
            butler = _butler;
            ope = _ope;
            Text = L13n.Tp("Operation Settings Control Top Panel", "Position / Volume / Delay");
            ClientSize = new System.Drawing.Size(320, 130);
            // Four rows: delay, volume, the positions button and the set button, with the labels
            // in column 0.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
            table.Controls.Add(new Label { Text = L13n.Tp("Position And Delay Form", "Delay (ms)"), AutoSize = true }, 0, 0);
            table.Controls.Add(NumericUpDownDelay, 1, 0);
            table.Controls.Add(new Label { Text = L13n.Tp("Position And Delay Form", "Volume"), AutoSize = true }, 0, 1);
            table.Controls.Add(NumericUpDownVolume, 1, 1);
            table.Controls.Add(ButtonPositions, 1, 2);
            table.Controls.Add(ButtonSetAndClose, 1, 3);
            Controls.Add(table);
            ButtonPositions.Text = L13n.Tp("Position And Delay Form", "Positions...");
            ButtonSetAndClose.Text = L13n.Tp("Position And Delay Form", "Set and Close");
            // A stored Delay or Volume outside these ranges throws ArgumentOutOfRangeException
            // while the form is being built.
            NumericUpDownDelay.Value = ope.Prop.Delay;
            NumericUpDownVolume.Value = ope.Prop.Volume;
            ButtonPositions.Click += (s, e) =>
            {
                // Shown modally, centered on this form, and disposed once it closes.
                using (var pv = new PositionViewer(ope, butler) { StartPosition = FormStartPosition.CenterParent }) pv.ShowDialog();
            };
            ButtonSetAndClose.Click += (s, e) =>
            {
                // Values go straight into ope.Prop; closing the window any other way leaves Delay
                // and Volume unchanged.
                ope.Prop.Delay = NumericUpDownDelay.Value;
                ope.Prop.Volume = NumericUpDownVolume.Value;
                Close();
            };
        }
    }
}
