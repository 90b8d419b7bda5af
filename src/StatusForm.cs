using System;
using System.Windows.Forms;

namespace quaviVio
{
    /// <summary>
    /// A progress dialog for a long task on another thread. The task reports each step through
    /// statusProgressUpdate, called on this form's thread with Invoke; the last step closes it.
    /// </summary>
    public partial class StatusForm : Form
    {
        public delegate void StatusProgressUpdate(string text, int maximum, int value);

        /// <summary>
        /// Set when the last step has been reported, so a dialog not yet shown closes as it opens.
        /// </summary>
        private bool finished;

        public StatusForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the step's text and progress. A value equal to maximum is the last step and closes
        /// the dialog; before the dialog is shown, Close would dispose it, so Shown closes it then.
        /// </summary>
        public void statusProgressUpdate(string text, int maximum, int value)
        {
            statusLabel.Text = text;
            progressBar.Maximum = maximum;
            progressBar.Value = value;
            finished = (value == maximum);
            if (finished && Visible)
            {
                Close();
            }
        }

        private void StatusForm_Shown(object sender, EventArgs e)
        {
            if (finished)
            {
                Close();
            }
        }
    }
}
