/*
 * Builds the trigger list, the operation list and the operation editor, and wires them together.
 * Choosing a trigger lists its operations. Choosing an operation, or pressing the
 * default-operation button, loads it into the editor, and the editor's save writes to the store
 * that matches what it holds. The editingDefault flag, set by EditOperation, carries that choice
 * from loading to saving.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PrireZo;
using TE3BaseLibraries;

namespace PrisaVo3
{
    /// <summary>
    /// The trigger list, the selected trigger's operations and the operation editor.
    /// </summary>
    public partial class PrisaVo3Form
    {
        ListBox ListBoxTriggers;
        ListBox ListBoxOperations;
        Button ButtonDefaultOperation;
        public TE3OperationSettingsControl OperationEditor;
        /// <summary>True while the editor holds the default operation, which is saved on its own.</summary>
        bool editingDefault;

        /// <summary>
        /// Needs root and butler to exist already, because the editor receives both and the trigger
        /// list is read from root.Triggers.
        /// </summary>
        void InitializeEditing()
        {
            ListBoxTriggers = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            ListBoxOperations = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            ButtonDefaultOperation = new Button { AutoSize = true, Dock = DockStyle.Top, Text = L13n.Tp("PrisaVo3", "Default operation") };
            OperationEditor = new TE3OperationSettingsControl { Dock = DockStyle.Fill };
            var left = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            left.Panel1.Controls.Add(ListBoxTriggers);
            left.Panel2.Controls.Add(ListBoxOperations);
            // Added after the Fill list, so the button is docked first and takes the top strip,
            // and the list gets the rest of the panel.
            left.Panel2.Controls.Add(ButtonDefaultOperation);
            // Row 2 is the table's stretching row, so the lists and the editor take all the spare
            // height.
            tableLayoutPanel1.Controls.Add(left, 0, 2);
            tableLayoutPanel1.Controls.Add(OperationEditor, 1, 2);

            ListBoxTriggers.SelectedIndexChanged += (s, e) =>
            {
                // The list is cleared on every selection change, so it stays empty when no trigger
                // is selected.
                ListBoxOperations.Items.Clear();
                if (ListBoxTriggers.SelectedItem is TE3SingleTriggerLine t)
                    ListBoxOperations.Items.AddRange(t.TOps.ToArray());
            };
            ListBoxOperations.SelectedIndexChanged += (s, e) =>
            {
                if (ListBoxOperations.SelectedItem is TE3Operation ope) EditOperation(ope, false);
            };
            ButtonDefaultOperation.Click += (s, e) => EditOperation(root.DefaultOperation, true);

            OperationEditor.SetRoot(root);
            OperationEditor.SetButler(butler);
            OperationEditor.SaveButtonPressed += (s, e) =>
            {
                // The flag picks the store: the default operation is saved on its own, and any
                // other operation is saved with the whole trigger set.
                if (editingDefault) root.SaveDefaultOperation();
                else root.Triggers.Save();
                Status(L13n.Tp("PrisaVo3", "Saved."));
            };
            OperationEditor.StatusBarUpdater += (s, message) => Status(message);
            OperationEditor.StatusBarAlartUpdater += (s, message) => Status(message);
            ListTriggers();
        }

        public void ListTriggers()
        {
            ListBoxTriggers.Items.Clear();
            // Flattens the per-event trigger collections into one list, and each item keeps its
            // own operations for the selection handler.
            ListBoxTriggers.Items.AddRange(root.Triggers.twitchEventTriggers.Values.SelectMany(x => x).ToArray());
        }

        public void EditOperation(TE3Operation ope, bool isDefault)
        {
            // Set before SetOpe, so that a later save goes to the store of the operation now
            // shown.
            editingDefault = isDefault;
            OperationEditor.SetButler(butler);
            OperationEditor.SetOpe(ope);
        }
    }
}
