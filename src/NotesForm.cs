using System;
using System.Windows.Forms;

namespace quaviVio
{
    /// <summary>
    /// Edits a slip's notes. The caller sets notes before showing the dialog and reads them back
    /// after OK; Cancel leaves notes as they were.
    /// </summary>
    public partial class NotesForm : Form
    {
        public string notes;

        /// <summary>
        /// Adds a line with the date and time under the existing notes, for the note about to be
        /// typed, e.g. why a slip was rejected.
        /// </summary>
        public bool addNewHeader;

        public NotesForm()
        {
            InitializeComponent();
        }

        private void NotesForm_Load(object sender, EventArgs e)
        {
            notesTextBox.Text = notes;
            if (addNewHeader)
            {
                if (notesTextBox.TextLength > 0)
                {
                    notesTextBox.AppendText("\r\n");
                }
                notesTextBox.AppendText(DateTime.Now.ToString("g") + "\r\n");
            }
            // The caret goes to the end, so the typing starts under the header.
            notesTextBox.Select(notesTextBox.TextLength, 0);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            notes = notesTextBox.Text;
        }
    }
}
