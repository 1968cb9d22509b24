/*
 * Turns a stored comma-separated string into one line per choice for editing, then joins the
 * edited lines back with commas.
 */
using System.Linq;
using System.Windows.Forms;
using TE3BaseLibraries;

namespace PrireZo
{
    /// <summary>
    /// Edits comma-separated choices (poll choices or prediction outcomes), one a line, at most
    /// limit of them. Saved and Choices are set by "Set and Close".
    /// </summary>
    public class PollChoiceMaker : Form
    {
        public bool Saved = false;
        public string Choices;
        readonly int limit;
        readonly TextBox TextBoxChoices = new TextBox { Multiline = true, Dock = DockStyle.Fill };
        readonly Button ButtonSetAndClose = new Button { Dock = DockStyle.Bottom };

        public PollChoiceMaker(int _limit, string choices)
        {
            limit = _limit;
            Choices = choices;
            // The limit appears at the end of the title, for example " (4)" for a limit of 4.
            Text = L13n.Tp("Poll Choice Maker", "Choices (one per line)") + $" ({limit})";
            ButtonSetAndClose.Text = L13n.Tp("Poll Choice Maker", "Set and Close");
            ClientSize = new System.Drawing.Size(320, 240);
            Controls.Add(TextBoxChoices);
            Controls.Add(ButtonSetAndClose);
            // A null string opens an empty box; " a, b,,c" shows the lines a, b and c.
            TextBoxChoices.Text = string.Join("\r\n", (choices ?? "").Split(',').Select(x => x.Trim()).Where(x => x != ""));
            ButtonSetAndClose.Click += (s, e) =>
            {
                var list = TextBoxChoices.Lines.Select(x => x.Trim()).Where(x => x != "").ToList();
                // Too many lines shows a message and returns, leaving the dialog open and Choices
                // and Saved untouched.
                if (list.Count > limit)
                {
                    MessageBox.Show(L13n.Tp("Poll Choice Maker", "Too many choices."), Text);
                    return;
                }
                // A line that contains a comma is joined as it is, so it reads back as two
                // choices.
                Choices = string.Join(",", list);
                Saved = true;
                Close();
            };
        }
    }
}
