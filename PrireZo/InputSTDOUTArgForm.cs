/*
 * A dialog the caller opens and then reads Args from; the list is split and joined on line breaks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TE3BaseLibraries;

namespace PrireZo
{
    /// <summary>
    /// Edits an argument list, one argument a line. Args keeps the list given unless "Set and Close"
    /// is pressed.
    /// </summary>
    public class InputSTDOUTArgForm : Form
    {
        public List<string> Args;
        readonly TextBox TextBoxArgs = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
        readonly Button ButtonSetAndClose = new Button { Dock = DockStyle.Bottom };

        public InputSTDOUTArgForm(List<string> args)
        {
            // A null list becomes empty, so the join below shows a blank box.
            Args = args ?? new List<string>();
            Text = L13n.Tp("Input STDOUT Args Form", "Arguments (one per line)");
            ButtonSetAndClose.Text = L13n.Tp("Input STDOUT Args Form", "Set and Close");
            ClientSize = new System.Drawing.Size(400, 240);
            Controls.Add(TextBoxArgs);
            Controls.Add(ButtonSetAndClose);
            TextBoxArgs.Text = string.Join("\r\n", Args);
            ButtonSetAndClose.Click += (s, e) =>
            {
                // Blank lines are dropped, but other lines are kept untrimmed, so " -v" keeps its
                // leading space. A new list replaces Args, and the list passed in is left
                // unchanged.
                Args = TextBoxArgs.Lines.Where(x => x != "").ToList();
                Close();
            };
        }
    }
}
