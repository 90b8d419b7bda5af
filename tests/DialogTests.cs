using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace quaviVio.Tests
{
    public class DialogTests
    {
        [Fact]
        public void StatusDialogClosesAtTheLastStep()
        {
            // As approve-all reports: from a task through Invoke, the last step with value equal
            // to maximum.
            var form = new StatusForm();
            var openAfterFirstStep = false;
            form.Shown += (s, e) => Task.Factory.StartNew(() =>
            {
                form.Invoke((MethodInvoker)delegate { form.statusProgressUpdate("Approving...", 2, 1); openAfterFirstStep = form.Visible; });
                form.Invoke((MethodInvoker)delegate { form.statusProgressUpdate("Updating Cloud...", 2, 2); });
            });

            form.ShowDialog();

            Assert.True(openAfterFirstStep);
        }

        [Fact]
        public void StatusDialogClosesWhenTheLastStepCameBeforeItWasShown()
        {
            // With no slips listed, approve-all reports its last step before the dialog is shown.
            var form = new StatusForm();
            form.statusProgressUpdate("Updating Cloud...", 1, 1);

            Assert.Equal(DialogResult.Cancel, form.ShowDialog());
        }

        [Fact]
        public void NewNoteGoesUnderADatedHeaderBelowTheExistingNotes()
        {
            var before = DateTime.Now.AddMinutes(-1);

            var lines = TypeNote("Entered by phone.");
            Assert.Equal(3, lines.Length);
            Assert.Equal("Entered by phone.", lines[0]);
            Assert.InRange(DateTime.Parse(lines[1]), before, DateTime.Now);
            Assert.Equal("Rate should be level 2.", lines[2]);

            // Without earlier notes the header is the first line.
            lines = TypeNote(null);
            Assert.Equal(2, lines.Length);
            Assert.InRange(DateTime.Parse(lines[0]), before, DateTime.Now);
        }

        /// <summary>
        /// Opens the notes dialog with a new header, types a note where the caret is, presses OK
        /// and gives back the notes' lines.
        /// </summary>
        private static string[] TypeNote(string notes)
        {
            var form = new NotesForm { notes = notes, addNewHeader = true };
            form.Shown += (s, e) =>
            {
                ((TextBox)form.Controls["notesTextBox"]).SelectedText = "Rate should be level 2.";
                ((Button)form.Controls["okButton"]).PerformClick();
            };
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            return form.notes.Replace("\r", "").Split('\n');
        }
    }
}
