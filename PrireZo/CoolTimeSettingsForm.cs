/*
 * A dialog that shows a cool timer's global and per-user times in seconds and writes both back
 * when Set and Close is pressed. Closing it any other way leaves the timer unchanged.
 */
using System.Windows.Forms;
using TE3BaseLibraries;

namespace PrireZo
{
    /// <summary>
    /// Edits the cool time of an operation in place: the time after any run (global) and after a
    /// run by the same user, in seconds.
    /// </summary>
    public class CoolTimeSettingsForm : Form
    {
        readonly TE3CoolTimer timer;
        /// <summary>
        /// Maximum int.MaxValue keeps the int casts on save in range. The default Minimum of 0 and
        /// default of 0 decimal places limit input to whole non-negative numbers.
        /// </summary>
        readonly NumericUpDown NumericUpDownGlobal = new NumericUpDown { Maximum = int.MaxValue, Dock = DockStyle.Fill };
        readonly NumericUpDown NumericUpDownUser = new NumericUpDown { Maximum = int.MaxValue, Dock = DockStyle.Fill };
        readonly Button ButtonSetAndClose = new Button { Dock = DockStyle.Fill };

        public CoolTimeSettingsForm(TE3CoolTimer _timer)
        {
            timer = _timer;
            Text = L13n.Tp("Cool Time Settings Form", "Cool Time");
            ClientSize = new System.Drawing.Size(320, 100);
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            table.Controls.Add(new Label { Text = L13n.Tp("Cool Time Settings Form", "Global (s)"), AutoSize = true }, 0, 0);
            table.Controls.Add(NumericUpDownGlobal, 1, 0);
            table.Controls.Add(new Label { Text = L13n.Tp("Cool Time Settings Form", "Per user (s)"), AutoSize = true }, 0, 1);
            table.Controls.Add(NumericUpDownUser, 1, 1);
            table.Controls.Add(ButtonSetAndClose, 1, 2);
            Controls.Add(table);
            ButtonSetAndClose.Text = L13n.Tp("Cool Time Settings Form", "Set and Close");
            // A stored value below 0 would throw ArgumentOutOfRangeException here, since it lies
            // under Minimum.
            NumericUpDownGlobal.Value = timer.GlobalCoolTimeSpan;
            NumericUpDownUser.Value = timer.UserCoolTimeSpan;
            ButtonSetAndClose.Click += (s, e) =>
            {
                // The timer object is edited directly, so callers see the new values without
                // reading them from the form.
                timer.GlobalCoolTimeSpan = (int)NumericUpDownGlobal.Value;
                timer.UserCoolTimeSpan = (int)NumericUpDownUser.Value;
                Close();
            };
        }
    }
}
